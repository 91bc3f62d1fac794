using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace SeldeNor.Control.Index
{
    /// <summary>
    /// 索引模板下拉列表
    /// </summary>
    public class CO_IndexTemplateList : UserControl
    {
        private GroupBox groupBox1;

        private RadDropDownList cboIndexTemplate;

        private IndexTemplateList indexTemplates;

        /// <summary>
        /// 所选的索引模板改变
        /// </summary>
        public event PositionChangedEventHandler SelectedIndexChanged;

        /// <summary>
        /// 在列表上按回车
        /// </summary>
        public event KeyPressEventHandler LastInputControlKeyEnter;

        public CO_IndexTemplateList()
        {
            this.groupBox1 = new GroupBox();
            this.cboIndexTemplate = new RadDropDownList();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.cboIndexTemplate.Dock = DockStyle.Top;
            this.cboIndexTemplate.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboIndexTemplate.Name = "cboIndexTemplate";
            this.cboIndexTemplate.TabIndex = 0;
            this.cboIndexTemplate.ThemeName = "TelerikMetroTouch";
            this.cboIndexTemplate.SelectedIndexChanged += new PositionChangedEventHandler(this.cboIndexTemplate_SelectedIndexChanged);
            this.cboIndexTemplate.KeyPress += new KeyPressEventHandler(this.cboIndexTemplate_KeyPress);
            this.groupBox1.Controls.Add(this.cboIndexTemplate);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(6, 8, 6, 6);
            this.groupBox1.Text = "索引模板";
            this.Controls.Add(this.groupBox1);
            this.Name = "CO_IndexTemplateList";
            this.Size = new Size(213, 60);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 分组框标题
        /// </summary>
        public string GroupBoxText
        {
            get { return this.groupBox1.Text; }
            set { this.groupBox1.Text = value; }
        }

        /// <summary>
        /// 是否选择了索引模板
        /// </summary>
        public bool IsSelected
        {
            get { return this.SelectedIndexTemplate != null; }
        }

        /// <summary>
        /// 所选的索引模板；设置时按模板ID在列表中选中（null 为不选）
        /// </summary>
        public IndexTemplate SelectedIndexTemplate
        {
            get
            {
                int index = this.cboIndexTemplate.SelectedIndex;
                // Items are added in the same order as indexTemplates, so the list index is the
                // array index. Returns null when nothing is selected or the list has not been
                // filled.
                if (this.indexTemplates == null || index < 0 || index >= this.indexTemplates.Length)
                {
                    return null;
                }
                return this.indexTemplates[index];
            }
            set
            {
                if (value == null)
                {
                    this.cboIndexTemplate.SelectedIndex = -1;
                    return;
                }
                // The list is filled on demand the first time a template is assigned.
                if (this.indexTemplates == null)
                {
                    this.FillIndexTemplateList();
                }
                for (int i = 0; this.indexTemplates != null && i < this.indexTemplates.Length; i++)
                {
                    // Templates are matched by ID, not by reference, so an instance loaded
                    // elsewhere still selects its entry. If no ID matches, the selection is
                    // cleared.
                    if (this.indexTemplates[i].ID == value.ID)
                    {
                        this.cboIndexTemplate.SelectedIndex = i;
                        return;
                    }
                }
                this.cboIndexTemplate.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 读出全部索引模板填入列表
        /// </summary>
        public void FillIndexTemplateList()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The list is emptied before the read. If the read throws, the list stays empty
                // while indexTemplates keeps its earlier value, and the getter then returns null
                // because nothing is selected.
                this.cboIndexTemplate.Items.Clear();
                this.indexTemplates = IndexTemplateProxy.GetAllIndexTemplates();
                for (int i = 0; this.indexTemplates != null && i < this.indexTemplates.Length; i++)
                {
                    this.cboIndexTemplate.Items.Add(this.indexTemplates[i].Name);
                }
                this.cboIndexTemplate.SelectedIndex = -1;
            }
            catch (Exception exception)
            {
                // Errors are logged and shown but not rethrown. A caller can only detect a failure
                // through IsSelected or an empty list.
                Log.AddErrorLog("索引模板", "CO_IndexTemplateList.FillIndexTemplateList", "读取索引模板列表", exception.Message);
                MessageBox.Show("读取索引模板列表出错：" + exception.Message, "索引模板", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Restored even when the read fails.
                this.Cursor = Cursors.Default;
            }
        }

        private void cboIndexTemplate_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (this.SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(this, e);
            }
        }

        private void cboIndexTemplate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is passed on whether or not a template is selected. The handler should check
            // IsSelected.
            if (e.KeyChar == (char)Keys.Enter && this.LastInputControlKeyEnter != null)
            {
                this.LastInputControlKeyEnter(this, e);
            }
        }
    }
}
