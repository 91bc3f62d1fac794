/*
 * Static helpers for a WinForms document browser that turn files and XML into what the UI shows.
 * Image files get a thumbnail saved beside them, scaled so the longer side fits
 * DocumentSettings.ImageThumbSize. Icon files from a folder fill an ImageList keyed by lower-case
 * file name, and extensions are later looked up against those keys. XML strings become
 * FolderProperty or DocumentProperty objects, chosen by the name of the first node read.
 * Extensions map to document enums, and the remaining helpers build short description strings,
 * show message dialogs, or gate on a Rau.AU check.
 */
using System;
using System.Drawing;
using System.Text;
using SeldeNor.OperateProxy;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Utility;

namespace SeldeNor.Control
{
    /// <summary>
    /// 通用函式
    /// </summary>
    public class GeneralFunction
    {
        /// <summary>
        /// Static, so a single value is shared by every caller in the process.
        /// </summary>
        public static string ApplicationPath;

        /// <summary>
        /// 出错提示框的标题
        /// </summary>
        public const string ErrorName = "错误";

        #region 檔案或資料夾相關函式

        /// <summary>
        /// 建立原始影像的縮圖檔
        /// </summary>
        /// <param name="imagePath">原始影像檔路徑</param>
        public static void CreateThumbnailImage(string imagePath)
        {
            // The thumbnail sits next to the original under the same path plus a fixed suffix, so
            // a later call finds it and skips the work.
            string thumbnailPath = imagePath + Module1.Cmile_96_E2F0622090<string>(1856928198u);
            string iconStyle = System.IO.Path.GetExtension(imagePath).ToLower();
            // Only five extensions, compared after lower-casing, produce a thumbnail; any other
            // file returns at once without touching the disk.
            bool flag = iconStyle == Module1.Cmile_96_E2F0622090<string>(2873100884u)
                || iconStyle == Module1.Cmile_96_05D28C916D<string>(1430020465u)
                || iconStyle == Module1.Cmile_96_E65BC236DD<string>(2085082621u)
                || iconStyle == Module1.Cmile_96_83AAD33E1D<string>(1176520646u)
                || iconStyle == Module1.Cmile_96_E2F0622090<string>(610478960u);
            if (!flag)
            {
                return;
            }
            Image image = null;
            try
            {
                // An existing thumbnail is never regenerated, even if the original has changed
                // since.
                if (!System.IO.File.Exists(thumbnailPath))
                {
                    // The original is disposed as soon as the scaled copy exists, because
                    // GetThumbnailImage returns a separate Image that is saved afterwards.
                    using (Image original = System.Drawing.Image.FromFile(imagePath))
                    {
                        image = GetThumbnailImageForImage(original);
                    }
                    image.Save(thumbnailPath);
                }
            }
            catch (Exception ex)
            {
                // Failures from loading, scaling or saving are logged and then rethrown as a new
                // Exception whose text is a fixed prefix plus the original message.
                SeldeNor.Utility.Log.AddErrorLog(Module1.Cmile_96_83AAD33E1D<string>(3989491421u), Module1.Cmile_96_83AAD33E1D<string>(3604602462u), Module1.Cmile_96_83AAD33E1D<string>(354811471u), ex.Message);
                throw new Exception(Module1.Cmile_96_E2F0622090<string>(2650213975u) + ex.Message);
            }
            finally
            {
                // The finally block disposes the thumbnail on both success and failure; it stays
                // null when the thumbnail already existed.
                if (image != null)
                {
                    image.Dispose();
                }
            }
        }

        #endregion

        #region 訊息交通函式

        /// <summary>
        /// 顯示錯誤訊息
        /// </summary>
        /// <param name="ErrorMessage">錯誤訊息內容</param>
        /// <param name="ex">exception 實體物件</param>
        public static void DisplayError(string ErrorMessage, Exception ex)
        {
            // The cursor is reset first so a wait cursor set by the caller does not stay up while
            // the modal dialog blocks.
            Cursor.Current = Cursors.Default;
            Form messageForm = new MessageForm(ErrorMessage, ex);
            messageForm.ShowDialog();
        }

