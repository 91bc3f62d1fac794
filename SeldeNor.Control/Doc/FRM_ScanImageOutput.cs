/*
 * A small dialog for choosing how a scanned document is exported: one JPG per page or a single
 * PDF. It has two radio buttons with JPG preselected and one OK button. The caller reads
 * IsOutputJPG after the form closes, where false means PDF. Both radio buttons sit directly on the
 * form, so they form one group and checking one unchecks the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 导出扫描文档时选择输出格式：每页一个 JPG 图片，或整个文档一个 PDF
    /// </summary>
    public class FRM_ScanImageOutput : RadForm
    {
        private RadioButton rbJPG;
        private RadioButton rbPDF;
        private RadButton btnOK;

        public FRM_ScanImageOutput()
        {
            this.rbJPG = new RadioButton();
            this.rbPDF = new RadioButton();
            this.btnOK = new RadButton();
            this.SuspendLayout();
            this.rbJPG.AutoSize = true;
            // JPG is checked from the start, so IsOutputJPG is true unless the user picks PDF.
            this.rbJPG.Checked = true;
            this.rbJPG.Location = new Point(24, 20);
            this.rbJPG.Name = "rbJPG";
            this.rbJPG.TabIndex = 0;
            this.rbJPG.Text = "JPG 图片（每页一个文件）";
            this.rbPDF.AutoSize = true;
            this.rbPDF.Location = new Point(24, 48);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.TabIndex = 1;
            this.rbPDF.Text = "PDF 文档";
            // Clicking OK closes the modal form with DialogResult.OK. The form has no cancel
            // button, but IsOutputJPG reflects the radio state however the form was closed.
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Image = Properties.Resources.TJ_ok;
            this.btnOK.Location = new Point(100, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.ThemeName = "TelerikMetroTouch";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(284, 128);
            this.Controls.Add(this.rbJPG);
            this.Controls.Add(this.rbPDF);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_ScanImageOutput";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择导出格式";
            this.ThemeName = "TelerikMetroTouch";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 是否导出为 JPG 图片（否则为 PDF）
        /// </summary>
        public bool IsOutputJPG
        {
            // Reads the live radio state, so it gives the last choice even when read after the
            // form has closed.
            get { return this.rbJPG.Checked; }
        }
    }
}
