/*
 * Combines a template picker list, docked at the top, with a field editor that fills the rest of
 * the control, and passes the enabled state, the modified flag, events and focus through to these
 * two child controls. When the user picks a template in the list, its fields are loaded if they
 * are missing, and the editor receives a clone of that template. Setting IndexTemplate from code
 * raises _bIsNotFillField for the duration of the assignment, so that the list's selection handler
 * does not replace the editor's template.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

#endregion

namespace SeldeNor.Control.Index
{
    /// <summary>
    /// 归档模板控件
    /// </summary>
    public class CO_IndexTemplate : UserControl
    {
        /// <summary>
        /// True only while the IndexTemplate setter runs, in case assigning the list's selection
        /// raises SelectedIndexChanged during that time.
        /// </summary>
        private bool _bIsNotFillField;
        private IContainer components;
        private CO_IndexFields ucAutoIndex1;
        private CO_IndexTemplateList ucIndexTemplateList1;

        public CO_IndexTemplate()
        {
            InitializeComponent();

            // Overrides the false value set in InitializeComponent, so the editor loads default
            // values from construction onward.
            ucAutoIndex1.LoadDefaultValue = true;
        }

        #region Properties
        /// <summary>
        /// 获取或设置归档模板控件是否启用.
        /// </summary>
        public new bool Enabled
        {
            // Reports true only when both children are enabled, so enabling just one child
            // directly makes this return false.
            get { return ucIndexTemplateList1.Enabled && ucAutoIndex1.Enabled; }
            set
            {
                ucIndexTemplateList1.Enabled = value;
                ucAutoIndex1.Enabled = value;
            }
        }

        /// <summary>
        /// 获取或设置控件是否已修改
        /// </summary>
        public bool HasModify
        {
            get { return ucAutoIndex1.HasModify; }
            set { ucAutoIndex1.HasModify = value; }
        }

        /// <summary>
        /// 获取归档模板列表是否选择了归档模板
        /// </summary>
        public bool IsSelected
        {
            get { return ucIndexTemplateList1.IsSelected; }
        }

        /// <summary>
        /// 获取或者设置归档模板
        /// </summary>
        public SeldeNor.Entity.Template.IndexTemplate IndexTemplate
        {
            get { return ucAutoIndex1.IndexTemplate; }
            set
            {
                _bIsNotFillField = true;
                ucIndexTemplateList1.SelectedIndexTemplate = value;
                // The editor receives the caller's own object here, unlike the selection handler,
                // which passes a clone.
                ucAutoIndex1.IndexTemplate = value;
                _bIsNotFillField = false;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// 归档模板字段当 enter 键按下时发生
        /// </summary>
        public event KeyPressEventHandler LastInputControlKeyEnter
        {
            // Handlers are attached straight to the editor's event, so the sender they receive is
            // the editor, not this control.
            add { ucAutoIndex1.LastInputControlKeyEnter += value; }
            remove { ucAutoIndex1.LastInputControlKeyEnter -= value; }
        }



        /// <summary>
        /// 当归档模板选择发生变化时发生的事件
        /// </summary>
        public event PositionChangedEventHandler SelectedIndexChanged
        {
            // The handler subscribed inside InitializeComponent stays attached as well, so it runs
            // alongside any handlers added here.
            add { ucIndexTemplateList1.SelectedIndexChanged += value; }
            remove { ucIndexTemplateList1.SelectedIndexChanged -= value; }
        }

        /// <summary>
        /// 归档模板的字段值发生变化时发生的事件
        /// </summary>
        public event EventHandler ValueChanged
        {
            add { ucAutoIndex1.ValueChanged += value; }
            remove { ucAutoIndex1.ValueChanged -= value; }
        }
        #endregion

        public void ClearFieldsValue()
        {
            ucAutoIndex1.ClearFieldsValue();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 填充归档模板列表
        /// </summary>
        public void FillIndexTemplateList()
        {
            ucIndexTemplateList1.FillIndexTemplateList();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            ucIndexTemplateList1 = new CO_IndexTemplateList();
            ucAutoIndex1 = new CO_IndexFields();
            SuspendLayout();
            // 
            // ucIndexTemplateList1
            // 
            ucIndexTemplateList1.Location = new Point(0, 0);
            ucIndexTemplateList1.Name = "ucIndexTemplateList1";
            ucIndexTemplateList1.Padding = new Padding(0, 3, 0, 2);
            ucIndexTemplateList1.SelectedIndexTemplate = null;
            ucIndexTemplateList1.Size = new Size(213, 74);
            ucIndexTemplateList1.BackColor = Color.White;
            ucIndexTemplateList1.LastInputControlKeyEnter += new KeyPressEventHandler(ucIndexTemplateList1_LastInputControlKeyEnter);
            ucIndexTemplateList1.SelectedIndexChanged += new PositionChangedEventHandler(ucIndexTemplateList1_SelectedIndexChanged);
            ucIndexTemplateList1.Dock = DockStyle.Top;
            ucIndexTemplateList1.GroupBoxText = "INFOR_IndexTemplate";
            ucIndexTemplateList1.TabIndex = 0;
            Controls.Add(ucIndexTemplateList1);
            // 
            // ucAutoIndex1
            // 
            ucAutoIndex1.BackColor = Color.White;
            ucAutoIndex1.Cursor = Cursors.Default;
            ucAutoIndex1.Dock = DockStyle.Fill;
            ucAutoIndex1.IndexTemplate = null;
            ucAutoIndex1.IsSearch = false;
            ucAutoIndex1.LoadDefaultValue = false;
            ucAutoIndex1.Location = new Point(0, 74);
            ucAutoIndex1.Name = "ucAutoIndex1";
            ucAutoIndex1.Padding = new Padding(0, 3, 0, 5);
            ucAutoIndex1.Size = new Size(213, 406);
            ucAutoIndex1.TabIndex = 1;
            ucAutoIndex1.HasModify = false;
            Controls.Add(ucAutoIndex1);
            // 
            // CO_IndexTemplate
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CO_IndexTemplate";
            Size = new Size(213, 480);
            ResumeLayout(false);
        }

        /// <summary>
        /// Pressing Enter in the list's last input moves focus into the field editor.
        /// </summary>
        void ucIndexTemplateList1_LastInputControlKeyEnter(object sender, KeyPressEventArgs e)
        {
            ucAutoIndex1.Focus();
        }

        /// <summary>
        /// 归档模板字段样式选择发生变化时发生的事件
        /// </summary>
        private void ucIndexTemplateList1_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (!_bIsNotFillField)
            {
                SeldeNor.Entity.Template.IndexTemplate template = ucIndexTemplateList1.SelectedIndexTemplate;
                // Fields are fetched only when AllFields is null; passing the template by ref lets
                // the proxy replace the local variable.
                if (template != null &&
                    template.AllFields == null)
                {
                    SeldeNor.OperateProxy.Template.IndexTemplateProxy.FullIndexTemplateFields(ref template);
                }
                if (template != null)
                {
                    // The editor gets Clone()'s result rather than the list's instance.
                    ucAutoIndex1.IndexTemplate = template.Clone();
                }
            }
            // This sits outside the flag check, so every selection change sets HasModify,
            // including one raised while the IndexTemplate setter runs.
            ucAutoIndex1.HasModify = true;
        }

        /// <summary>
        /// 选择焦点聚集在框架指定的下一个控件
        /// </summary>
        public void SetFocus()
        {
            // Focus goes to the editor, not to the template list.
            ucAutoIndex1.SetFocus();
        }
    }
}
