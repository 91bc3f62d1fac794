/*
 * Builds and manages the on-disk layout of scanned documents: a root folder with one folder per
 * document, an index.xml in each document folder, and one folder per page holding a full image and
 * a thumbnail. Every path helper chains from the static DocumentsRootPath, so it should be set
 * before other calls; until then the root is empty and combined paths come out relative. Page copy
 * and move resolve source and target paths through these helpers, then go through CopyFile or
 * MoveFile, which create missing target folders via CreateFolder and report the outcome in a
 * ReturnMessage. Deletes work on whole folders through DeleteFolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;
using Telerik.WinControls.UI;


namespace SeldeNor.Control.Scan
{
    /// <summary>
    /// 扫描仪应用程序模块通用文档对象静态工具类
    /// </summary>
    public class ScanFileManager
    {

        //扫描文档首页图片的特殊标识
        public const string DocumentThumbTagChar = "_B";
        //图片文档根路径
        private static string mDocumentPath;


        /// <summary>
        /// 检查文件夹名字是否合法
        /// </summary>
        /// <param name="folderName"></param>
        /// <returns></returns>
        public static bool CheckFolderName(string folderName)
        {
            // Rejects a name containing any of these nine characters; for example "a/b" gives
            // false, while an empty string passes. A null name throws here rather than returning
            // false.
            char[] chars = @"\/:*?""<>|".ToCharArray(); //特殊字符
            //输入文件夹名无效字符
            if (folderName.IndexOfAny(chars) > -1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 复制文件（如果目录不存在则创建目录）
        /// </summary>
        /// <param name="filePath">源文件名</param>
        /// <param name="newPath">目标文件名</param>
        /// <returns></returns>
        public static ReturnMessage CopyFile(string filePath, string newPath)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                // A missing source is reported in the message instead of letting File.Copy throw.
                if (!File.Exists(filePath))
                {
                    returnMessage.ReturnResult = false;
                    returnMessage.Message = "源文件不存在";
                    return returnMessage;
                }
                // Creates the target's parent folder first, so a copy into a new document or page
                // folder works in one call.
                if (!CreateFolder(Path.GetDirectoryName(newPath)))
                {
                    returnMessage.ReturnResult = false;
                    returnMessage.Message = "目标目录不存在并且创建目录失败";
                    return returnMessage;
                }
                // The existing target is overwritten, so copying the same page twice replaces the
                // earlier files.
                File.Copy(filePath, newPath, true);
                returnMessage.ReturnResult = true;
            }
            catch (Exception ex)
            {
                // Exceptions from the checks or the copy are logged and turned into a failed
                // result, so callers only need to test ReturnResult.
                Log.AddErrorLog("复制文件", "ScanFileManager.CopyFile", "复制文件时出错.", ex.Message);
                returnMessage.ReturnResult = false;
                returnMessage.Message = "复制过程出错：" + ex.Message;
            }
            return returnMessage;
        }

        /// <summary>
        /// 复制整个文件夹内容
        /// </summary>
        /// <param name="sourcePath">源文件夹名（完整路径）</param>
        /// <param name="desPath">目标文件夹（完整路径）</param>
        /// <returns></returns>
        public static bool CopyFolder(string sourcePath, string desPath)
        {
            bool result = false;
            bool created = false;
            try
            {
                DirectoryInfo info = new DirectoryInfo(sourcePath);
                DirectoryInfo info2 = new DirectoryInfo(desPath);
                // The flag records whether this call made the target folder, so the catch below
                // removes only a folder it created and never a folder that existed before.
                if (!info2.Exists)
                {
                    info2.Create();
                    created = true;
                }
                foreach (FileInfo info3 in info.GetFiles())
                {
                    // Files at this level are copied with overwrite, then each subfolder is
                    // handled by a recursive call into the matching target subfolder.
                    info3.CopyTo(System.IO.Path.Combine(info2.FullName, info3.Name), true);
                }
                foreach (DirectoryInfo info4 in info.GetDirectories())
                {
                    string path = System.IO.Path.Combine(info2.FullName, info4.Name);
                    if (!CopyFolder(info4.FullName, path))
                    {
                        // When a nested copy fails, it returns false at once and the remaining
                        // subfolders are not copied.
                        return false;
                    }
                }
                result = true;
            }
            catch
            {
                if (created)
                {
                    DeleteFolder(desPath);
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 复制页
        /// </summary>
        /// <param name="page"></param>
        /// <param name="document"></param>
        /// <returns></returns>
        public static ReturnMessage CopyPage(Page page, Document document)
        {
            // The page's DocumentID is used as the source document folder name, and the page keeps
            // its ID in the target document, for example "Root\Old\P1\P1_A.jpg" to
            // "Root\New\P1\P1_A.jpg".
            ReturnMessage returnMessage = CopyFile(GetPageImagePath(page.DocumentID, page.ID), GetPageImagePath(document.DocumentName, page.ID));
            if (returnMessage.ReturnResult)
            {
                // The thumbnail is copied only after the main image succeeds, and its own result
                // is ignored, so the returned message reflects the image copy alone.
                CopyFile(GetPageThumbPath(page.DocumentID, page.ID), GetPageThumbPath(document.DocumentName, page.ID));
            }
            return returnMessage;
        }

        /// <summary>
        /// 创建文件夹路径（如果路径已经存在，则返回true）
        /// </summary>
        /// <param name="dir">带路径全名如d:\test\test1</param>
        /// <returns></returns>
        public static bool CreateFolder(string dir)
        {
            bool result = false;
            try
            {
                // A folder that already exists is left untouched and counts as success.
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                // Existence is re-checked after creation, so the result reflects the real state of
                // the disk and not only that no exception occurred.
                if (Directory.Exists(dir))
                    result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 删除指定文件夹
        /// </summary>
        /// <param name="dir">带路径全名如d:\test\test1</param>
        /// <returns></returns>
        public static bool DeleteFolder(string dir)
        {
            try
            {
                // A folder that is already gone counts as success; otherwise the folder is removed
                // recursively with all its files and subfolders.
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 删除文档
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static bool DeleteDocument(Document document)
        {
            bool flag = false;
            try
            {
                // Removing the document folder takes its index.xml and every page folder with it
                // in one step.
                flag = DeleteFolder(GetDocumentPath(document.DocumentName));
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("删除文档", "ScanFileManager.DeleteDocument", "删除文档时出错.", ex.Message);
                throw ex;
            }
            return flag;
        }

        /// <summary>
        /// 删除页
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public static bool DeletePage(Page page)
        {
            bool flag = false;
            try
            {
                // Deletes the page's whole folder, so both the full image and the thumbnail go
                // together.
                flag = DeleteFolder(GetPageRootPath(page.DocumentID, page.ID));
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("移动图像文件", "ScanFileManager.DeletePage", "移动图像文件时出错.", ex.Message);
                throw ex;
            }
            return flag;
        }

        /// <summary>
        /// 移除目录的最后一个目录名
        /// </summary>
        /// <param name="pathName"></param>
        public static string GetDirParentPath(string pathName)
        {
            string parentPath = "";
            // Splits on backslashes only and rejoins all but the last part, each followed by a
            // backslash: "d:\a\b" gives "d:\a\", "d:\a\" gives "d:\a\" again because the last part
            // is empty, and a name with no backslash gives "".
            string[] pathArray = pathName.Split(new char[] { '\\' });
            for (int i = 0; i < pathArray.Length-1; i++)
            {
                parentPath = parentPath + pathArray[i] + "\\";
            }
            return parentPath;
        }

        /// <summary>
        /// 取得文档结构XML文件的绝对路径
        /// </summary>
        /// <param name="documentName"></param>
        /// <returns></returns>
        public static string GetDocumentIndexPath(string documentName)
        {
            //取得页索引文件的绝对路径
            return System.IO.Path.Combine(GetDocumentPath(documentName), "index.xml"); ;
        }

        /// <summary>
        /// 取得图片文档的绝对路径
        /// </summary>
        /// <param name="documentName"></param>
        /// <returns></returns>
        public static string GetDocumentPath(string documentName)
        {
            // With root "D:\Scan" and name "Doc1" this gives "D:\Scan\Doc1", and the index path
            // then becomes "D:\Scan\Doc1\index.xml".
            return System.IO.Path.Combine(DocumentsRootPath, documentName);
        }

        /// <summary>
        /// 取得图片的绝对路径
        /// </summary>
        /// <param name="documentName"></param>
        /// <param name="pageId"></param>
        /// <returns></returns>
        public static string GetPageImagePath(string documentName, string pageId)
        {
            //取得页图片的绝对路径名（含路径）
            return System.IO.Path.Combine(GetPageRootPath(documentName, pageId), pageId + "_A.jpg");
        }

        /// <summary>
        /// 取得页所在目录
        /// </summary>
        /// <param name="documentName"></param>
        /// <param name="pageId"></param>
        /// <returns></returns>
        public static string GetPageRootPath(string documentName, string pageId)
        {
            //取得页所在目录的绝对路径
            return System.IO.Path.Combine(GetDocumentPath(documentName), pageId);

        }

        /// <summary>
        /// 取得图像的绝对路径信息
        /// </summary>
        /// <param name="documentName"></param>
        /// <param name="pageId"></param>
        /// <returns></returns>
        public static string GetPageThumbPath(string documentName, string pageId)
        {
            //取得页图片的缩略图绝对路径名（含路径）
            return System.IO.Path.Combine(GetPageRootPath(documentName, pageId), pageId + "_B.jpg");
        }

        /// <summary>
        /// 移动文件到目标路径（如果目录不存在则创建目录）
        /// </summary>
        /// <param name="filePath">原文件路径</param>
        /// <param name="newPath">目标文件路径</param>
        /// <returns></returns>
        public static ReturnMessage MoveFile(string filePath, string newPath)
        {
            // A move is done as a copy followed by a delete of the source, so if the copy fails
            // the source is left in place.
            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                if (!File.Exists(filePath))
                {
                    returnMessage.ReturnResult = false;
                    returnMessage.Message = "源文件不存在.";
                    return returnMessage;
                }
                if (!CreateFolder(Path.GetDirectoryName(newPath)))
                {
                    returnMessage.ReturnResult = false;
                    returnMessage.Message = "目标目录不存在并且创建目录失败";
                    return returnMessage;
                }
                FileInfo info = new FileInfo(filePath);
                bool isReadOnly = info.IsReadOnly;
                // A read-only source is reset to normal attributes so that the delete after the
                // copy can remove it.
                if (isReadOnly)
                {
                    info.Attributes = FileAttributes.Normal;
                }
                info = null;
                // Reuses CopyFile, which also checks the target folder and overwrites an existing
                // target.
                returnMessage = CopyFile(filePath, newPath);
                bool returnResult = returnMessage.ReturnResult;
                if (!returnResult)
                {
                    return returnMessage;
                }
                // If this delete fails, the file now exists at both paths and the returned message
                // carries the delete error.
                returnMessage = DeleteFile(filePath);
            }
            catch (Exception ex)
            {
                returnMessage.ReturnResult = false;
                returnMessage.Message = "复制文件时出错：" + ex.Message;
                Log.AddErrorLog("移动文件", "ScanFileManager.MoveFile", "移动文件时出错.", ex.Message);
            }
            return returnMessage;
        }

        /// <summary>
        /// 移动页
        /// </summary>
        /// <param name="page">新建扫描文档模块通用页实体对象</param>
        /// <param name="document">新建扫描文档模块通用文档实体对象</param>
        /// <returns></returns>
        public static ReturnMessage MovePage(Page page, Document document)
        {
            // The page image is moved first; if that fails the method returns before touching the
            // thumbnail or the old page folder.
            ReturnMessage returnMessage = MoveFile(GetPageImagePath(page.DocumentID, page.ID), GetPageImagePath(document.DocumentName, page.ID));
            if (!returnMessage.ReturnResult)
            {
                return returnMessage;
            }
            // The thumbnail is moved only when it exists, and the outcome of that move is not
            // checked.
            if (System.IO.File.Exists(GetPageThumbPath(page.DocumentID, page.ID)))
            {
                MoveFile(GetPageThumbPath(page.DocumentID, page.ID), GetPageThumbPath(document.DocumentName, page.ID));
            }
            // Removes the now-emptied source page folder; its bool result replaces the flag from
            // the image move, while the message text from that move is kept.
            returnMessage.ReturnResult = DeletePage(page);
            return returnMessage;
        }


        /// <summary>
        /// 删除文件(在文件不存在时不抛出异常)
        /// </summary>
        /// <param name="filePath">原文件路径</param>
        /// <returns></returns>
        public static ReturnMessage DeleteFile(string filePath)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            try
            {
                // The existence check means a missing file is not treated as an error, so MoveFile
                // and other callers can delete without checking first.
                if (File.Exists(filePath))
                    File.Delete(filePath);
            }
            catch (FileNotFoundException ex)
            {
                returnMessage.ReturnResult = false;
                returnMessage.Message = "删除文件时出错：文件未找到！";
                Log.AddErrorLog("删除文件", "ScanFileManager.DeleteFile", "删除文件时出错.", ex.Message);
                return returnMessage;
            }
            catch (Exception ex)
            {
                returnMessage.ReturnResult = false;
                returnMessage.Message = "删除文件时出现其它错误：" + ex.Message;
                Log.AddErrorLog("删除文件", "ScanFileManager.DeleteFile", "删除文件时出错.", ex.Message);
                return returnMessage;
            }
            return returnMessage;

        }
        /// <summary>
        /// 图像存放根目录
        /// </summary>
        public static string DocumentsRootPath
        {
            get
            {
                return ScanFileManager.mDocumentPath;
            }
            set
            {
                // An empty or null root is refused, because every document, page and index path is
                // combined from this value.
                if (string.IsNullOrEmpty(value))
                {
                    throw new Exception("扫描文档根目录不能为空！");
                }
                ScanFileManager.mDocumentPath = value;
                // Setting the root also creates its folder on disk; the result of that creation is
                // not checked here.
                ScanFileManager.CreateFolder(ScanFileManager.mDocumentPath);
            }
        }

        static ScanFileManager()
        {
            // Starts the root as an empty string, so Path.Combine in the path helpers does not get
            // a null root before the property is set.
            ScanFileManager.mDocumentPath = "";
        }
    }
}
