/*
 * A bordered message panel with a caption bar docked on top and a label below it, showing a wait
 * cursor while the mouse is over it. InitShowMsg replaces both texts.
 */
using System.Windows.Forms;

namespace SeldeNor.Control
{
    public class CO_ProcessMsg : UserControl
    {

        private System.ComponentModel.IContainer components;
        private Label lblShowMsg;
        private SeldeNor.Control.Pane.PaneCaption paneCaption;
        public CO_ProcessMsg()
        {
            InitializeComponent();
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            return;
        }

        private void InitializeComponent()
        {
            this.lblShowMsg = new Label();
            this.paneCaption = new SeldeNor.Control.Pane.PaneCaption();
            base.SuspendLayout();

            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            base.Controls.Add(this.lblShowMsg);
            this.lblShowMsg.AutoSize = true;
            this.lblShowMsg.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.lblShowMsg.Location = new System.Drawing.Point(5, 31);
            this.lblShowMsg.Name = "lblShowMsg";
            this.lblShowMsg.Size = new System.Drawing.Size(55, 15);
            this.lblShowMsg.TabIndex = 4;
            this.lblShowMsg.Text = "正在启动";

            base.Controls.Add(this.paneCaption);
            this.paneCaption.Location = new System.Drawing.Point(0, 0);
            this.paneCaption.Name = "paneCaption";
            this.paneCaption.Size = new System.Drawing.Size(340, 21);
            this.paneCaption.TabIndex = 3;
            this.paneCaption.Text = "提示";
            this.paneCaption.Dock = DockStyle.Top;
            this.paneCaption.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);

            this.Size = new System.Drawing.Size(340, 55);
            this.Cursor = Cursors.WaitCursor;
            base.Name = "PrintMessage";

            base.ResumeLayout(false);
            base.PerformLayout();

            return;
        }

        /// <summary>
        /// Refresh repaints immediately, so the new texts appear even if the caller keeps the UI
        /// thread busy right afterwards.
        /// </summary>
        public void InitShowMsg(string caption, string message)
        {

            this.paneCaption.Text = caption;
            this.lblShowMsg.Text = message;
            this.Refresh();
        }

    }
}
