// PDFBox for .NET（org.pdfbox）的替身：只有 PDF 文本解析调用的成员，交给 PdfPig 0.1.16 读出各页文字。
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace org.pdfbox.pdmodel
{
    public class PDDocument
    {
        internal PdfDocument Inner;

        public static PDDocument load(string filename)
        {
            return new PDDocument { Inner = PdfDocument.Open(filename) };
        }

        public void close()
        {
            Inner.Dispose();
        }
    }
}

namespace org.pdfbox.util
{
    using org.pdfbox.pdmodel;

    /// <summary>按页取出文档的文字，页与页之间换行。</summary>
    public class PDFTextStripper
    {
        public string getText(PDDocument document)
        {
            StringBuilder text = new StringBuilder();
            foreach (Page page in document.Inner.GetPages())
                text.AppendLine(ContentOrderTextExtractor.GetText(page));
            return text.ToString();
        }
    }
}
