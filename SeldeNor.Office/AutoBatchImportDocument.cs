/*
 * Fills an index template's fields from a text file and then stores a file as a document in a
 * folder chosen by the template. AutoCaptureIndexDocument reads the text file line by line and
 * looks for each configured keyword in list order. When a keyword is found, one of five capture
 * modes reads the value from that line or from the lines after it. The helpers read from the same
 * reader. CaptureIndexValue puts the line that ends its value into pendingLine so the main loop
 * checks that line again. AutoSaveDocument builds the document's properties from the file and asks
 * GetSaveDocumentFolderID for the parent folder.
 */
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.ObjectStoreArea;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Control;
using System;
using System.Text;
using System.IO;

namespace SeldeNor.Office
{
    /// <summary>
    /// 自动批量导入文档
    /// </summary>
    public class AutoBatchImportDocument
    {
        #region 全局变量

        /// <summary>
        /// 是否需要修改文件名称
        /// </summary>
        public static  bool filestr = false;
        /// <summary>
        /// 是否需要修改文件名称
        /// </summary>
        public static bool file2 = false;

        public static bool filestr1 = false;
        public static bool file3 = false;

        /// <summary>
        /// 已读取但尚未处理的关键字行
        /// </summary>
        [ThreadStatic]
        private static string pendingLine;
        #endregion

        #region *** 规范3.1和3.2，按关键字检索，可以选择保存字段，文件夹 ***

        /// <summary>
        /// 自动捕获数据
        /// </summary>
        /// <param name="indexTemplate">索引模板对象</param>
        /// <param name="autoIndexTemplate">自动搜索索引配置</param>
        /// <param name="txtFileName">自动捕获字段的文本文件路径</param>
        public static void AutoCaptureIndexDocument(ref IndexTemplate indexTemplate, AutoIndexTemplate autoIndexTemplate, string txtFileName)
        {
            // Declared outside the try so the finally block can close it even when opening or
            // reading fails.
            StreamReader streamReader = null;

            try
            {
                // Index of the next AutoIndexField to look for. Fields are matched strictly in
                // list order, so a line holding a later field's keyword is ignored until every
                // earlier field has been captured.
                int captureLoop = 0;
                AutoIndexField autoIndex;
                int iResult;
                streamReader = new StreamReader(txtFileName, Encoding.Default);
                // Clears any line left over from an earlier call on the same thread, so it is not
                // read as the first line of this file.
                pendingLine = null;

                string sReadLine;

                do
                {
                    // A keyword line kept back by CaptureIndexValue is checked before a new line
                    // is read.
                    sReadLine = pendingLine ?? streamReader.ReadLine();
                    pendingLine = null;
                    // Empty lines are skipped; continue goes straight to the loop condition.
                    if (sReadLine == "")
                    {
                        continue;
                    }

                    // After every field has been captured, the remaining lines are still read but
                    // not checked.
                    bool captureLoopNum = captureLoop < autoIndexTemplate.AutoIndexFields.Count;

                    if (captureLoopNum)
                    {
                        autoIndex = autoIndexTemplate.AutoIndexFields[captureLoop];
                        //索引项关键字所在位置
                        iResult = sReadLine.IndexOf(autoIndex.SearchIndexKey);

                        if (iResult > -1)
                        {
                            //检索到了
                            Fields indexField = indexTemplate.AllFields[autoIndex.IndexFieldID];
                            switch (autoIndex.CaptureEnd)
                            {
                                // Takes the rest of the same line without trimming. For example,
                                // the line "Name: Smith" with the key "Name:" gives iResult 0 and
                                // the value " Smith".
                                case enmCaptureEnd.CatchSingleLineToSpace:
                                    //获取本行检索到的关键字后面数据为索引项值
                                    indexField.Value = sReadLine.Substring(iResult + autoIndex.SearchIndexKey.Length);
                                    captureLoop++;
                                    break;

                                // The next line is read here, so it is never checked for a
                                // keyword.
                                case enmCaptureEnd.CatchSingleLine:
                                    //获取下一行数据为索引项值
                                    indexField.Value = streamReader.ReadLine();
                                    captureLoop++;
                                    break;

                                // Reads CaptureNextNumLine lines and joins them with no separator.
                                case enmCaptureEnd.CatchNumberLine:
                                    //获取下几行为索引项值
                                    indexField.Value = CaptureNumLineIndexValue(ref streamReader, autoIndex.CaptureNextNumLine);
                                    captureLoop++;
                                    break;

                                // Blank lines before the value are read and dropped.
                                case enmCaptureEnd.CatchToNotNull:
                                    //获取下一行非空数据为索引项值
                                    indexField.Value = CaptureNotNullLineIndexValue(ref streamReader);
                                    captureLoop++;
                                    break;

                                // The line holding NextIndexKey is kept in pendingLine, so the
                                // next pass of the loop can match it to the following field.
                                case enmCaptureEnd.CatchToKeyword:
                                    //获取下一个关键字之前的数据为索引项值
                                    indexField.Value = CaptureIndexValue(ref streamReader, autoIndex.NextIndexKey);
                                    captureLoop++;
                                    break;

                                // Any other mode leaves captureLoop unchanged, so the same field
                                // is searched for again on later lines.
                                default:
                                    break;
                            }
                        }
                    }

                } while (pendingLine != null || !streamReader.EndOfStream);
            }
            catch (Exception ex)
            {
               
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
            }
        }

