// Microsoft PowerPoint 互操作（Microsoft.Office.Interop.PowerPoint 与 Microsoft.Office.Core.MsoTriState）的替身：
// 只有文本解析调用的成员，不启动 PowerPoint，从 .pptx 的幻灯片部件读出各形状的文字。
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public class Application
    {
        public Presentations Presentations { get; } = new Presentations();
        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Presentations
    {
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            XNamespace p = "http://schemas.openxmlformats.org/presentationml/2006/main";
            XNamespace r = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            Presentation presentation = new Presentation();
            // 幻灯片按 presentation.xml 中的顺序
            foreach (XElement slideId in OpenXmlPackage.ReadPart(FileName, "ppt/presentation.xml").Root.Descendants(p + "sldId"))
            {
                string part = OpenXmlPackage.RelationTarget(FileName, "ppt/_rels/presentation.xml.rels", "ppt/", (string)slideId.Attribute(r + "id"));
                Slide slide = new Slide();
                // Only p:sp elements directly under the first shape tree become shapes, so
                // pictures, tables and grouped shapes are absent from Shapes, unlike in
                // PowerPoint.
                foreach (XElement sp in OpenXmlPackage.ReadPart(FileName, part).Root.Descendants(p + "spTree").First().Elements(p + "sp"))
                    slide.Shapes.Add(new Shape(sp.Element(p + "txBody")));
                presentation.Slides.Add(slide);
            }
            return presentation;
        }
    }

    public class Presentation
    {
        /// <summary>
        /// This is a zero-based list, while PowerPoint's Slides and Shapes collections start at
        /// index 1.
        /// </summary>
        public List<Slide> Slides { get; } = new List<Slide>();
        public void Close() { }
    }

    public class Slide
    {
        public List<Shape> Shapes { get; } = new List<Shape>();
    }

    public class Shape
    {
        internal Shape(XElement txBody)
        {
            HasTextFrame = txBody != null ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            if (txBody != null) TextFrame = new TextFrame(txBody);
        }

        public MsoTriState HasTextFrame { get; }
        public TextFrame TextFrame { get; }
    }

    public class TextFrame
    {
        internal TextFrame(XElement txBody)
        {
            XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
            // 段落之间以 \r 分隔，同 PowerPoint 的 TextRange.Text
            TextRange = new TextRange { Text = string.Join("\r", txBody.Elements(a + "p").Select(para => string.Concat(para.Descendants(a + "t").Select(t => t.Value)))) };
            HasText = TextRange.Text.Trim('\r').Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse;
        }

        public MsoTriState HasText { get; }
        public TextRange TextRange { get; }
    }

    public class TextRange
    {
        public string Text { get; internal set; }
    }
}
