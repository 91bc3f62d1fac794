/*
 * Export and removal actions for a document bag's list view. One action exports the selected
 * document in its original format to a chosen folder, and another exports every selected list item
 * to the desktop. Two more export an image document as JPG or PDF, and the last removes the
 * selected items from the bag. Each action first checks for a selection, then calls DocumentHelper
 * or DocumentBagProxy. It reads the outcome from ReturnMessage.ReturnResult and Message and
 * reports it in a message box. All of them use the class's SelectedDocument, lsvDocument and bag
 * members.
 */
using System;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Control.Pane;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;
namespace SeldeNor.Control.DocBag
{   
    public partial class CO_DocumentBagList2View : BasePane
    {        
        /// <summary>
        /// 输出文件,可以选择原格式输出
        /// </summary>
        public void OutputDocument()
        {
            // Without a selected document, no dialog opens and only a warning is shown.
            if (SelectedDocument != null)
            {
                FolderBrowserDialogHelper helper = new FolderBrowserDialogHelper();
                // Cancelling the folder dialog ends the method silently, with no export and no
                // message.
                if (helper.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen folder path, with "//" appended, is the target handed to
                    // DocumentHelper.
                    string str = helper.DirectoryPath + "//";
                    ReturnMessage msg = DocumentHelper.OutputDocument(SelectedDocument, str);
                    if (msg.ReturnResult)
                    {
                        MessageBox.Show("文件  "+SelectedDocument.Name+"  已经成功从文件包当中导出.", "操作成功", MessageBoxButtons.OK);
                    }
                    else
                    {
                        // The helper's own Message is appended after the fixed text, so the user
                        // sees the underlying reason.
                        MessageBox.Show("文件  " + SelectedDocument.Name + "  没能从文件包当中导出." + msg.Message, "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("首先请选择需要导出的文件.", "警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 输出文件到桌面
        /// </summary>
        public void OutputDocumentToDesktop()
        {
            // SelectedDocument only gates entry; the loop below exports every selected item, not
            // just that one document.
            if (SelectedDocument != null)
            {
                string str = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // No folder dialog and no success message here; only failed items produce a
                // message box, one per failure.
                foreach (ListViewItem item in lsvDocument.SelectedItems)
                {
                    DocumentProperty doc = (DocumentProperty)item.Tag;
                    doc.PathString = "file:///" + DocumentBagPro.Name + "/";
                    ReturnMessage msg = DocumentHelper.OutputDocument(doc, str);
                    if (!msg.ReturnResult)
                    {
                        MessageBox.Show("没能将  " + doc.Name + "  导出到桌面." + msg.Message, "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("首先请选中需要导出的文件.", "警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }          
        }

        /// <summary>
        /// 将选中文件输出成JPG格式
        /// </summary>
        public void OutputJPGDocument()
        {
            if (SelectedDocument != null)
            {
                // The wait cursor is set before the type check and restored after both branches. A
                // cancelled dialog or a non-image document still returns it to Default.
                this.Cursor = Cursors.WaitCursor;
                // Conversion is offered only for documents whose lower-cased type GeneralFunction
                // classifies as eImage.
                if (GeneralFunction.GetDocumentClass(SelectedDocument.DocumentType.ToLower()) == enmDocumentClass.eImage)
                {
                    FolderBrowserDialogHelper helper = new FolderBrowserDialogHelper();
                    if (helper.ShowDialog(this) == DialogResult.OK)
                    {
                        string filename = helper.DirectoryPath + "//";
                        ReturnMessage msg = DocumentHelper.OutputDocument_JPG(SelectedDocument, filename);
                        if (msg.ReturnResult)
                        {
                            MessageBox.Show("文件" + SelectedDocument.Name + "已经成功从文件包中输出.", "提示", MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageBox.Show("文件" + SelectedDocument.Name + "不能从文件包中输出." + msg.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // Non-image documents are refused here, before any folder is requested.
                    MessageBox.Show("只有图像文件才能被输出.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageBox.Show("请选择需要输出的文件.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 将选中的文件输出为PDF格式
        /// </summary>
        public void OutputPDFDocument()
        {
            // This follows the JPG export, but the wait cursor is shown only after the user
            // confirms a folder.
            if (SelectedDocument != null)
            {            
                bool bolFile = GeneralFunction.GetDocumentClass(SelectedDocument.DocumentType.ToLower()) == enmDocumentClass.eImage;
                if (bolFile)
                {
                    FolderBrowserDialogHelper helper = new FolderBrowserDialogHelper();
                    if (helper.ShowDialog(this)==DialogResult.OK)
                    {
                        // If OutputDocument_PDF throws, the Default cursor below is never
                        // restored.
                        this.Cursor = Cursors.WaitCursor;
                        string filename = helper.DirectoryPath + "//";
                        ReturnMessage msg = DocumentHelper.OutputDocument_PDF(SelectedDocument, filename);
                        if (msg.ReturnResult)
                        {
                            MessageBox.Show("文件" + SelectedDocument.Name + "已经成功从文件包中输出.", "提示", MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageBox.Show("文件" + SelectedDocument.Name + "不能从文件包中输出." + msg.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    MessageBox.Show("只有图像文件才能被输出.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("请选择需要要输出的文件","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// 移出选中文件
        /// </summary>
        public void RemoveSelectedDocument()
        {
            // This acts on every selected list item, not on SelectedDocument.
            if (lsvDocument.SelectedItems.Count > 0)
            {
                // The confirmation shows the selected-item count and documentBag's name; anything
                // but Yes cancels all removals.
                if (MessageBox.Show("确定将选中的 " + lsvDocument.SelectedItems.Count + " 个文件从文件包" + documentBag.Name + "当中移除吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (ListViewItem items in lsvDocument.SelectedItems)
                    {
                        // The item is taken off the list before the proxy call. A failed removal
                        // therefore still disappears from the view, and only an error box reports
                        // it.
                        lsvDocument.Items.Remove(lsvDocument.SelectedItems[0]);
                        DocumentProperty doc = (DocumentProperty)items.Tag;                                                
                        // Removal from the bag goes through DocumentBagProxy with the document
                        // from the item's Tag.
                        ReturnMessage msg = DocumentBagProxy.RemoveDocument(doc, documentBag);
                        if (msg.ReturnResult)
                        {
                            doc.PathString = "file:////" + this.DocumentBagPro.Name + "/";
                        }
                        else
                        {
                            // A failure shows only the proxy's message and does not stop the loop,
                            // so the remaining items are still processed.
                            MessageBox.Show(msg.Message, "删除失败");
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择需要从文件包当中移除的文件.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }        
    }
}
