using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using SeldeNor.Utility;

namespace ZALRAREX.Imaging
{
    /// <summary>
    /// 把图片文件合成一个 PDF 文档：每个图片一页，页面大小按图片的尺寸与分辨率，图片以 JPEG 嵌入
    /// </summary>
    public static class ImageToPDF
    {
        /// <param name="inputFileNames">图片文件，按页序</param>
        /// <param name="outputFileName">生成的 PDF 文件</param>
        /// <param name="compress">是否按 quality 压缩图片（否则按最高质量）</param>
        /// <param name="quality">JPEG 质量（1～100）</param>
        public static bool SavePDF(string[] inputFileNames, string outputFileName, bool compress, int quality)
        {
            try
            {
                // Without compression the quality is 100. With compression it is clamped to
                // 1..100, e.g. 150 becomes 100 and 0 becomes 1.
                long jpegQuality = compress ? Math.Max(1, Math.Min(100, quality)) : 100;
                // Each object's byte offset is stored in object-number order (1, 2, 3, ...). The
                // xref table writes them in this list order.
                List<long> offsets = new List<long>();
                using (FileStream stream = new FileStream(outputFileName, FileMode.Create, FileAccess.Write))
                {
                    Write(stream, "%PDF-1.4\n");
                    int pageCount = inputFileNames.Length;
                    StringBuilder kids = new StringBuilder();
                    for (int i = 0; i < pageCount; i++)
                    {
                        // Every page uses three objects: page, content and image. Page i is object
                        // 3+3i, so the second page (i=1) is 6, its content 7 and its image 8.
                        kids.Append((3 + i * 3).ToString() + " 0 R ");
                    }
                    // Take the offset before the object is written, because the xref points at the
                    // object's first byte.
                    offsets.Add(stream.Position);
                    Write(stream, "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
                    offsets.Add(stream.Position);
                    Write(stream, "2 0 obj\n<< /Type /Pages /Kids [" + kids.ToString() + "] /Count " + pageCount.ToString() + " >>\nendobj\n");
                    for (int i = 0; i < pageCount; i++)
                    {
                        int page = 3 + i * 3;
                        byte[] jpeg;
                        int width, height;
                        float pageWidth, pageHeight;
                        using (Bitmap image = new Bitmap(inputFileNames[i]))
                        {
                            width = image.Width;
                            height = image.Height;
                            // Points = pixels × 72 / dpi, so 2480 px at 300 dpi gives 595.2 pt. A
                            // dpi of 0 or less falls back to 96.
                            pageWidth = width * 72f / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f);
                            pageHeight = height * 72f / (image.VerticalResolution > 0 ? image.VerticalResolution : 96f);
                            jpeg = ToJpeg(image, jpegQuality);
                        }
                        string size = Number(pageWidth) + " " + Number(pageHeight);
                        offsets.Add(stream.Position);
                        Write(stream, page.ToString() + " 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + size + "] /Resources << /XObject << /Im0 " + (page + 2).ToString() + " 0 R >> >> /Contents " + (page + 1).ToString() + " 0 R >>\nendobj\n");
                        // The cm matrix scales the unit image square up to the full page size.
                        string content = "q " + Number(pageWidth) + " 0 0 " + Number(pageHeight) + " 0 0 cm /Im0 Do Q";
                        offsets.Add(stream.Position);
                        // Length counts characters. That equals the byte count only because the
                        // content is ASCII.
                        Write(stream, (page + 1).ToString() + " 0 obj\n<< /Length " + content.Length.ToString() + " >>\nstream\n" + content + "\nendstream\nendobj\n");
                        offsets.Add(stream.Position);
                        Write(stream, (page + 2).ToString() + " 0 obj\n<< /Type /XObject /Subtype /Image /Width " + width.ToString() + " /Height " + height.ToString() +
                            " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length.ToString() + " >>\nstream\n");
                        // The JPEG bytes are written raw; /DCTDecode tells the reader to decode
                        // them as JPEG.
                        stream.Write(jpeg, 0, jpeg.Length);
                        Write(stream, "\nendstream\nendobj\n");
                    }
                    long xref = stream.Position;
                    // Entry 0 is the required free-list head, so Size is the object count plus
                    // one. Each offset is fixed at 10 digits.
                    StringBuilder table = new StringBuilder("xref\n0 " + (offsets.Count + 1).ToString() + "\n0000000000 65535 f \n");
                    foreach (long offset in offsets)
                    {
                        table.Append(offset.ToString("0000000000") + " 00000 n \n");
                    }
                    table.Append("trailer\n<< /Size " + (offsets.Count + 1).ToString() + " /Root 1 0 R >>\nstartxref\n" + xref.ToString() + "\n%%EOF\n");
                    Write(stream, table.ToString());
                }
                return true;
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("生成PDF", "ImageToPDF.SavePDF", outputFileName, exception.Message);
                return false;
            }
        }

        private static byte[] ToJpeg(Bitmap image, long quality)
        {
            ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters parameters = new EncoderParameters(1))
            using (Bitmap rgb = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb))
            using (MemoryStream memory = new MemoryStream())
            {
                // The image is drawn onto a white 24-bit canvas so transparent areas turn white.
                // The bytes then match /DeviceRGB with 8 bits per component.
                using (Graphics graphics = Graphics.FromImage(rgb))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                rgb.Save(memory, codec, parameters);
                return memory.ToArray();
            }
        }

        private static string Number(float value)
        {
            // The invariant culture always gives "." as the decimal point. "0.##" keeps at most
            // two decimals, e.g. 595.2.
            return value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static void Write(Stream stream, string text)
        {
            // Characters outside ASCII would become '?', and that would break the counted lengths.
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
