/*
 * Lets the user choose which fields of an index template appear in a search view, and in what
 * order. The constructor loads the index template and fills the list with either the stored search
 * view fields or, when none are stored, every template field checked and numbered from 1. The move
 * buttons swap the selected row with its neighbour while the order numbers stay with the row
 * positions, and selection changes decide which move buttons are enabled. Saving turns the rows,
 * in their displayed order, into a new SearchViewIndexTemplate. It updates the stored template if
 * one was found at load and creates one otherwise, and the result is exposed through
 * SettedSvIdxTemplate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using SeldeNor.Utility;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Control.Pane;

namespace SeldeNor.Control.Search
{
    /// <summary>
    /// 索引检索视图字段设置窗体
    /// </summary>
    public class FRM_IndexFieldsSvSetting : RadForm
    {
        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="indexTmpId">索引模板标识</param>
        public FRM_IndexFieldsSvSetting(string indexTmpId)
        {
            // Must run before the loading code below, because lsvSvFields only exists once
            // InitializeComponent has created it.
            InitializeComponent();

            try
            {
                // The finally block restores the default cursor on every path, including a failed
                // load.
                this.Cursor = Cursors.WaitCursor;

                //1) 获取索引模板
                indexTemplate = IndexTemplateProxy.GetIndexTemplate(indexTmpId);

                // With no index template, a warning is shown and the move and save buttons are
                // disabled, so only cancel remains usable.
                if (indexTemplate != null)
                {
                    this.Text = "设置“" + indexTemplate.Name + "”视图";

                    //2) 获取检索视图模板
                    SearchViewIndexTemplate svTemplate = SearchViewTemplateProxy.GetSvTemplateInfo(indexTmpId);

                    if (svTemplate != null)
                    {
                        // Remembered so that btnSave_Click updates the existing search view
                        // template instead of creating a new one.
                        svTemplateExists = true;
                        //3) 获取模板中设置的字段信息视图
                        for (int i = 0; i < svTemplate.AllSearchViewField.Count; i++)
                        {
                            SearchViewField svf = svTemplate.AllSearchViewField[i];
                            // Subitem 0 holds the field name and subitem 1 the display order text;
                            // btnSave_Click reads them back by these positions. Rows follow the
                            // stored list order, not FieldViewIndex.
                            ListViewItem item = lsvSvFields.Items.Add(svf.FieldName);
                            item.SubItems.Add(svf.FieldViewIndex.ToString());

                            if (svf.IsView)
                            {
                                item.Checked = true;
                                item.ForeColor = Color.HotPink;
                            }
                            else
                            {
                                item.Checked = false;
                                item.ForeColor = Color.Black;
                            }
                        }
                    }
                    else
                    {
                        // No stored view yet, so each field is shown checked, with its 1-based
                        // position as its order, e.g. the third field gets "3".
                        for (int i = 0; i < indexTemplate.AllFields.Length; i++)
                        {
                            Fields f = indexTemplate.AllFields[i];
                            ListViewItem item = lsvSvFields.Items.Add(f.Name);
                            item.Checked = true;
                            item.SubItems.Add((i + 1).ToString());
                            item.ForeColor = Color.HotPink;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("此文件管理模块尚未设置索引模板!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    btnForward.Enabled = false;
                    btnBack.Enabled = false;
                    btnSave.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // After a failure the form still opens, with whatever rows were added before the
                // exception.
                Log.AddErrorLog("视图模板", "FRM_IndexFieldsSvSetting(indexTmpId)", "构造方法", ex.Message);
                MessageBox.Show("操作发生异常：" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.SettedSvIdxTemplate
        /// <summary>
        /// 获取设置的检索视图索引模板
        /// </summary>
        public SearchViewIndexTemplate SettedSvIdxTemplate
        {
            // Null until a save succeeds, and reset to null when a save throws, so the caller can
            // tell whether a saved template exists.
            get { return svIndexTemplate; }
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.OnButtonBackClick(Object sender, EventArgs e)
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Needs exactly one selected row (MultiSelect is off). With no selection, or on
                // the last row where index + 1 does not exist, the exception is caught below and
                // logged.
                Int32 selectedItemIndex = lsvSvFields.SelectedItems[0].Index;
                // Clones are assigned back through the Items indexer instead of the original
                // items, which still belong to the list.
                ListViewItem thisItem = (ListViewItem)lsvSvFields.SelectedItems[0].Clone();
                ListViewItem backItem = (ListViewItem)lsvSvFields.Items[selectedItemIndex + 1].Clone();
                // Only names and check states move; the order numbers stay in place. E.g. swapping
                // rows "2" and "3" leaves row 2 showing "2" with the field that was below it.
                thisItem.SubItems[1].Text = backItem.SubItems[1].Text;
                // Reads the original selected item, because thisItem's order text has already been
                // overwritten.
                backItem.SubItems[1].Text = lsvSvFields.SelectedItems[0].SubItems[1].Text;

                lsvSvFields.Focus();

                lsvSvFields.Items[selectedItemIndex] = backItem;
                lsvSvFields.Items[selectedItemIndex + 1] = thisItem;
                // Reselecting the moved row keeps the selection on the same field and raises
                // ItemSelectionChanged, which re-evaluates the move buttons.
                lsvSvFields.Items[selectedItemIndex + 1].Selected = true;
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("视图模版", "IndexFieldsSvSetting", "OnButtonBackClick()", ex.Message);
                MessageBox.Show("操作发生异常：" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.OnButtonCancelClick(Object sender, EventArgs e)
        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.OnButtonForwardClick(Object sender, EventArgs e)
        private void btnForward_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of btnBack_Click towards the top. On the first row, index - 1 is -1 and
                // the exception is caught below.
                Int32 selectedItemIndex = lsvSvFields.SelectedItems[0].Index;
                ListViewItem thisItem = (ListViewItem)lsvSvFields.SelectedItems[0].Clone();
                ListViewItem forwardItem = (ListViewItem)lsvSvFields.Items[selectedItemIndex - 1].Clone();
                thisItem.SubItems[1].Text = forwardItem.SubItems[1].Text;
                forwardItem.SubItems[1].Text = lsvSvFields.SelectedItems[0].SubItems[1].Text;

                lsvSvFields.Focus();

                lsvSvFields.Items[selectedItemIndex] = forwardItem;
                lsvSvFields.Items[selectedItemIndex - 1] = thisItem;
                lsvSvFields.Items[selectedItemIndex - 1].Selected = true;
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("视图模版", "IndexFieldsSvSetting", "OnButtonForwardClick()", ex.Message);
                MessageBox.Show("操作发生异常：" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.OnButtonSaveClick(Object sender, EventArgs e)
        /// <summary>
        /// 保存字段配置信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //将字段状态转换生成检索视图字段信息
                if (indexTemplate != null)
                {
                    // A fresh template is built on each save from the rows in their current
                    // displayed order, carrying the index template's ID.
                    svIndexTemplate = new SearchViewIndexTemplate(indexTemplate.ID);

                    foreach (ListViewItem item in lsvSvFields.Items)
                    {
                        SearchViewField svf = new SearchViewField();
                        svf.FieldName = item.SubItems[0].Text;
                        // The order text is parsed as a 16-bit integer; a value that fails to
                        // parse or exceed Int16 range throws, and svIndexTemplate is reset to
                        // null.
                        svf.FieldViewIndex = Convert.ToInt16(item.SubItems[1].Text);
                        svf.IsView = item.Checked;
                        svIndexTemplate.AddSearchViewField(svf);
                    }

                    //存储检索视图字段信息
                    if (svTemplateExists)
                    {
                        // Chosen when a stored search view template was found when the form was
                        // loaded.
                        SearchViewTemplateProxy.UpdateSvTemplate(svIndexTemplate);
                    }
                    else
                    {
                        SearchViewTemplateProxy.CreateSvTemplate(svIndexTemplate);
                    }
                }

                // Also shown when indexTemplate is null, in which case nothing is built or stored.
                MessageBox.Show("保存成功");
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("视图模版", "FRM_IndexFieldsSvSetting", "OnButtonSaveClick()", ex.Message);
                MessageBox.Show("操作发生异常：" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clears any partially built template so SettedSvIdxTemplate reports no result
                // after a failed save.
                svIndexTemplate = null;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.OnListViewFieldsItemChecked(Object sender, ItemCheckedEventArgs e)
        private void lsvSvFields_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Uses the same colour rule as the constructor: checked rows (shown in the view) are
            // HotPink, unchecked rows are black.
            if (e.Item.Checked)
            {
                e.Item.ForeColor = Color.HotPink;
            }
            else
            {
                e.Item.ForeColor = Color.Black;
            }
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.OnListViewFieldsItemSelectionChanged(Object sender, ListViewItemSelectionChangedEventArgs e)
        private void lsvSvFields_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Also raised when an item is deselected, with e.ItemIndex pointing at that item.
            bool haveItems = lsvSvFields.Items.Count > 0;
            bool isLast = e.ItemIndex == lsvSvFields.Items.Count - 1;

            if (haveItems)
            {
                btnForward.Enabled = true;
                btnBack.Enabled = true;

                // In a five-row list, index 0 disables forward only, index 4 disables back only,
                // and indexes 1 to 3 enable both.
                if (e.ItemIndex == 0)
                {
                    btnForward.Enabled = false;
                }
                else
                {
                    if (isLast)
                    {
                        btnForward.Enabled = true;
                        btnBack.Enabled = false;
                    }
                    else
                    {
                        btnBack.Enabled = true;
                    }
                }
            }
        }
        #endregion


        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.Dispose(DisposeBasis)
        /// <summary>
        /// 清理 FRM_IndexFieldsSvSetting 所在类使用过的所有资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; the base class always
            // gets the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting.InitializeComponent()
        /// <summary>
        /// 初始化窗体对象
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvSvFields = new System.Windows.Forms.ListView();
            this.colFieldName = new System.Windows.Forms.ColumnHeader();
            this.colViewIndex = new System.Windows.Forms.ColumnHeader();
            this.paneCaption1 = new SeldeNor.Control.Pane.PaneCaption();
            this.btnBack = new Telerik.WinControls.UI.RadButton();
            this.btnForward = new Telerik.WinControls.UI.RadButton();
            this.btnCancle = new Telerik.WinControls.UI.RadButton();
            this.btnSave = new Telerik.WinControls.UI.RadButton();

            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnForward)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lsvSvFields
            // 
            this.lsvSvFields.CheckBoxes = true;
            this.lsvSvFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFieldName,
            this.colViewIndex});
            this.lsvSvFields.HideSelection = false;
            this.lsvSvFields.Location = new System.Drawing.Point(5, 25);
            this.lsvSvFields.MultiSelect = false;
            this.lsvSvFields.Name = "lsvSvFields";
            this.lsvSvFields.Size = new System.Drawing.Size(272, 309);
            this.lsvSvFields.TabIndex = 33;
            this.lsvSvFields.UseCompatibleStateImageBehavior = false;
            this.lsvSvFields.View = System.Windows.Forms.View.Details;
            this.lsvSvFields.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvSvFields_ItemChecked);
            this.lsvSvFields.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lsvSvFields_ItemSelectionChanged);
            // 
            // colFieldName
            // 
            this.colFieldName.Text = "字段名称";
            this.colFieldName.Width = 139;
            // 
            // colViewIndex
            // 
            this.colViewIndex.Text = "显示次序";
            this.colViewIndex.Width = 121;
            // 
            // paneCaption1
            // 
            this.paneCaption1.ActiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(219)))), ((int)(((byte)(97)))));
            this.paneCaption1.ActiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(219)))), ((int)(((byte)(97)))));
            this.paneCaption1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.paneCaption1.InactiveGradientHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(200)))), ((int)(((byte)(111)))));
            this.paneCaption1.InactiveGradientLowColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(200)))), ((int)(((byte)(111)))));
            this.paneCaption1.Location = new System.Drawing.Point(5, 5);
            this.paneCaption1.Name = "paneCaption1";
            this.paneCaption1.Size = new System.Drawing.Size(272, 20);
            this.paneCaption1.TabIndex = 32;
            this.paneCaption1.Text = "字段配置";
            // 
            // btnCancle
            // 
            this.btnCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancle.Image = global::SeldeNor.Control.Properties.Resources.TJ_delete;
            this.btnCancle.Location = new System.Drawing.Point(283, 305);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(64, 32);
            this.btnCancle.TabIndex = 28;
            this.btnCancle.Text = "取消";
            this.btnCancle.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancle.ThemeName = "ControlDefault";
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::SeldeNor.Control.Properties.Resources.TJ_save;
            this.btnSave.Location = new System.Drawing.Point(283, 260);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(64, 32);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "保存";
            this.btnSave.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ThemeName = "ControlDefault";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Image = global::SeldeNor.Control.Properties.Resources.TJ_Down;
            this.btnBack.Location = new System.Drawing.Point(283, 89);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(63, 32);
            this.btnBack.TabIndex = 30;
            this.btnBack.Text = "下移";
            this.btnBack.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.ThemeName = "ControlDefault";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForward
            // 
            this.btnForward.Image = global::SeldeNor.Control.Properties.Resources.TJ_up;
            this.btnForward.Location = new System.Drawing.Point(283, 47);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(63, 32);
            this.btnForward.TabIndex = 29;
            this.btnForward.Text = "上移";
            this.btnForward.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnForward.ThemeName = "ControlDefault";
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // FRM_IndexFieldsSvSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 340);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnForward);
            this.Controls.Add(this.paneCaption1);
            this.Controls.Add(this.lsvSvFields);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_IndexFieldsSvSetting";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "索引字段视图设置";
            this.ThemeName = "TelerikMetroTouch";

            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnForward)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region SeldeNor.Control.Search.FRM_IndexFieldsSvSetting:字段 表示窗体状况
        /// <summary>
        /// 表示窗体状况；真窗体已经存在（sv模板已经存在）假窗体没有创建过
        /// </summary>
        private Boolean svTemplateExists;
        /// <summary>
        /// 组件容器
        /// </summary>
        private IContainer components;
        /// <summary>
        /// 索引模板
        /// </summary>
        private IndexTemplate indexTemplate;
        /// <summary>
        /// 检索视图索引模板
        /// </summary>
        private SearchViewIndexTemplate svIndexTemplate;

        /// <summary>
        /// Moves the selected row one position down, towards a higher index.
        /// </summary>
        private RadButton btnBack;
        private RadButton btnCancle;
        /// <summary>
        /// Moves the selected row one position up, towards a lower index.
        /// </summary>
        private RadButton btnForward;
        private RadButton btnSave;
        private ColumnHeader colFieldName;
        private ColumnHeader colViewIndex;
        /// <summary>
        /// Row order, field names, order text and check states here are what btnSave_Click turns
        /// into search view fields.
        /// </summary>
        private ListView lsvSvFields;
        private PaneCaption paneCaption1;
        #endregion
    }
}