        /// <summary>
        /// 顯示訊息
        /// </summary>
        /// <param name="Title">標題</param>
        /// <param name="Message1">內容1</param>
        /// <param name="Message2">內容2</param>
        public static void DisplayMessage(string Title, string Message1, string Message2)
        {
            Cursor.Current = Cursors.Default;
            Form messageForm = new MessageForm(Title, Message1, Message2);
            messageForm.ShowDialog();
        }

        #endregion

        #region 抽象工廠 FolderProperty & DocumentProperty

        /// <summary>
        /// Reads only the first node and compares its name with two fixed strings, so any other
        /// first node, including an XML declaration, gives null. The full string, not the reader,
        /// is handed to the chosen constructor.
        /// </summary>
        public static ElementObject ElementObjectFactory(string xmlString)
        {
            ElementObject result = null;
            try
            {
                System.IO.StringReader input = new System.IO.StringReader(xmlString);
                System.Xml.XmlTextReader xmlTextReader = new System.Xml.XmlTextReader(input);
                // A null XmlResolver stops the reader from resolving external resources such as
                // DTDs referenced by the input.
                xmlTextReader.XmlResolver = null;
                if (xmlTextReader.Read())
                {
                    string text = xmlTextReader.Name;
                    if (text == Module1.Cmile_96_E2F0622090<string>(3896663213u))
                    {
                        result = new SeldeNor.Entity.FolderAndDocument.FolderProperty(xmlString, false);
                    }
                    else if (text == Module1.Cmile_96_C8DD2DF4E0<string>(2680958608u))
                    {
                        result = new SeldeNor.Entity.FolderAndDocument.DocumentProperty(xmlString, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading or from the constructors reaches the caller.
                throw ex;
            }
            return result;
        }

        #endregion

        #region 檔案管理相關函式

        /// <summary>
        /// 將檔案名稱加入 ImageList，增加 ListViewItem 的 IconImage
        /// </summary>
        /// <param name="imageList">ImageList物件</param>
        public static void FillIDocSmallListIcon(ref ImageList imageList)
        {
            // Every file in FileManager.FolderDocListViewIconPath matching a fixed search pattern
            // becomes one icon.
            string[] getFiles = Directory.GetFiles(SeldeNor.OperateProxy.FileManager.FolderDocListViewIconPath, Module1.Cmile_96_E65BC236DD<string>(3093627514u));
            bool flag = getFiles != null;
            if (!flag)
            {
                return;
            }
            try
            {
                string[] array = getFiles;
                foreach (string text in array)
                {
                    var fileName = Path.GetFileNameWithoutExtension(text);
                    // Keys are the file name without extension, lower-cased, so an icon file named
                    // after an extension can be found by GetDocSmallListIconIndex. A bad file ends
                    // the loop, but icons already added stay in the list.
                    imageList.Images.Add(fileName.ToLower(), Image.FromFile(text));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown in a message box instead of being thrown, so the
                // caller carries on with a partly filled list.
                Log.AddErrorLog(Module1.Cmile_96_C8DD2DF4E0<string>(4061145689u), Module1.Cmile_96_83AAD33E1D<string>(3604602462u), Module1.Cmile_96_05D28C916D<string>(1478675643u), ex.Message);
                MessageBox.Show(Module1.Cmile_96_83AAD33E1D<string>(1477204143u) + ex.Message, Module1.Cmile_96_E2F0622090<string>(292525573u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// 取回檔名在 ImageList 中的索引編號
        /// </summary>
        /// <param name="imageList">ImageLit物件</param>
        /// <param name="fileExtension">副檔名</param>
        /// <returns>索引編號</returns>
        public static int GetDocSmallListIconIndex(ref ImageList imageList, string fileExtension)
        {
            // The index of a fixed default key is the fallback; it is -1 if that key was never
            // added.
            int result = imageList.Images.IndexOfKey(Module1.Cmile_96_83AAD33E1D<string>(2691245051u));
            bool flag = string.IsNullOrEmpty(fileExtension);
            if (flag)
            {
                return result;
            }
            // The first character is dropped on the assumption it is the dot, so ".PDF" becomes
            // the key "pdf"; a one-character input becomes an empty key and gets the fallback.
            string tmpExtension = fileExtension.Substring(1).ToLower();
            int index = imageList.Images.IndexOfKey(tmpExtension);
            bool flag2 = index >= 0;
            int result2;
            if (flag2)
            {
                result2 = index;
            }
            else
            {
                result2 = result;
            }
            return result2;
        }

        #endregion

        #region 文件管理相關函式

        /// <summary>
        /// Lower-cases the extension and returns eImage for four fixed values and eOther for
        /// everything else. Any null input throws.
        /// </summary>
        public static enmDocumentClass GetDocumentClass(string fileExtension)
        {
            string str = fileExtension.ToLower();
            enmDocumentClass result;
            bool flag = str == Module1.Cmile_96_C8DD2DF4E0<string>(2155796990u)
                || str == Module1.Cmile_96_E2F0622090<string>(3889273570u)
                || str == Module1.Cmile_96_05D28C916D<string>(3530777755u)
                || str == Module1.Cmile_96_83AAD33E1D<string>(2716983840u);
            if (flag)
            {
                result = enmDocumentClass.eImage;
            }
            else
            {
                result = enmDocumentClass.eOther;
            }
            return result;
        }

        /// <summary>
        /// 回傳文件的說明
        /// </summary>
        /// <param name="documentProperty">文件物件</param>
        /// <returns>文件的簡短說明</returns>
        public static string GetDocumentDetailMessage(SeldeNor.Entity.FolderAndDocument.DocumentProperty documentProperty)
        {
            // The capacity of 100 is only an initial size; longer names make the builder grow.
            StringBuilder stringBuilder = new StringBuilder(100);
            stringBuilder.Append(documentProperty.Name);
            // This separator comes from the same Module1 value used in GetFolderDetailMessage, so
            // both descriptions share it.
            stringBuilder.Append(Module1.Cmile_96_E65BC236DD<string>(2907109715u));
            stringBuilder.Append(Module1.Cmile_96_83AAD33E1D<string>(145776210u));
            stringBuilder.Append(Module1.Cmile_96_83AAD33E1D<string>(472198496u));
            stringBuilder.Append(documentProperty.DocumentType);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 文件類型
        /// </summary>
        public static SeldeNor.Entity.FolderAndDocument.enmDocumentType GetDocumentType(string fileExtension)
        {
            // The extension is compared exactly as passed, with no lower-casing, and anything
            // unmatched, including null, yields eError. The key for eJPG is the same Module1 value
            // GetDocumentClass treats as an image.
            enmDocumentType result;
            string text = fileExtension;
            if (text == Module1.Cmile_96_C8DD2DF4E0<string>(1373841648u))
            {
                result = enmDocumentType.eOfficeWord;
            }
            else if (text == Module1.Cmile_96_83AAD33E1D<string>(2130048715u))
            {
                result = enmDocumentType.eOfficeExcel;
            }
            else if (text == Module1.Cmile_96_E2F0622090<string>(3103377436u))
            {
                result = enmDocumentType.eOfficePowerpoint;
            }
            else if (text == Module1.Cmile_96_05D28C916D<string>(3811135903u))
            {
                result = enmDocumentType.ePDF;
            }
            else if (text == Module1.Cmile_96_C8DD2DF4E0<string>(2155796990u))
            {
                result = enmDocumentType.eJPG;
            }
            else if (text == Module1.Cmile_96_83AAD33E1D<string>(1642943797u))
            {
                result = enmDocumentType.eText;
            }
            else if (text == Module1.Cmile_96_83AAD33E1D<string>(589585521u))
            {
                result = enmDocumentType.eHTML;
            }
            else if (text == Module1.Cmile_96_83AAD33E1D<string>(3183406991u))
            {
                result = enmDocumentType.eTIFF;
            }
            else
            {
                result = enmDocumentType.eError;
            }
            return result;
        }

        /// <summary>
        /// 取得影像檔 (大圖) 依原始圖比例調整大小後的縮圖
        /// </summary>
        /// <param name="image">Image</param>
        /// <returns>縮小後的影像檔細縮圖</returns>
        public static Image GetThumbnailImageForImage(Image image)
        {
            // The scale factor divides the thumb size by the longer side, so the aspect ratio is
            // kept. For example, 800x600 with a thumb size of 100 gives f = 0.125 and a 100x75
            // thumbnail; a square uses the height branch.
            float f = 0f;
            Image img = null;
            try
            {
                if (image.Width > image.Height)
                {
                    f = (float)DocumentSettings.ImageThumbSize / (float)image.Width;
                }
                else
                {
                    f = (float)DocumentSettings.ImageThumbSize / (float)image.Height;
                }
                // Convert.ToInt16 rounds each scaled side to the nearest integer and throws
                // OverflowException above 32767, which the catch below logs and rethrows.
                int thumbWidth = Convert.ToInt16((float)image.Width * f);
                int thumbHeight = Convert.ToInt16((float)image.Height * f);
                // The null callback and IntPtr.Zero are the arguments GetThumbnailImage expects
                // when no abort callback is used.
                img = image.GetThumbnailImage(thumbWidth, thumbHeight, null, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                // Logged and wrapped like the failures in CreateThumbnailImage, so that caller's
                // catch sees an already wrapped message.
                SeldeNor.Utility.Log.AddErrorLog(Module1.Cmile_96_05D28C916D<string>(3277110694u), Module1.Cmile_96_C8DD2DF4E0<string>(3848104536u), Module1.Cmile_96_C8DD2DF4E0<string>(4163850102u), ex.Message);
                throw new Exception(Module1.Cmile_96_C8DD2DF4E0<string>(2289980937u) + ex.Message);
            }
            return img;
        }

        /// <summary>
        /// 回傳資料夾的說明
        /// </summary>
        /// <param name="folderProperty">資料夾物件</param>
        /// <returns>資料夾的簡短說明</returns>
        public static string GetFolderDetailMessage(SeldeNor.Entity.FolderAndDocument.FolderProperty folderProperty)
        {
            // Built the same way as GetDocumentDetailMessage, but ends with the folder's
            // Description instead of a document type.
            StringBuilder stringBuilder = new StringBuilder(100);
            stringBuilder.Append(folderProperty.Name);
            stringBuilder.Append(Module1.Cmile_96_E65BC236DD<string>(2907109715u));
            stringBuilder.Append(Module1.Cmile_96_C8DD2DF4E0<string>(1170212681u));
            stringBuilder.Append(Module1.Cmile_96_E65BC236DD<string>(4284194278u));
            stringBuilder.Append(folderProperty.Description);
            return stringBuilder.ToString();
        }

        #endregion

        #region 加密函式

        /// <summary>
        /// 是否加密狗過可使用
        /// </summary>
        /// <returns>是否通過</returns>
        public static bool IsInputSafeDog()
        {
            bool result = default(bool);
            // Returns true only when Rau.AU.IsInputSafeDog reports true. Otherwise it shows an
            // information message box, which blocks until dismissed, and then returns false.
            if (SeldeNor.OperateProxy.Rau.AU.IsInputSafeDog())
            {
                result = true;
            }
            else
            {
                MessageBox.Show(Module1.Cmile_96_E2F0622090<string>(2767449382u), Module1.Cmile_96_E65BC236DD<string>(1146873716u), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                result = false;
            }
            return result;
        }

        #endregion
    }
}
