/*
 * Static helpers run folder operations from the WinForms client. They show a form, dialog or
 * confirmation box where one is needed, call the folder and document proxies, and report failures
 * in message boxes. The operation methods catch exceptions themselves, log them with the method
 * name and show the message, rather than passing them on. Add and modify return the edited
 * FolderProperty from the property form, or null. Delete and move return a proxy ReturnResult.
 * Copy and output walk the folder tree recursively, reloading each folder by ID to reach its
 * subfolders. The sort readers turn registry strings into enmFolderSort values.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SeldeNor.Control
{
    public class FolderHelper
    {
        public const string DocuemntFolderTypeViewName = "存放文件";
        public const string FolderTypeViewName = "存放目录"; 

        /// <summary>
        /// 文件夹列表中代表上级（合并显示）的那一项的 ID
        /// </summary>
        public const string UnionFolderID = "0";

        /// <summary>
        /// Opens the property form in eNew mode with both flags true. The form's FolderProperty is
        /// returned only when OperateSuccess and HasModify are both true. Closing without a change,
        /// a failed operation or an exception all give null. The form is disposed in finally
        /// whether or not ShowDialog throws.
        /// </summary>
        public static SeldeNor.Entity.FolderAndDocument.FolderProperty AddSubFolder(SeldeNor.Entity.FolderAndDocument.FolderProperty folderProperty)
        {
            SeldeNor.Entity.FolderAndDocument.FolderProperty newFolderProperty = null;
            SeldeNor.Control.Folder.FRM_FolderProperty FRM_FolderProperty = null;
            try
            {
                FRM_FolderProperty = new SeldeNor.Control.Folder.FRM_FolderProperty(folderProperty, SeldeNor.Control.eShowElementCommonProperty.eNew, true, true);
                FRM_FolderProperty.ShowDialog();
                if (FRM_FolderProperty.OperateSuccess == true)
                {
                    if (FRM_FolderProperty.HasModify == true)
                    {
                        newFolderProperty = FRM_FolderProperty.FolderProperty;
                    }
                }
            }
            catch (System.Exception er)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.Control", "FolderHelper", "AddSubFolder", er.Message);
                System.Windows.Forms.MessageBox.Show("操作出错:" + er.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The variable is still null if the form's constructor throws, so the check keeps
                // finally from failing on top of the logged error.
                if(FRM_FolderProperty != null)
                {
                    FRM_FolderProperty.Dispose();
                }
            }

            return newFolderProperty;
        }

        /// <summary>
        /// Follows the same pattern as AddSubFolder, but opens the form in eView mode and passes
        /// ViewOnly and ModifyOnly through to it. A null result means the dialog closed without a
        /// successful, changed folder.
        /// </summary>
        public static SeldeNor.Entity.FolderAndDocument.FolderProperty ModifyFolderProperty(SeldeNor.Entity.FolderAndDocument.FolderProperty folderProperty, bool ViewOnly, bool ModifyOnly)
        {
            SeldeNor.Entity.FolderAndDocument.FolderProperty newFolderProperty = null;
            SeldeNor.Control.Folder.FRM_FolderProperty FRM_FolderProperty = null;
            try
            {
                FRM_FolderProperty = new SeldeNor.Control.Folder.FRM_FolderProperty(folderProperty, SeldeNor.Control.eShowElementCommonProperty.eView, ViewOnly, ModifyOnly);
                FRM_FolderProperty.ShowDialog();
                if(FRM_FolderProperty.OperateSuccess == true)
                {
                    if(FRM_FolderProperty.HasModify == true)
                    {
                        newFolderProperty = FRM_FolderProperty.FolderProperty;
                    }
                }
                FRM_FolderProperty.Dispose();
            }
            catch (System.Exception er)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.Control", "FolderHelper", "ModifyFolderProperty", er.Message);
                MessageBox.Show("操作出错:" + er.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }

            return newFolderProperty;
        }

        /// <summary>
        /// When confirm is true, answering No skips every deletion. A Documents folder that still
        /// holds documents needs a second Yes before DeleteAllDocument runs. A No there, or a
        /// failed bulk delete, returns false and leaves the folder itself untouched. Otherwise the
        /// folder is removed through DeleteFolder, and that call's ReturnResult becomes the result.
        /// </summary>
        public static bool DeleteSubFolder(SeldeNor.Entity.FolderAndDocument.FolderProperty folderProperty, bool confirm)
        {
            bool bResult = false;
            bool DeleteCancel = false;
            bool IsDocuemntFolder = false, Exist = false;
            // It is created up front so the ReturnResult read at the end has an object to read,
            // even if an exception happens before any proxy call replaces it.
            SeldeNor.OperateProxy.ReturnMessage returnMessage = new SeldeNor.OperateProxy.ReturnMessage();
            SeldeNor.Entity.FolderAndDocument.FolderDocumentProperty folderDocumentProperty;

            try
            {
                if (confirm == true)
                {
                    DeleteCancel = (MessageBox.Show("确定删除目录<" + folderProperty.Name + ">吗？", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No);
                }
    
                if (DeleteCancel == false)
                {
                    // Only Documents-type folders hold documents, so only they are counted and
                    // emptied before the folder delete.
                    IsDocuemntFolder = folderProperty.ObjectType == SeldeNor.Entity.FolderAndDocument.enmObjectType.Documents;
                    if (IsDocuemntFolder)
                    {
                        folderDocumentProperty = OperateProxy.FolderAndDocument.FolderDocumentProxy.GetFolderDocument(folderProperty.ID);
                        // For example, a DocumentsCount of 3 shows a prompt naming 3 files, while
                        // 0 goes straight on to DeleteFolder.
                        Exist = folderDocumentProperty.DocumentsCount > 0;
                        if (Exist)
                        {
                            if (MessageBox.Show(folderDocumentProperty.Name + "中有文件" + folderDocumentProperty.DocumentsCount.ToString() + "个,确认一起删除吗？", "操作提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                returnMessage = OperateProxy.FolderAndDocument.FolderDocumentProxy.DeleteAllDocument(folderDocumentProperty);
                                if (!returnMessage.ReturnResult)
                                {
                                    MessageBox.Show(returnMessage.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
    
                    // At this point a Documents folder is either already empty or has just been
                    // emptied by DeleteAllDocument.
                    returnMessage = OperateProxy.FolderAndDocument.FolderProxy.DeleteFolder(folderProperty);
                    // Exist is reused here to hold whether the folder delete succeeded.
                    Exist = returnMessage.ReturnResult;
                    if (!Exist)
                    {
                        MessageBox.Show(returnMessage.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Exception er)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.Control", "FolderHelper", "DeleteSubFolder", er.Message);
                MessageBox.Show("操作出错:" + er.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            bResult = returnMessage.ReturnResult;
            return bResult;
        }

        /// <summary>
        /// The user picks a destination in dlgFolderView, opened in MoveFolder mode and seeded with
        /// the folder being moved, and the proxy moves the folder there. The result is false when
        /// no target was chosen; otherwise it is the proxy's ReturnResult, and the proxy message is
        /// shown on failure.
        /// </summary>
        public static bool MoveSubFolder(SeldeNor.Entity.FolderAndDocument.FolderProperty folderProperty)
        {
            bool bResult = false;
            bool Exist;
            SeldeNor.OperateProxy.ReturnMessage returnMessage = null;
            SeldeNor.Control.Folder.dlgFolderView dlgFolderView = null;

            try
            {
                dlgFolderView = new SeldeNor.Control.Folder.dlgFolderView("移到目录",SeldeNor.Control.Folder.FolderViewType.MoveFolder,folderProperty);
                dlgFolderView.ShowDialog();
                // A null SelectedFolder means the dialog closed without a target, so no proxy call
                // is made and the result stays false.
                Exist = (dlgFolderView.SelectedFolder != null);
                if (Exist)
                {
                    returnMessage = new SeldeNor.OperateProxy.ReturnMessage();
                    returnMessage = OperateProxy.FolderAndDocument.FolderProxy.MoveFolder(folderProperty, dlgFolderView.SelectedFolder);
                    Exist = returnMessage.ReturnResult;
                    if (!Exist)
                    {
                        MessageBox.Show(returnMessage.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    bResult = returnMessage.ReturnResult;
                }
            }
            catch (System.Exception er)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.Control", "FolderHelper", "MoveSubFolder", er.Message);
                MessageBox.Show("操作出错:" + er.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally 
            {
                dlgFolderView.Dispose();
            }

            return bResult;
        }

        /// <summary>
        /// Works like the other overload and also reports, through NewPath, the FullPath of the
        /// tree node chosen in the dialog. NewPath is set to an empty string before the try, so the
        /// out parameter is assigned even when an exception is caught.
        /// </summary>
        public static bool MoveSubFolder(SeldeNor.Entity.FolderAndDocument.FolderProperty folderProperty,out string NewPath)
        {
            bool bResult = false;
            bool Exist;
            SeldeNor.OperateProxy.ReturnMessage returnMessage = null;
            SeldeNor.Control.Folder.dlgFolderView dlgFolderView = null;
            NewPath = "";
            try
            {
                dlgFolderView = new SeldeNor.Control.Folder.dlgFolderView("移到目录", SeldeNor.Control.Folder.FolderViewType.MoveFolder, folderProperty);
                dlgFolderView.ShowDialog();
                // NewPath is read from the node before SelectedFolder is checked, so it is filled
                // whether or not a move follows.
                NewPath = dlgFolderView.SelectedFolderNode.FullPath;
                Exist = (dlgFolderView.SelectedFolder != null);
                if (Exist)
                {
                    returnMessage = new SeldeNor.OperateProxy.ReturnMessage();
                    returnMessage = OperateProxy.FolderAndDocument.FolderProxy.MoveFolder(folderProperty, dlgFolderView.SelectedFolder);
                    Exist = returnMessage.ReturnResult;
                    if (!Exist)
                    {
                        MessageBox.Show(returnMessage.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    bResult = returnMessage.ReturnResult;
                }
            }
            catch (System.Exception er)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.Control", "FolderHelper", "MoveSubFolder", er.Message);
                MessageBox.Show("操作出错:" + er.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally 
            {
                dlgFolderView.Dispose();
            }

            return bResult;
        }

        /// <summary>
        /// Copies sourceFolderProperty as a new folder under targetFolderProperty. If the source is
        /// a Documents folder, its documents are copied next, and then each subfolder is copied
        /// recursively with the new copy as its target. PathString values are rebuilt at each level
        /// by appending a backslash and the name to the parent's path. The first failed folder or
        /// document copy shows its message and returns false.
        /// </summary>
        public static bool CopySubFolderAndFile(SeldeNor.Entity.FolderAndDocument.FolderProperty sourceFolderProperty, SeldeNor.Entity.FolderAndDocument.FolderProperty targetFolderProperty)
        {
            bool bResult = false;
            SeldeNor.OperateProxy.ReturnMessage returnMessage = new SeldeNor.OperateProxy.ReturnMessage();
            try
            {
               
                SeldeNor.Entity.FolderAndDocument.FolderDocumentProperty filesProperty;
                SeldeNor.Entity.FolderAndDocument.FolderDocumentProperty destFilesProperty;
          
                //得到原目录路径
                string oldPath = sourceFolderProperty.PathString;

                //重新读取目录并恢复原路径
                sourceFolderProperty = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.GetFolderProperty(sourceFolderProperty.ID);
                if (sourceFolderProperty != null)
                {
                    sourceFolderProperty.PathString = oldPath;
                }

                // The subfolder count comes from the freshly reloaded folder, so the recursion at
                // the end walks the folder's current children.
                bool bHasSubFolder = sourceFolderProperty != null && sourceFolderProperty.SubFoldersCount > 0;
                SeldeNor.Entity.FolderAndDocument.FolderProperty destFolderProperty;
                // On success ReturnObject holds the newly created folder, which is read below both
                // as destFolderProperty and as the base for destFilesProperty.
                returnMessage = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.CopyFolder(sourceFolderProperty,targetFolderProperty);
                 if (returnMessage.ReturnResult  == false)
                 {
                      MessageBox.Show(returnMessage.Message, "操作提示",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                      return bResult;
                 }
                else
                {
                     destFolderProperty = (SeldeNor.Entity.FolderAndDocument.FolderProperty)returnMessage.ReturnObject;
                     // For example, a target PathString of D:\Root and a copy named Plans give
                     // D:\Root\Plans, which the recursive calls then extend for each child.
                     destFolderProperty.PathString = targetFolderProperty.PathString + @"\" + destFolderProperty.Name;
                }
                //复制目录下文件
                if (sourceFolderProperty.ObjectType == SeldeNor.Entity.FolderAndDocument.enmObjectType.Documents)
                {
                    filesProperty = SeldeNor.OperateProxy.FolderAndDocument.FolderDocumentProxy.GetFolderDocument(sourceFolderProperty.ID);
                    filesProperty.PathString = sourceFolderProperty.PathString + @"\" + filesProperty.Name;
                    // This wraps the new folder as a FolderDocumentProperty so it can serve as the
                    // document target. Both it and filesProperty are cast back to FolderProperty
                    // in the CopyDocument call.
                    destFilesProperty = new SeldeNor.Entity.FolderAndDocument.FolderDocumentProperty((SeldeNor.Entity.FolderAndDocument.FolderProperty)returnMessage.ReturnObject);
                    if (destFilesProperty != null)
                    {
                        destFilesProperty.PathString = targetFolderProperty.PathString + @"\" + destFilesProperty.Name;
                    }
                    // Documents are copied one at a time by index. The first failure shows its
                    // message and returns false; documents already copied stay in the new folder.
                    for (int i = 0; i < filesProperty.DocumentsCount; i++)
                    {
                        returnMessage = SeldeNor.OperateProxy.FolderAndDocument.FolderDocumentProxy.CopyDocument((SeldeNor.Entity.FolderAndDocument.FolderProperty)filesProperty, filesProperty[i], (SeldeNor.Entity.FolderAndDocument.FolderProperty)destFilesProperty);
                        if (!returnMessage.ReturnResult)
                        {
                            System.Windows.Forms.MessageBox.Show(returnMessage.Message, "操作提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return bResult;
                        }
                    }
                }

                // Execution only reaches here when CopyFolder and every CopyDocument succeeded.
                // The last of those results is therefore successful.
                if (returnMessage.ReturnResult)
                {
                    bResult = true;
                }

                if (bHasSubFolder)
                {
                      // Each child is read by index from the reloaded source and copied under
                      // destFolderProperty. Its PathString was set above, so the child paths build
                      // on it.
                      for(int ti=0;ti< sourceFolderProperty.SubFoldersCount;ti++)
                      {
                          bResult = CopySubFolderAndFile(sourceFolderProperty[ti], destFolderProperty);
                      }
                }
            
            }
            catch (System.Exception er)
            {
                SeldeNor.Utility.Log.AddErrorLog("SeldeNor.Control", "FolderHelper", "CopySubFolderAndFile", er.Message);
                MessageBox.Show("操作出错:" + er.Message, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bResult;
        }

        /// <summary>
        /// Writes a folder tree to disk. It creates a directory named after the folder under
        /// OutputPath and exports each document of a Documents folder into it, with an index text
        /// file beside it. It then recurses into the subfolders, using the new directory as their
        /// OutputPath. An exception is logged and shown by the call in which it occurs, so a
        /// failing subfolder ends only its own branch and the parent loop goes on.
        /// </summary>
        public static void OutputFolder(SeldeNor.Entity.FolderAndDocument.FolderProperty folderProperty, string OutputPath)
        {
           string outPutString;
           SeldeNor.Entity.FolderAndDocument.FolderDocumentProperty filesProperty;
           string sourcePath, destPath;
           string indexString;
           int iCount, jCount;
           SeldeNor.Entity.FolderAndDocument.DocumentProperty documentProperty;
           bool bElectronicDocument;
           SeldeNor.OperateProxy.ReturnMessage result;

           try
           {
              SeldeNor.Entity.FolderAndDocument.FolderProperty folderPropertyList;
               //生成目录
              outPutString = System.IO.Path.Combine(OutputPath, folderProperty.Name);
              // CreateDirectory succeeds when the directory already exists, so exporting twice
              // into the same OutputPath reuses the existing directory.
              System.IO.Directory.CreateDirectory(outPutString);

              if (folderProperty.ObjectType == SeldeNor.Entity.FolderAndDocument.enmObjectType.Documents)
                {
                   filesProperty = SeldeNor.OperateProxy.FolderAndDocument.FolderDocumentProxy.GetFolderDocument(folderProperty.ID);
                   for (int i = 0; i < filesProperty.DocumentsCount; i++)
                   {
                      result = new SeldeNor.OperateProxy.ReturnMessage();
                      documentProperty = filesProperty[i];
                       // Only documents whose DocumentType is exactly ".file" are copied as stored
                       // files; every other type is exported through
                       // DocumentHelper.OutputScanDocument.
                       bElectronicDocument = documentProperty.DocumentType != ".file";
                       if (bElectronicDocument)
                       {
                            result = SeldeNor.Control.DocumentHelper.OutputScanDocument(documentProperty, outPutString, false);
                       }
                       else
                       {
                            // The source path is the store root path joined directly to the stored
                            // document name, with no separator added. The destination is named
                            // after the document's Name with its DocumentType as the extension,
                            // for example Report plus .pdf gives Report.pdf.
                            sourcePath = SeldeNor.OperateProxy.FileManager.GetDocumentStoreRootPath(filesProperty[i]) + SeldeNor.OperateProxy.FileManager.GetDocumentName(filesProperty[i]);
                            destPath = System.IO.Path.Combine(outPutString, filesProperty[i].Name + filesProperty[i].DocumentType);
                            result = SeldeNor.OperateProxy.FileManager.CopyFile(sourcePath, destPath);
                       }

                       // The index file is written only after the document itself was exported
                       // successfully, and only if the document has an index template.
                       if (result.ReturnResult)
                       {
                            //输出索引
                            documentProperty.IndexTemplate = SeldeNor.OperateProxy.Template.ObjectIndexTemplateProxy.GetObjectIndexTemplate(documentProperty.ID);
                            if (documentProperty.IndexTemplate != null)
                            {
                                indexString = "";
                                iCount = documentProperty.IndexTemplate.FieldsCount;
                                for (jCount = 0; jCount < iCount; jCount++)
                                {
                                    indexString = indexString + "," + documentProperty.IndexTemplate[jCount].Value.ToString();
                                }
                                // The field values are joined with a leading comma each and the
                                // template name is put in front. For example, a template named T
                                // with values 1 and x gives T,1,x.
                                indexString = documentProperty.IndexTemplate.Name + indexString;
                                // The writer opens in append mode, so a repeated export into the
                                // same directory adds another line to an existing FullName.txt
                                // instead of replacing it.
                                using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(System.IO.Path.Combine(outPutString, filesProperty[i].FullName + ".txt"), true))
                                {
                                    streamWriter.WriteLine(indexString);
                                    streamWriter.Flush();
                                    streamWriter.Close();
                                }
                            }
                       }
                       else
                       {
                            System.Windows.Forms.MessageBox.Show("目录:" + folderProperty.Name + "不能输出,原因是非文件目录", "操作提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                       }
                   }
                }
               //复制子目录

              folderPropertyList = SeldeNor.OperateProxy.FolderAndDocument.FolderProxy.GetFolderProperty(folderProperty.ID);
              // The folder is reloaded by ID to get its subfolder list, and each child is exported
              // into the directory just created for this folder.
              for (int i = 0; i < folderPropertyList.SubFoldersCount; i++)
              {
                  OutputFolder(folderPropertyList[i], outPutString);
              }
           }
           catch (System.Exception er)
           {
               SeldeNor.Utility.Log.AddErrorLog("SeldeNor.Control", "FolderHelper", "OutputFolder", er.Message);
              System.Windows.Forms.MessageBox.Show("输出文件出错:"+ er.Message, "操作提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
           }
        }

        /// <summary>
        /// Reads the folder sort choice from the FolderSortType registry item.
        /// </summary>
        public static SeldeNor.Entity.FolderAndDocument.enmFolderSort GetFolderSortType()
        {
            return GetSortType(SeldeNor.Entity.RegisterItem.FolderSortType);
        }

        /// <summary>
        /// Reads the document sort choice from the DocSortType registry item, using the same
        /// mapping as the folder sort.
        /// </summary>
        public static SeldeNor.Entity.FolderAndDocument.enmFolderSort GetDocSortType()
        {
            return GetSortType(SeldeNor.Entity.RegisterItem.DocSortType);
        }

        /// <summary>
        /// 注册表中排序菜单写入的取值（CreateDate、DoczZhiNeng、空）对应的排序方式，默认按名称
        /// </summary>
        private static SeldeNor.Entity.FolderAndDocument.enmFolderSort GetSortType(string registryItem)
        {
            string enumString = SeldeNor.Utility.SystemAndNet.ReadRegistry(registryItem);
            SeldeNor.Entity.FolderAndDocument.enmFolderSort sortType = SeldeNor.Entity.FolderAndDocument.enmFolderSort.ByName;
            if (enumString == "CreateDate")
            {
                sortType = SeldeNor.Entity.FolderAndDocument.enmFolderSort.eCreateDate;
            }
            else if (enumString == "DoczZhiNeng")
            {
                sortType = SeldeNor.Entity.FolderAndDocument.enmFolderSort.eFolderNameZhiNeng;
            }
            else if (string.IsNullOrEmpty(enumString))
            {
                sortType = SeldeNor.Entity.FolderAndDocument.enmFolderSort.eNone;
            }
            return sortType;
        }
    }

}
