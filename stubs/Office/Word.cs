// Microsoft Word 互操作（Microsoft.Office.Interop.Word）的替身：只有文本解析调用的成员，
// 不启动 Word，直接从 .docx 的 word/document.xml 读出正文文字（段落之间以 \r 分隔，同 Word 的 Content.Text）。
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public bool Visible { get; set; }
        /// <summary>
        /// Does nothing here, whereas Word's Quit closes the application.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class ApplicationClass : Application { }

    public class Documents
    {
        /// <summary>
        /// All arguments except FileName are ignored, and FileName must be a path string. Word also
        /// honours ReadOnly, passwords and the rest.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            XDocument xml = OpenXmlPackage.ReadPart((string)FileName, "word/document.xml");
            StringBuilder text = new StringBuilder();
            foreach (XElement paragraph in xml.Root.Element(w + "body").Descendants(w + "p"))
            {
                foreach (XElement run in paragraph.Descendants().Where(e => e.Name == w + "t" || e.Name == w + "tab"))
                    text.Append(run.Name == w + "t" ? run.Value : "\t");
                text.Append('\r');
            }
            return new Document { Content = new Range { Text = text.ToString() } };
        }
    }

    public class Document
    {
        public Range Content { get; internal set; }
        public void Activate() { }
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Range
    {
        public string Text { get; internal set; }
    }
}
