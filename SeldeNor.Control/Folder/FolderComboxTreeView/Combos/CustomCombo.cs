/*
 * Serves as the base for a combo made of a borderless text box and a flat drop button, whose popup
 * hosts whatever control a derived class returns from DropDownControl. Clicking the box or the
 * button opens the popup while the control is enabled. ShowDropDown first calls OnDropDownOpening
 * so the derived class can refresh the content. It builds the ToolStripDropDown and its host only
 * on first use, then sizes the host to the combo's width and DropDownHeigth and shows it just
 * under the combo. Text reads and writes the text box once it exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Combos
{
    /// <summary>
    /// 自定义下拉框：文本框加下拉按钮，下拉部分是派生类给出的控件
    /// </summary>
    public abstract class CustomCombo : UserControl
    {
        private TextBox txtValue;
        private Button btnDropDown;
        private ToolStripDropDown dropDown;
        private ToolStripControlHost dropDownHost;
        /// <summary>
        /// Popup height in pixels, applied on every open, so a change takes effect the next time
        /// the popup is shown.
        /// </summary>
        private int dropDownHeigth = 200;

        protected CustomCombo(bool editable)
        {
            this.txtValue = new TextBox();
            this.btnDropDown = new Button();
            this.SuspendLayout();
            this.txtValue.BorderStyle = BorderStyle.None;
            this.txtValue.Dock = DockStyle.Fill;
            // When not editable the box only shows the chosen value; clicking it still opens the
            // popup.
            this.txtValue.ReadOnly = !editable;
            this.txtValue.BackColor = SystemColors.Window;
            this.txtValue.Click += new EventHandler(this.btnDropDown_Click);
            this.btnDropDown.Dock = DockStyle.Right;
            this.btnDropDown.FlatStyle = FlatStyle.Flat;
            this.btnDropDown.FlatAppearance.BorderSize = 0;
            this.btnDropDown.Text = "▼";
            this.btnDropDown.Width = 20;
            this.btnDropDown.Click += new EventHandler(this.btnDropDown_Click);
            this.Controls.Add(this.txtValue);
            // The button, added last, is docked first, so the text box's Fill covers only the
            // space left of it.
            this.Controls.Add(this.btnDropDown);
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Size = new Size(200, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 下拉部分的控件
        /// </summary>
        protected abstract System.Windows.Forms.Control DropDownControl { get; }

        /// <summary>
        /// 下拉部分的高度
        /// </summary>
        public int DropDownHeigth
        {
            get { return this.dropDownHeigth; }
            set { this.dropDownHeigth = value; }
        }

        /// <summary>
        /// 框中显示的文字
        /// </summary>
        public override string Text
        {
            // txtValue is null until the constructor creates it, so Text falls back to the base
            // value before that.
            get { return this.txtValue == null ? base.Text : this.txtValue.Text; }
            set
            {
                base.Text = value;
                if (this.txtValue != null)
                {
                    this.txtValue.Text = value;
                }
            }
        }

        /// <summary>
        /// 打开下拉部分
        /// </summary>
        public void ShowDropDown()
        {
            this.OnDropDownOpening();
            if (this.dropDown == null)
            {
                // DropDownControl is read here only when the popup is first built; the same host
                // and popup are reused on later opens.
                this.dropDownHost = new ToolStripControlHost(this.DropDownControl);
                // Without AutoSize the host keeps the size set below instead of sizing itself to
                // the control.
                this.dropDownHost.AutoSize = false;
                this.dropDownHost.Margin = Padding.Empty;
                this.dropDownHost.Padding = Padding.Empty;
                // 控件放在下拉部分的左上角（Mono 按居中对齐时用的是改变大小之前的高度，控件偏出可见区，下拉部分一片空白）
                this.dropDownHost.ControlAlign = ContentAlignment.TopLeft;
                this.dropDown = new ToolStripDropDown();
                this.dropDown.Padding = Padding.Empty;
                this.dropDown.Items.Add(this.dropDownHost);
            }
            // Example: a 200 by 22 combo with the default height shows a 200 by 200 popup at (0,
            // 22), directly under the combo.
            this.dropDownHost.Size = new Size(this.Width, this.dropDownHeigth);
            this.dropDown.Show(this, new Point(0, this.Height));
            this.DropDownControl.Focus();
        }

        /// <summary>
        /// 打开下拉部分之前：派生类在此更新下拉部分的内容
        /// </summary>
        protected virtual void OnDropDownOpening()
        {
        }

        /// <summary>
        /// 关闭下拉部分
        /// </summary>
        public void CloseDropDown()
        {
            if (this.dropDown != null)
            {
                this.dropDown.Close();
            }
        }

        private void btnDropDown_Click(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                this.ShowDropDown();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.dropDown != null)
            {
                this.dropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