        /// <summary>
        /// 捕获索引值直到遇到指定关键字
        /// </summary>
        /// <returns>索引值</returns>
        private static string CaptureIndexValue(ref StreamReader streamReader, string searchKey)
        {
            // Joins lines with no separator until a line contains searchKey. For example, the
            // lines "A", "B" and "Key2 x" with the key "Key2" return "AB" and leave "Key2 x" in
            // pendingLine. If the key is never found, all remaining text is returned and
            // pendingLine stays null.
            string sReadLine = "";
            string sValue = "";

            do
            {
                sReadLine = streamReader.ReadLine();
                // An empty searchKey matches at position 0, so the first line is kept back at once
                // and "" is returned.
                if (sReadLine.IndexOf(searchKey) > -1)
                {
                    pendingLine = sReadLine;
                    return sValue;
                }
                else
                {
                    sValue += sReadLine;
                }

            } while (!streamReader.EndOfStream);

            return sValue;
        }

        /// <summary>
        /// 捕获索引值到遇到非空行为止
        /// </summary>
        /// <param name="streamReader">读文件数据流</param>
        /// <returns>索引值</returns>
        private static string CaptureNotNullLineIndexValue(ref StreamReader streamReader)
        {
            // Returns the first line that is not blank after trimming, or "" if the stream ends
            // before one is found. Every line read here is used up.
            string sReadLine;
            string sValue = "";

            do
            {
                sReadLine = streamReader.ReadLine().Trim();
                if (sReadLine != "")
                {
                    return sReadLine;
                }

            } while (!streamReader.EndOfStream);

            return sValue;
        }

        /// <summary>
        /// 捕获索引后几行作为索引值
        /// </summary>
        /// <param name="streamReader">读文件数据流</param>
        /// <param name="dNum">要读取的行数</param>
        /// <returns>索引值</returns>
        private static string CaptureNumLineIndexValue(ref StreamReader streamReader, int dNum)
        {
            // dNum is decreased before each read, so at least one line is always read, even when
            // dNum is zero or negative. For example, dNum 3 joins the next three lines. Reading
            // stops early at the end of the stream.
            string sReadLine;
            string sValue = "";

            do
            {
                dNum--;
                sReadLine = streamReader.ReadLine();
                sValue += sReadLine;

            } while (dNum > 0 && !streamReader.EndOfStream);

            return sValue;
        }

        #endregion

        #region *** 规范3.4，自动按指定索引项值行了系统已有相同文件夹或创建一个 ***

        /// <summary>
        /// 自动保存文件
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="indexTemplate">索引模板对象</param>
        /// <param name="autoSaveTemplate">自动保存模板</param>
        public static ReturnMessage AutoSaveDocument(string fileName, IndexTemplate indexTemplate, AutoSaveTemplate autoSaveTemplate)
        {
            // Supplies the creation time and the length in bytes recorded on the document.
            FileInfo file = new FileInfo(fileName);

            #region 设置文档的保存路径

            DocumentProperty documentProperty = new DocumentProperty();
            ObjectStoreArea objectStoreArea = ObjectStoreAreaProxy.GetDefaultObjectStoreArea();

            // For "C:\a\report.pdf", Name and Title become "report" and DocumentType becomes
            // ".pdf", with the dot.
            documentProperty.Name = Path.GetFileNameWithoutExtension(fileName);

            documentProperty.Title = documentProperty.Name;
            documentProperty.CreateDate = file.CreationTime;
            documentProperty.DocumentType = Path.GetExtension(fileName);
            documentProperty.Size = file.Length.ToString();

            documentProperty.IndexTemplate = indexTemplate;

            // Must come after IndexTemplate is set, because the folder choice reads field values
            // from documentProperty.IndexTemplate.
            documentProperty.ParentID = GetSaveDocumentFolderID(documentProperty, autoSaveTemplate);


            return FolderDocumentProxy.CreateNewDocument(fileName, documentProperty, objectStoreArea, true);
            #endregion
        }

        //保存文档时获取目录的ID
        public static string GetSaveDocumentFolderID(DocumentProperty documentProperty, AutoSaveTemplate autoSaveTemplate)
        {
            //默认目录
            string folderID = "";

            #region 目录为空使用关键字对应的指定索引字段值进行分类

            // A non-empty SpecifyFolderID always wins. Otherwise the folder is named after the
            // value of the chosen index field and sits under SpecifyIndexFieldParentID.
            if (autoSaveTemplate.SpecifyFolderID == "")
            {
                if (autoSaveTemplate.SpecifyIndexFieldID != "" && documentProperty.IndexTemplate != null)
                {
                    Fields field = documentProperty.IndexTemplate.AllFields[autoSaveTemplate.SpecifyIndexFieldID];

                    if (field.Value != null)
                    {
                        string fieldValue = "";

                        fieldValue = field.Value.ToString();

                        if (fieldValue != "")
                        {
                            // An empty result is treated as "no folder with this name under the
                            // parent", which leads to creating one.
                            folderID = FolderProxy.GetFolderIDForName(fieldValue, autoSaveTemplate.SpecifyIndexFieldParentID);

                            if (folderID == "")
                            {
                                FolderProperty folder = new FolderProperty();
                                folder.Name = fieldValue;
                                folder.ObjectType = enmObjectType.Folder;
                                folder.ParentID = autoSaveTemplate.SpecifyIndexFieldParentID;

                                // folder.ID is used only when creation reports success. If
                                // creation fails, folderID stays "".
                                if (FolderProxy.CreateFolder(folder).ReturnResult)
                                {
                                    folderID = folder.ID;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                folderID = autoSaveTemplate.SpecifyFolderID;
            }

            #endregion

            // "" when no folder could be chosen, for example when the field value is null or
            // empty, or when no index field is configured.
            return folderID;
        }


        #endregion

    }
}
