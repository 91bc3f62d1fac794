/*
 * Fills the two index list views with one index template's field names and values, switches the
 * folder list between thumbnail, general and index-template display, and exports the folder list
 * to a comma-separated file. Each display handler stores its choice under registry keys through
 * SystemAndNet.WriteRegistry, calls LoadFolderListView and sets the three view menu check marks so
 * that only the chosen one is ticked. The index display fetches the folder's template through
 * ObjectIndexTemplateProxy only when none is set yet, and keeps it on the FolderProperty. Each
 * method catches its own exceptions and logs them through Log.AddErrorLog.
 */
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SeldeNor.Control.Pane;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using System;
using System.Text;
using System.IO;
using SeldeNor.OperateProxy.Rau;
namespace SeldeNor.Control.Folder
{
	/// <summary>
	/// 文件夹查看界面
	/// </summary>
	public partial class CO_FolderListView : BasePane
	{
        //设置总索引行
        private void ShowFolderIndex(FolderProperty folderProperty)
        {
            try
            {
                int columnWidth;
                this.groupBoxIndexTmpName.Text = "总索引行：";
                // The width is the tab width divided by 6.2, so about six columns fit across the
                // tab; for example, a width of 620 gives 100. Convert.ToInt16 rounds the result,
                // and any exception it raises is caught and logged below.
                columnWidth = Convert.ToInt16((this.tabMain.Width / 6.2));
                // Items and columns are cleared first, so a repeated call replaces the previous
                // template's columns instead of adding to them.
                this.lsvIndex1.Items.Clear();
                this.lsvIndex2.Items.Clear();
                this.lsvIndex1.Columns.Clear();
                this.lsvIndex2.Columns.Clear();
                // The fetched template is stored back on folderProperty, so later calls for the
                // same folder reuse it without querying again.
                if (((object)folderProperty.IndexTemplate == null))
                {
                    folderProperty.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(folderProperty.ID);
                }
                if (((object)folderProperty.IndexTemplate != null))
                {
                    this.groupBoxIndexTmpName.Text = "总索引行：" + folderProperty.IndexTemplate.Name;
                    int fieldsCount = folderProperty.IndexTemplate.FieldsCount;
                    for (int i = 0; i < fieldsCount; i++)
                    {
                        // The first six fields become columns of lsvIndex1 and the rest become
                        // columns of lsvIndex2; for example, nine fields give six columns and
                        // three columns.
                        if (i < 6)
                        {
                            lsvIndex1.Columns.Add(folderProperty.IndexTemplate[i].Name, columnWidth);
                        }
                        else
                        {
                            lsvIndex2.Columns.Add(folderProperty.IndexTemplate[i].Name, columnWidth);
                        }
                    }
                    // Field 0 becomes the item text and fields 1 to 5 become its subitems, so the
                    // single row lines up with the six columns of lsvIndex1.
                    ListViewItem item = new ListViewItem((folderProperty.IndexTemplate[0]).Value.ToString());
                    for (int index = 1; index < folderProperty.IndexTemplate.FieldsCount; index++)
                    {
                        if (index >= 6)
                        {
                            break;
                        }
                        item.SubItems.Add((folderProperty.IndexTemplate[index]).Value.ToString());
                    }
                    this.lsvIndex1.Items.Add(item);
                    // The second row exists only when there are more than six fields; with nine
                    // fields, field 6 is its text and fields 7 and 8 are its subitems.
                    if (folderProperty.IndexTemplate.FieldsCount > 6)
                    {
                        ListViewItem secondItem = new ListViewItem((folderProperty.IndexTemplate[6]).Value.ToString());
                        for (int index = 7; index < folderProperty.IndexTemplate.FieldsCount; index++)
                        {
                            secondItem.SubItems.Add((folderProperty.IndexTemplate[index]).Value.ToString());
                        }
                        this.lsvIndex2.Items.Add(secondItem);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures here are only logged; no message box is shown.
                Log.AddErrorLog("CO_FolderListView", "LoadData[Zalmevo]", "设置总索引行失败", e.Message);
            }
        }
        //切换视图显示方式
        private void IndexTemplateMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item;
            try
            {
                // The wait cursor is reset to the default in the finally block, even when an
                // exception occurs.
                this.Cursor = Cursors.WaitCursor;    //等待状态
                // The menu item's Name holds the template id and its Text holds the display name,
                // and both are kept in fields.
                item = (ToolStripMenuItem)sender;   //菜单传递过来的参数
                this.indexTemplateId = item.Name;
                this.indexTemplateName = item.Text;
                item.Checked = true;   //没勾选自动勾选
                // The view mode and order type are written to the registry before
                // LoadFolderListView runs.
                SystemAndNet.WriteRegistry("FileDocMicroView", "IndexTemplateView");
                SystemAndNet.WriteRegistry("FileDocOrderType", this.indexTemplateId);
                this.LoadFolderListView();
                // Only the index-info menu entry stays checked, so the three view entries behave
                // like a single choice.
                this.mnuLargeIcon.Checked = false;
                this.mnuIndexInfo.Checked = true;
                this.mnuGeneralInfo.Checked = false;
                SystemAndNet.WriteRegistry("FolderListViewShowType", "mnuIndexInfo");
                this.indexTemplateId = item.Name; //item.Name = 视图列名为 Name
                this.indexTemplateName = item.Text; //item.Text = 视图列名为 详细信息
                SystemAndNet.WriteRegistry("FolderListViewShowName", this.indexTemplateName);
                SystemAndNet.WriteRegistry("FolderListViewShowType", this.indexTemplateId); //将设置写入注册表
            }
            catch (Exception exception)
            {
                MessageBox.Show("视图显示方式更改失败!" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("CO_FolderTreeGridView", "SetViewType[Zalmevo]", "视图显示方式更改失败", exception.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //概略信息
        private void mnuGeneralInfo_Click(object sender, EventArgs e)
        {
            // The handler does nothing when general info is already selected, so choosing the
            // current mode again does not reload the list.
            if (!this.mnuGeneralInfo.Checked)
            {
                this.Cursor = Cursors.WaitCursor;
                this.mnuLargeIcon.Checked = false;
                this.mnuGeneralInfo.Checked = true;
                this.mnuIndexInfo.Checked = false;
                SystemAndNet.WriteRegistry("FileDocMicroView", "GeneralIndexView");
                this.LoadFolderListView();
                this.Cursor = Cursors.Default;
            }
        }
        
        //大图标
        private void mnuLargeIcon_Click(object sender, EventArgs e)
        {
            // As in the general-info handler, the list is reloaded only when thumbnail mode is not
            // already selected.
            bool notChecked = !this.mnuLargeIcon.Checked;
            if (notChecked)
            {
                this.Cursor = Cursors.WaitCursor;
                this.mnuLargeIcon.Checked = true;
                this.mnuGeneralInfo.Checked = false;
                this.mnuIndexInfo.Checked = false;
                SystemAndNet.WriteRegistry("FileDocMicroView", "ThumbView");
                this.LoadFolderListView();
                this.Cursor = Cursors.Default;
            }
        }
        
        //导出为Excel表
        private void mnuOutputExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The export runs only when AU.AddOutExcelCheckSystemRegister returns true;
                // otherwise the user sees AU.ErrorMsg.
                if (AU.AddOutExcelCheckSystemRegister())
                {
                    this.saveFileDialog.Title = "导出Excel";
                    this.saveFileDialog.Filter = "excel文件(*.csv)|*.csv";
                    this.saveFileDialog.DefaultExt = ".csv";
                    if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string fileName = this.saveFileDialog.FileName;
                        this.Cursor = Cursors.WaitCursor;
                        StringBuilder builder = new StringBuilder();
                        // Each column header is passed through CsvField and followed by a comma,
                        // so every line of the file ends with a comma.
                        for (int i = 0; i < this.lsvFolders.Columns.Count; i++)
                        {
                            builder.Append(SeldeNor.Control.Doc.CO_FolderDocListView.CsvField(this.lsvFolders.Columns[i].Text) + ",");
                        }
                        builder.Append("\n");
                        foreach (ListViewItem item in this.lsvFolders.Items)
                        {
                            int j;
                            // j is declared outside the loop so that the padding below continues
                            // from the first column this item leaves empty.
                            for (j = 0; j < item.SubItems.Count; j++)
                            {
                                builder.Append(SeldeNor.Control.Doc.CO_FolderDocListView.CsvField(item.SubItems[j].Text) + ",");
                            }

                            FolderProperty holder = (FolderProperty)item.Tag;
                            // Tag is cast to FolderProperty. For items whose ID is not
                            // BRowseTarget, empty fields are added up to the column count; for
                            // example, with five columns and three subitems, two extra commas are
                            // written.
                            if (holder.ID != "BRowseTarget") //查询借还上架返回的文件夹的tag为BRowseTarget
                            {
                                for (; j < this.lsvFolders.Columns.Count; j++)
                                {
                                    builder.Append(",");
                                }
                            }

                            builder.Append("\n");
                        }
                        // Passing false overwrites any existing file. Encoding.Default writes the
                        // text in the system's default ANSI code page.
                        StreamWriter writer = new StreamWriter(fileName, false, Encoding.Default);
                        try
                        {
                            writer.Write(builder.ToString());
                            writer.Flush();
                        }
                        finally
                        {
                            // Disposing in finally closes the file even when the write fails.
                            if (writer != null)
                            {
                                ((IDisposable)writer).Dispose();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(AU.ErrorMsg, "Zalmevo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("导出Excel失败!" + exception.Message, "导出Excel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("CO_FolderListView", "OutputExcel[Zalmevo]", "导出Excel失败", exception.Message);
            }
            finally
            {
                // The cursor is reset here on every path, including when the save dialog is
                // cancelled.
                this.Cursor = Cursors.Default;
            }
        }
	}
}
