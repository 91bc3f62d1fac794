/*
 * A dialog that collects two page numbers as text. OK sets IsOK to true and Cancel sets it to
 * false, and either one closes the form. The caller then checks IsOK and reads SourceIndex and
 * TagIndex from the two text boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Scan
{

    public class FRM_MovePage : RadForm
    {
        private RadButton btnCancle;
        private RadButton btnOk;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only the two buttons set this field, so closing the form from the title bar leaves it at
        /// its earlier value.
        /// </summary>
        public bool IsOK;
        private RadLabel label1;
        private RadLabel label2;
        private RadLabel label3;
        private RadTextBox txtSourceIndex;
        private RadTextBox txtTagIndex;

        public FRM_MovePage()
        {
            this.InitializeComponent();
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.IsOK = false;
            base.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.IsOK = true;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new RadButton();
            this.btnCancle = new RadButton();
            this.txtSourceIndex = new RadTextBox();
            this.txtTagIndex = new RadTextBox();
            this.label1 = new RadLabel();
            this.label2 = new RadLabel();
            this.label3 = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            base.SuspendLayout();
            this.btnOk.Location = new Point(0x5e, 0x81);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x3f, 0x22);
            this.btnOk.TabIndex = 5;
            this.btnOk.ThemeName = "WINPHONE8";
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancle.Location = new Point(0xdd, 0x81);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new Size(0x3f, 0x22);
            this.btnCancle.TabIndex = 6;
            this.btnCancle.ThemeName = "ControlDefault";
            this.btnCancle.Text = "取消";
            this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
            this.txtSourceIndex.Location = new Point(0x59, 0x2d);
            this.txtSourceIndex.Name = "txtSourceIndex";
            this.txtSourceIndex.Size = new Size(0x3b, 30);
            this.txtSourceIndex.TabIndex = 0;
            this.txtSourceIndex.ThemeName = "WINPHONE8";
            this.txtTagIndex.Location = new Point(0xf6, 0x2d);
            this.txtTagIndex.Name = "txtTagIndex";
            this.txtTagIndex.Size = new Size(0x3e, 30);
            this.txtTagIndex.TabIndex = 1;
            this.txtTagIndex.ThemeName = "WINPHONE8";
            this.label1.Location = new Point(12, 0x31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x47, 0x17);
            this.label1.TabIndex = 2;
            this.label1.ThemeName = "WINPHONE8";
            this.label1.Text = "将除此之外";
            this.label2.Location = new Point(0x9a, 0x31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x56, 0x17);
            this.label2.TabIndex = 3;
            this.label2.ThemeName = "WINPHONE8";
            this.label2.Text = "之前的页面";
            this.label3.Location = new Point(0x13a, 0x31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x37, 0x17);
            this.label3.TabIndex = 4;
            this.label3.ThemeName = "WINPHONE8";
            this.label3.Text = "之后";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x185, 0xaf);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txtTagIndex);
            base.Controls.Add(this.txtSourceIndex);
            base.Controls.Add(this.btnCancle);
            base.Controls.Add(this.btnOk);
            base.Name = "FRM_MovePage";
            base.RootElement.ApplyShapeToControl = true;
            base.ShowIcon = false;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.ThemeName = "WINPHONE8";
            this.Text = "页面移动";
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTagIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public int SourceIndex
        {
            get
            {
                int num = -1;
                // Empty or null text yields -1 instead of a parse error.
                if (string.IsNullOrEmpty(this.txtSourceIndex.Text))
                {
                    return num;
                }
                // Convert.ToInt16 throws on non-numeric text and on values outside -32768..32767,
                // such as "40000".
                return Convert.ToInt16(this.txtSourceIndex.Text);
            }
            set
            {
                // Writes the number as decimal text, so 5 becomes "5".
                this.txtSourceIndex.Text = value.ToString();
            }
        }

        public int TagIndex
        {
            get
            {
                int num = -1;
                if (string.IsNullOrEmpty(this.txtTagIndex.Text))
                {
                    return num;
                }
                // Parsed with the same rules as SourceIndex; this property has no setter, so the
                // caller cannot prefill it.
                return Convert.ToInt16(this.txtTagIndex.Text);
            }
        }
    }
}
