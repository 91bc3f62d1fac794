/*
 * Asks for a document name in a fixed dialog. The OK handler trims trailing whitespace and rejects
 * empty text or names that Utility.CheckName refuses. Otherwise it stores the name, sets
 * isConfirmed and closes. The closing handler cancels every close until that flag is set, so
 * DocumentName is filled only after both checks pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ZALRAREX.TwainFast
{
	public class FRM_NewDocumentName : RadForm
	{
		private IContainer components;

		private RadLabel label1;

		private RadTextBox txtDocumentName;

		private RadButton btnOK;

		private string documentName;

		private bool isConfirmed;

		public string DocumentName
		{
			get
			{
				return this.documentName;
			}
		}

		public FRM_NewDocumentName()
		{
			this.InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// An empty char array makes TrimEnd strip trailing whitespace only, so "Scan 01  "
			// becomes "Scan 01" and "   " becomes empty.
			string text = this.txtDocumentName.Text.TrimEnd(new char[0]);
			bool flag = string.IsNullOrEmpty(text);
			if (flag)
			{
				MessageBox.Show("数据非法。不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.txtDocumentName.Focus();
			}
			else
			{
				bool flag2 = !Utility.CheckName(text);
				if (flag2)
				{
					MessageBox.Show("文件名称不合法。不能出现\\/,:*\"?<>|等非法符号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.txtDocumentName.Focus();
				}
				else
				{
					this.documentName = text;
					this.isConfirmed = true;
					base.Close();
				}
			}
		}

		private void FRM_NewDocumentName_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any close, including from the title bar, is cancelled until btnOK_Click sets
			// isConfirmed.
			e.Cancel = !this.isConfirmed;
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new RadLabel();
			this.txtDocumentName = new RadTextBox();
			this.btnOK = new RadButton();
			((ISupportInitialize)this.label1).BeginInit();
			((ISupportInitialize)this.txtDocumentName).BeginInit();
			((ISupportInitialize)this.btnOK).BeginInit();
			((ISupportInitialize)this).BeginInit();
			base.SuspendLayout();
			this.label1.Location = new Point(13, 32);
			this.label1.Name = "ZdDAIVQvWUe4";
			this.label1.Size = new Size(71, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "文档名称：";
			this.label1.ThemeName = "ZdDAIVQvWausHb/Z";
			this.txtDocumentName.Location = new Point(83, 29);
			this.txtDocumentName.Name = "40QFgGXXy26xrNd2";
			this.txtDocumentName.Size = new Size(248, 30);
			this.txtDocumentName.TabIndex = 1;
			this.txtDocumentName.ThemeName = "PGVwhF9UDDQLlGJi";
			this.btnOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnOK.DialogResult = DialogResult.Cancel;
			this.btnOK.Image = Properties.Resources.TJ_ok;
			this.btnOK.Location = new Point(126, 77);
			this.btnOK.Name = "WDTBfkvjB50aoxk=";
			this.btnOK.Size = new Size(80, 34);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "确定";
			this.btnOK.TextAlignment = ContentAlignment.MiddleRight;
			this.btnOK.ThemeName = "PGVwhF9UDDQLlGJi";
			this.btnOK.Click += this.btnOK_Click;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(344, 127);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.txtDocumentName);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ZdMrLkt3UoFCk9NhKiZmKBk42nsHANE=";
			base.RootElement.ApplyShapeToControl = true;
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			base.ThemeName = "PGVwhF9UDDQLlGJi";
			this.Text = "输入文档名称";
			this.FormClosing += this.FRM_NewDocumentName_FormClosing;
			((ISupportInitialize)this.label1).EndInit();
			((ISupportInitialize)this.txtDocumentName).EndInit();
			((ISupportInitialize)this.btnOK).EndInit();
			((ISupportInitialize)this).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
