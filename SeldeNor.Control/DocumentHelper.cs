/*
 * Moves documents between a document store and local files for a WinForms client, and opens,
 * exports or mails them. Check-in copies a chosen or configured file into the store and then
 * registers the version through DocumentProxy. Check-out registers first and then copies the
 * stored file out, undoing the checkout if the user cancels or the copy fails. Documents typed
 * ".amp" are handled as multi-page scans: page image paths come from Document while the shared
 * static ScanFileManager.DocumentsRootPath points at that document's store folder. Failures are
 * mostly logged and shown in message boxes; export methods report through ReturnMessage.
 */
using SeldeNor.Control.Doc;
using SeldeNor.Control.Scan;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SeldeNor.OperateProxy.FolderAndDocument;
using ZALRAREX.Imaging;

namespace SeldeNor.Control
{
    public class DocumentHelper
    {
        /// <summary>
        /// Copies the file into the store before registering the version, so a failed registration
        /// can remove the copy. Returns false on cancel, on copy or registration failure, and on
        /// any exception.
        /// </summary>
        public static bool CheckIn(DocumentProperty documentProperty, OpenFileDialog openFileDialog)
        {
            bool flag;
            bool result = false;
            // Collects the source file's metadata for the version record sent to
            // DocumentProxy.CheckInDocument.
            FileVersionProperty nullable = new FileVersionProperty();
            string path = "";
            // Destination in the store: the root for the document ID plus the stored name.
            // CheckOut copies out of this same path.
            string str2 = FileManager.GetDocumentStoreRootPath(documentProperty.ID) + FileManager.GetDocumentName(documentProperty);
            try
            {
                // With the check-out save option on, no dialog is shown and the file is read from
                // the fixed "ID + type" path that CheckOut writes to.
                if (DocumentSettings.Version.UsedCheckOutSaveOptiond)
                {
                    path = Path.Combine(DocumentSettings.Version.CheckOutSavePath, documentProperty.ID + documentProperty.DocumentType);
                }
                else
                {
                    openFileDialog.Title = "选择要签入的文档";
                    flag = openFileDialog.ShowDialog() == DialogResult.OK;
                    if (flag)
                    {
                        path = openFileDialog.FileName;
                    }
                }
                // An empty path means the dialog was cancelled, so nothing is copied and the
                // result stays false.
                if (path != "")
                {
                    FileInfo info = new FileInfo(path);
                    nullable.DocumentID = documentProperty.ID;
                    //修改将源文件名与后缀名分开
                    nullable.Name = Path.GetFileNameWithoutExtension(path);
                    // The extension keeps its dot, e.g. "report.docx" gives Name "report" and
                    // FileType ".docx".
                    nullable.FileType = Path.GetExtension(path);
                    nullable.CreateDate = info.CreationTime;
                    nullable.ModifyDate = info.LastWriteTime;
                    nullable.Size = info.Length.ToString();
                    ReturnMessage message = FileManager.CopyFile(path, str2);
                    if (message.ReturnResult)
                    {
                        message = DocumentProxy.CheckInDocument(nullable, documentProperty);
                        if (!message.ReturnResult)
                        {
                            // Registration failed, so the copy just written to the store is
                            // deleted and no unregistered file is left behind.
                            FileManager.DeleteFile(str2);
                            MessageBox.Show(message.Message, "文档签入", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // The thumbnail call receives the source path, not the stored copy.
                            GeneralFunction.CreateThumbnailImage(path);
                        }
                    }
                    else
                    {
                        MessageBox.Show(message.Message, "文档签入", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Holds the copy result when the copy failed, otherwise the registration
                    // result.
                    result = message.ReturnResult;
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("文件签入", "文档拷入操作", "文档签入", exception.Message);
                MessageBox.Show("文档签入出错：" + exception.Message, "人像身份比对系统", MessageBoxButtons.OK, MessageBoxIcon.Error);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Registers the checkout before copying anything. Each path that leaves without a local
        /// copy, whether cancelled or a failed copy, calls UndoCheckOutDocument so the document is
        /// not left checked out.
        /// </summary>
        public static bool CheckOut(DocumentProperty documentProperty, SaveFileDialog saveFileDialog)
        {
            string fileName = "";
            ReturnMessage message = DocumentProxy.CheckOutDocument(documentProperty);
            try
            {
                if (message.ReturnResult)
                {
                    bool flag;
                    if (DocumentSettings.Version.UsedCheckOutSaveOptiond)
                    {
                        // Same fixed path that CheckIn reads from when the option is on, so a
                        // check-out/check-in round trip needs no dialogs.
                        fileName = Path.Combine(DocumentSettings.Version.CheckOutSavePath, documentProperty.ID + documentProperty.DocumentType);
                    }
                    else
                    {
                        saveFileDialog.FileName = documentProperty.Name + documentProperty.DocumentType;
                        saveFileDialog.Title = "文件另存为--" + saveFileDialog.FileName;
                        saveFileDialog.Filter = "人像及影像图片文件(JPG)|*.jpg";
                        saveFileDialog.CheckFileExists = false;
                        flag = saveFileDialog.ShowDialog() == DialogResult.OK;
                        if (!flag)
                        {
                            DocumentProxy.UndoCheckOutDocument(documentProperty);
                            return false;
                        }
                        // After OK, FileName is a full path, and Path.Combine returns a rooted
                        // second argument unchanged, so this is the chosen path.
                        fileName = Path.Combine(saveFileDialog.InitialDirectory, saveFileDialog.FileName);
                    }
                    message = FileManager.CopyFile(FileManager.GetDocumentStoreRootPath(documentProperty.ID) + FileManager.GetDocumentName(documentProperty), fileName);
                    if (message.ReturnResult)
                    {
                        if (MessageBox.Show("是否立刻打开文件？", "签出文档", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Quotes keep a path with spaces as one argument to the shell.
                            Process.Start("\"" + fileName + "\"");
                        }
                    }
                    else
                    {
                        DocumentProxy.UndoCheckOutDocument(documentProperty);
                        MessageBox.Show(message.Message, "签出文档", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(message.Message, "签出文档", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("签出文档", "文档拷出操作", "签出文档", exception.Message);
                // The message is rewritten so the method returns false after an exception.
                message.ReturnResult = false;
                message.Message = "文档签出出错。" + exception.Message;
                MessageBox.Show(message.Message, "错误（CheckOut）", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return message.ReturnResult;
        }

        /// <summary>
        /// Picks an image path by extension and returns a Bitmap copy. Raster types use a cached
        /// ".thumb" file beside the stored file, ".ico" uses the file itself, and other types use a
        /// per-extension icon or "dom.ico".
        /// </summary>
        public static Image GetThumbnailImageForDoc(DocumentProperty documentProperty)
        {
            string sourceFile = FileManager.GetDocumentStoreRootPath(documentProperty) + FileManager.GetDocumentName(documentProperty);
            string path = "";
            string str3 = "";
            if (!string.IsNullOrEmpty(documentProperty.DocumentType))
            {
                // Drops the leading dot and lower-cases, e.g. ".JPG" becomes "jpg".
                str3 = documentProperty.DocumentType.Substring(1).ToLower();
            }
            switch (str3)
            {
                case "jpg":
                case "jpeg":
                case "bmp":
                case "png":
                case "gif":
                case "tif":
                case "tiff":
                case "emf":
                    path = sourceFile + ".thumb";
                    break;

                case "ico":
                    path = sourceFile;
                    break;

                default:
                    path = FileManager.FolderDocListViewIconPath + str3 + ".ico";
                    if (!File.Exists(path))
                    {
                        path = FileManager.FolderDocListViewIconPath + "dom.ico";
                    }
                    break;
            }
            Image image = null;
            Image image2 = null;
            try
            {
                // The thumbnail is not cached yet, so it is built from the stored file and saved
                // to the ".thumb" path for later calls.
                if (!File.Exists(path))
                {
                    using (Image original = Image.FromFile(sourceFile))
                    {
                        image = GeneralFunction.GetThumbnailImageForImage(original);
                    }
                    image.Save(path);
                }
                image = Image.FromFile(path);
            }
            catch (Exception exception)
            {
                // Any failure falls back to the extension's icon, or "couldnt.ico" when none
                // exists, after disposing a partly built image.
                path = FileManager.FolderDocListViewIconPath + str3 + ".ico";
                if (!File.Exists(path))
                {
                    path = FileManager.FolderDocListViewIconPath + "couldnt.ico";
                }
                if (image != null)
                {
                    image.Dispose();
                }
                image = null;
                image = Image.FromFile(path);
                Log.AddErrorLog("生成图片数据出错。", "", "", exception.Message);
            }
            finally
            {
                if (image != null)
                {
                    // Image.FromFile keeps its file locked until disposed, so the image is copied
                    // into a new Bitmap and the original is disposed. This frees the file while
                    // the caller keeps the copy.
                    image2 = new Bitmap(image);
                    image.Dispose();
                }
            }
            return image2;
        }

        /// <summary>
        /// Shows the index form modally and disposes it after it closes; a null document is
        /// ignored.
        /// </summary>
        public static void IndexDocument(DocumentProperty documentProperty)
        {
            if (documentProperty != null)
            {
                FRM_DocIndex index = new FRM_DocIndex(documentProperty);
                index.ShowDialog();
                index.Dispose();
            }
        }

        public static void LocalNetSendFile(DocumentProperty documentProperty)
        {
        }

        /// <summary>
        /// Opens the temporary copy of a document. The key is the lower-cased extension without its
        /// dot, e.g. ".PDF" gives "pdf". With no configured program or an empty type, the shell
        /// association is used.
        /// </summary>
        public static void OpenAddWizardTempOtherDocument(DocumentProperty documentProperty)
        {
            if (documentProperty != null)
            {
                string str2 = documentProperty.DocumentType.Length > 0 ? DocumentSettings.OpenDocExe(documentProperty.DocumentType.ToLower().Substring(1)).Trim() : "";
                string str = FileManager.GetTempDocumentsPath(documentProperty);
                try
                {
                    if (str2 == "")
                    {
                        Process.Start("\"" + str + "\"");
                    }
                    else
                    {
                        Process.Start(str2, "\"" + str + "\"");
                    }
                }
                catch (Exception exception)
                {
                    Log.AddErrorLog("文档管理系统", "启动文档执行文件", "执行文件不正确或当前文档类型无关联执行文件", exception.Message);
                    MessageBox.Show("打开文档出错：\r执行文件不正确或当前文档类型无关联执行文件。\r" + exception.Message, "操作文档", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// ".amp" documents open in the editable scan viewer. Other types open with the configured
        /// program or the shell association.
        /// </summary>
        public static void OpenDocument(DocumentProperty documentProperty)
        {
            if (documentProperty != null)
            {
                if (documentProperty.DocumentType == ".amp")
                {
                    OpenScanDocument(documentProperty, false);
                }
                else
                {
                    try
                    {
                        string fileName = documentProperty.DocumentType.Length > 0 ? DocumentSettings.OpenDocExe(documentProperty.DocumentType.ToLower().Substring(1)) : "";
                        string str2 = FileManager.GetDocumentStoreRootPath(documentProperty) + FileManager.GetDocumentName(documentProperty);
                        bool flag = fileName == "";
                        if (flag)
                        {
                            Process.Start("\"" + str2 + "\"");
                        }
                        else
                        {
                            Process.Start(fileName, "\"" + str2 + "\"");
                        }
                        // The read count and full-text index update only when Process.Start did
                        // not throw.
                        DocumentProxy.AddDocumentReadNums(documentProperty);
                        DocumentProxy.ModifyFullIndex(documentProperty, false);
                    }
                    catch (Exception exception)
                    {
                        Log.AddErrorLog("文档管理系统", "启动文档执行文件", "执行文件不正确或当前文档类型无关联执行文件", exception.Message);
                        MessageBox.Show("打开文档出错：" + exception.Message, "操作文档", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the scan viewer modally with the given read-only flag. The read count is added
        /// after the viewer closes.
        /// </summary>
        public static void OpenScanDocument(DocumentProperty documentProperty, bool readOnly)
        {
            if (documentProperty != null)
            {
                try
                {
                    FRM_ScanImageView view = new FRM_ScanImageView();
                    view.InitForm(documentProperty, readOnly);
                    view.ShowDialog();
                    view.Dispose();
                    view = null;
                    DocumentProxy.AddDocumentReadNums(documentProperty);
                }
                catch (Exception exception)
                {
                    Log.AddErrorLog("文档管理系统", "启动文档执行文件", "实例化Ca304TwaDll.DLL出错。", exception.Message);
                    MessageBox.Show("打开电子文档图片出错：" + exception.Message, "操作文档", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// For ".amp" the user picks JPG pages or one PDF in a dialog. Otherwise the stored file is
        /// copied to the directory as Name + type.
        /// </summary>
        public static ReturnMessage OutputDocument(DocumentProperty documentProperty, string directoryPath)
        {
            ReturnMessage message2;
            ReturnMessage returnMessage = new ReturnMessage();
            bool flag = documentProperty.DocumentType == ".amp";
            if (flag)
            {
                SeldeNor.Control.Doc.FRM_ScanImageOutput output = new SeldeNor.Control.Doc.FRM_ScanImageOutput();
                output.Text = documentProperty.FullName + "，" + output.Text;
                // IsOutputJPG is read after the dialog closes; false leads to PDF output.
                output.ShowDialog();
                if (output.IsOutputJPG)
                {
                    message2 = OutputScanDocument(documentProperty, directoryPath, true);
                }
                else
                {
                    message2 = OutputScanDocument(documentProperty, directoryPath, false);
                }
                return message2;
            }

            string str = FileManager.GetDocumentStoreRootPath(documentProperty) + FileManager.GetDocumentName(documentProperty);
            string str2 = Path.Combine(directoryPath, documentProperty.Name + documentProperty.DocumentType);
            if (File.Exists(str2))
            {
                if (MessageBox.Show("创建目标文件：\r\r" + documentProperty.Name + documentProperty.DocumentType + "已存在，要进行覆盖吗？？", "输出电子文件", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    // When the user declines to overwrite, nothing is copied and success is
                    // returned, so callers treat the skip as done.
                    returnMessage.ReturnResult = true;
                    return returnMessage;
                }
            }
            return FileManager.CopyFile(str, str2);
        }

        /// <summary>
        /// Scans are exported as one JPG per page. Other documents are re-encoded into a single
        /// "Name.jpg". An exception only fills Message; the catch does not set ReturnResult.
        /// </summary>
        public static ReturnMessage OutputDocument_JPG(DocumentProperty documentProperty, string directoryPath)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                bool flag = documentProperty.DocumentType == ".amp";
                if (flag)
                {
                    SeldeNor.OperateProxy.ReturnMessage msg = OutputScanDocument(documentProperty, directoryPath, true);
                    return msg;
                }
                string documentStoreRootPath = FileManager.GetDocumentStoreRootPath(documentProperty) + FileManager.GetDocumentName(documentProperty);
                string outputFileName = Path.Combine(directoryPath, documentProperty.Name + ".jpg");
                returnMessage.ReturnResult = ImageProcess.SaveToJpeg(outputFileName, documentStoreRootPath, 90L);
            }
            catch (Exception exception)
            {
                returnMessage.Message = exception.Message;
            }
            return returnMessage;
        }

        /// <summary>
        /// Scans become one PDF of all pages. Other documents become "Name.pdf" from the single
        /// stored file, and an exception only fills Message.
        /// </summary>
        public static ReturnMessage OutputDocument_PDF(DocumentProperty documentProperty, string directoryPath)
        {
            string path = "";
            ReturnMessage message2;

            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                if (documentProperty.DocumentType == ".amp")
                {
                    message2 = OutputScanDocument(documentProperty, directoryPath, false);
                    return message2;
                }
                path = FileManager.GetDocumentStoreRootPath(documentProperty) + FileManager.GetDocumentName(documentProperty);
                string[] inputFileNames = new string[] { path };
                string outputFileName = Path.Combine(directoryPath, documentProperty.Name + ".pdf");
                returnMessage.ReturnResult = ImageToPDF.SavePDF(inputFileNames, outputFileName, true, 0x18);
            }
            catch (Exception exception)
            {
                returnMessage.Message = exception.Message;
            }
            return returnMessage;
        }

        /// <summary>
        /// Rejects documents that are not ".amp", then resolves page image paths through Document
        /// and writes either numbered JPGs or one PDF.
        /// </summary>
        public static ReturnMessage OutputScanDocument(DocumentProperty documentProperty, string directoryPath, bool asJpg)
        {
            ReturnMessage message2;
            string path = "";
            ReturnMessage message = new ReturnMessage();
            bool flag = documentProperty.DocumentType == ".amp";
            if (!flag)
            {
                message.Message = "当前文档不是扫描文档，无法输出。";
                message2 = message;
                return message2;
            }
            string[] pagesFiles = new string[documentProperty.PageCount];
            string scanRootPath = ScanFileManager.DocumentsRootPath;
            // Document resolves pages under the static ScanFileManager.DocumentsRootPath, so the
            // root is pointed at this document's folder and restored right after GetPagesPath,
            // before any copying.
            ScanFileManager.DocumentsRootPath = FileManager.GetDocumentStoreRootPath(documentProperty);
            Document document = new Document(documentProperty.CurrentVerID);

            pagesFiles = document.GetPagesPath();
            ScanFileManager.DocumentsRootPath = scanRootPath;
            document = null;
            if (asJpg)
            {
                for (int i = 0; i < pagesFiles.Length; i++)
                {
                    // Pages are numbered from one, e.g. index 0 of "Scan" gives "Scan_1.jpg".
                    path = Path.Combine(directoryPath, documentProperty.Name + "_" + (i + 1) + ".jpg");
                    message = FileManager.CopyFile(pagesFiles[i], path);
                    if (!message.ReturnResult)
                    {
                        // Copying stops at the first failure, and that copy's message is returned.
                        // With zero pages the loop does not run and the new ReturnMessage is
                        // returned.
                        FileManager.DeleteFolder(Path.Combine(directoryPath, documentProperty.Name));
                        break;
                    }
                }
                message2 = message;
            }
            else
            {
                string outputFileName = Path.Combine(directoryPath, documentProperty.Name + ".pdf");
                message.ReturnResult = ImageToPDF.SavePDF(pagesFiles, outputFileName, true, 90);
                if (!message.ReturnResult)
                {
                    // A failed PDF build deletes the partial output file before reporting.
                    FileManager.DeleteFile(outputFileName);
                    message.Message = "生成PDF文件失败。";
                }
                message2 = message;
            }
            return message2;
        }

        /// <summary>
        /// Builds an attachment list and starts the mail program configured in DocumentSettings,
        /// which must exist on disk. A null list opens the default "mailto:" handler. Scans are
        /// attached as temporary PDFs and other files as temporary copies; a failed build or copy
        /// returns without a message.
        /// </summary>
        public static void SendEmail(DocumentPropertyList documents)
        {
            ReturnMessage message = new ReturnMessage();
            //得到打开文档使用的执行程序
            string fileName = DocumentSettings.OpenDocExe("_QQEMAIL");
            if (!File.Exists(fileName))
            {
                MessageBox.Show("当前文档类型无关联执行文件。\r", "发送邮件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Document document;
            string scanRootPath = ScanFileManager.DocumentsRootPath;
            try
            {
                string str = "";
                if (documents == null)
                {
                    Process.Start("mailto:");
                    return;
                }
                List<string> tempFiles = new List<string>(documents.Length);
                for (int i = 0; i < documents.Length; i++)
                {
                    // The shared root is set per document before Document is built so its page
                    // paths resolve in that document's folder. The finally block restores it.
                    ScanFileManager.DocumentsRootPath = FileManager.GetDocumentStoreRootPath(documents[i]);
                    document = new Document(documents[i].CurrentVerID);
                    string source = FileManager.GetDocumentStoreRootPath(documents[i]) + FileManager.GetDocumentName(documents[i]);
                    if (documents[i].DocumentType == ".amp")
                    {
                        string str3 = Path.Combine(FileManager.ReadTempPath, documents[i].Name + ".pdf");
                        message.ReturnResult = ImageToPDF.SavePDF(document.GetPagesPath(), str3, true, 90);
                        if (!message.ReturnResult)
                        {
                            FileManager.DeleteFolder(str3);
                            message.Message = "生成PDF附件失败。";
                            return;
                        }
                        // Each attachment is appended as a space and a quoted path, e.g. two files
                        // give ` "C:\t\a.pdf" "C:\t\b.doc"`.
                        str = str + " \"" + str3 + "\"";
                    }
                    else
                    {
                        string str2 = Path.Combine(FileManager.GetTempDocumentsRootPath, documents[i].Name + documents[i].DocumentType);
                        tempFiles.Add(str2);
                        message = FileManager.CopyFile(source, str2);
                        if (!message.ReturnResult)
                        {
                            return;
                        }
                        str = str + " \"" + str2 + "\"";
                    }
                    document = null;
                }
                // The list stays empty when documents has no items.
                if (string.IsNullOrEmpty(str))
                {
                    MessageBox.Show("没有可发送的文档。", "发送邮件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The quoted paths follow the "/a" switch in a single argument string.
                Process.Start(fileName, "/a" + str);
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("abc", "FileManager.CopyFile", "输出扫描文件", exception.Message);
                MessageBox.Show("发信件错误：" + exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every return inside the try as well, so the shared scan root is restored
                // after early exits.
                ScanFileManager.DocumentsRootPath = scanRootPath;
            }
        }
    }
}
