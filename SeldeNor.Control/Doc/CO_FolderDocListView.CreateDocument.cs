/*
 * Creates a new document from a template file chosen by a menu item and adds it to the list, and
 * opens a schedule dialog for the selected document. CreateDocument asks for a name, builds a
 * DocumentProperty under parentFolder and takes its size, creation date and type from the
 * template. It then hands the document to FolderDocumentProxy and, on success, adds it to the list
 * and raises afterAdd. Both methods show a wait cursor, log and report exceptions, and reset the
 * cursor in finally.
 */
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using ZALRAREX.Imaging;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SeldeNor.Control.MyDesktop;
using Telerik.WinControls.Themes;
using Telerik.WinControls.Enumerations;


namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 文件夹文档列表
    /// </summary>
    public partial class CO_FolderDocListView : SeldeNor.Control.Pane.BasePane
    {
        /// <summary>
        /// 添加文档
        /// </summary>
        /// <param name="sender"></param>
        public void CreateDocument(ToolStripMenuItem sender)
        {
            FRM_InputName frm = null;
            try
            {
                //输入名称
                frm = new FRM_InputName();
                // This title is kept when the menu item's Name matches none of the cases below.
                frm.Text = "创建WORD文档";
                //获取菜单标识
                string _menuFlag = sender.Name;
                // The clicked item's Name sets the dialog title, so renaming a menu item silently
                // falls back to the default title.
                switch (_menuFlag)
                {
                    case "toolStripMenuItem_Add_Document":
                        frm.Text = "创建文件夹";
                        break;
                    case "toolStripMenuItem_Add_File":
                        frm.Text = "创建对象文档";
                        break;
                    case "toolStripMenuItem_Add_AutoDocument":
                        frm.Text = "创建自动文档";
                        break;
                }
                frm.NewLableText = "文档名称：";
                // The dialog is modal and owned by this control, and nothing is created unless it
                // reports IsSuccess.
                frm.ShowDialog(this);
                if (frm.IsSuccess)
                {
                    DocumentProperty _newDocument = new DocumentProperty();
                    _newDocument.Name = frm.NewName;
                    _newDocument.Title = _newDocument.Name;
                    // The new document sits in parentFolder, taking its path string and using its
                    // ID as the parent.
                    _newDocument.PathString = parentFolder.PathString;
                    _newDocument.ParentID = parentFolder.ID;
                    _newDocument.ModifyType = enmObjectModifyType.eAdd;
                    // An index template is attached only when the list shows index-template
                    // documents.
                    if (listViewMode == enmDocListView.eIndexTemplate)
                        _newDocument.IndexTemplate = IndexTemplateProxy.GetIndexTemplate(indexTemplateId);

                    // These checks run after the name has been entered, so a missing Tag or
                    // template file discards that name and returns, and finally still resets the
                    // cursor.
                    if (sender.Tag == null)
                    {
                        MessageBox.Show("未找到该类型文档的模板", "文档管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Tag holds a file name relative to the data folder, for example "a.docx"
                    // becomes FileDatasPath\a.docx.
                    string tempFile = Path.Combine(FileManager.FileDatasPath, sender.Tag.ToString());
                    if (!File.Exists(tempFile))
                    {
                        MessageBox.Show("模板文件不存在", "文档管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    this.Cursor = Cursors.WaitCursor;
                    var fresourceHandle = new FileInfo(tempFile);
                    // Size is the template's byte count as a string, and DocumentType is the
                    // extension including its dot, such as ".docx".
                    _newDocument.Size = fresourceHandle.Length.ToString();
                    _newDocument.CreateDate = fresourceHandle.CreationTime;//文件创建时间
                    _newDocument.DocumentType = Path.GetExtension(tempFile);
                    //获取标准的对象存储区
                    SeldeNor.Entity.ObjectStoreArea.ObjectStoreArea _CurrentObjectStoreArea = ObjectStoreAreaProxy.GetDefaultObjectStoreArea();
                    //创建多媒体文档
                    ReturnMessage _Message = FolderDocumentProxy.CreateNewDocument(tempFile, _newDocument, _CurrentObjectStoreArea, true);
                    bool _result = _Message.ReturnResult;
                    // The document is added to the list only after the proxy reports success.
                    if (_result)
                    {
                        AddDocumentToList(_newDocument);
                        // afterAdd may have no subscribers, so it is checked before it is invoked.
                        bool _hasEvent = afterAdd != null;
                        if (_hasEvent)
                        {
                            afterAdd();
                        }
                    }
                    else
                    {
                        // On failure the proxy's message is shown with this control's Text as the
                        // caption.
                        MessageBox.Show(_Message.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception error)
            {
                // Exceptions are logged with their message only and then shown to the user.
                Log.AddErrorLog("CreateDocument", "CO_FolderDocListView.cs", "FileDocListView.CreateDocument", error.Message);
                MessageBox.Show("创建文档失败原因：" + error.Message, "文档管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on every path out of the try block, including the early returns.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 创建日程
        /// </summary>
        public void CreateDocumentDatePlan()
        {
            FRM_ScheduleDocument frm = null;
            try
            {
                // The wait cursor is set before the selection check, and finally restores it if
                // that check returns early.
                this.Cursor = Cursors.WaitCursor;
                // A schedule needs a selected document, otherwise an information message is shown
                // and nothing opens.
                if (this.SelectedDocument == null)
                {
                    MessageBox.Show("请选择当前要创建日报任务的文档,如果选中多个文档任务时，默认以第一个文档名称为主任务名称", "文档和任务管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                frm = new FRM_ScheduleDocument();
                frm.Document = this.SelectedDocument;
                // The dialog has no owner and is disposed once it closes.
                frm.ShowDialog();
                frm.Dispose();
                frm = null;
            }
            catch (Exception error)
            {
                Log.AddErrorLog("CreateDocumentDatePlan", "CO_FolderDocListView.cs", "CO_FolderDocListView.CreateDocumentDatePlan", error.Message);
                MessageBox.Show("创建日程失败原因：" + error.Message, "文档和任务管理", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
