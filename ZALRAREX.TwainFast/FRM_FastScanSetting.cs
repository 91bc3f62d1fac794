/*
 * A small Telerik dialog for picking between two fast-scan options, with the choice kept in the
 * registry. On Load it reads one registry value and checks the matching radio button. OK writes
 * the choice back and closes; Exit closes without writing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using ZALRAREX.TwainFast.Properties;

namespace ZALRAREX.TwainFast
{
	public class FRM_FastScanSetting : RadForm
	{
		private RadButton btnExit;

		private RadButton btnOK;

		private RadGroupBox groupBox1;

		private IContainer components;

		private RadLabel label2;

		private RadRadioButton rbFastScan1;

		private TelerikMetroTouchTheme telerikMetroTouchTheme1;

		private RadRadioButton rbFastScan2;

		public FRM_FastScanSetting()
		{
			this.InitializeComponent();
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.rbFastScan1.IsChecked)
			{
				Utility.WriteRegistry(Module.Cmile_96_A90241DC06<string>(3237473814u), Module.Cmile_96_8B1B0D4E5D<string>(3072542425u));
			}
			else
			{
				Utility.WriteRegistry(Module.Cmile_96_1D2C15806B<string>(743347321u), Module.Cmile_96_1D2C15806B<string>(3697408514u));
			}
			// Only the first option makes this second registry write; picking the second option
			// leaves this entry unchanged.
			if (this.rbFastScan1.IsChecked)
			{
				Utility.WriteRegistry(Module.Cmile_96_8B1B0D4E5D<string>(4005688242u), Module.Cmile_96_A90241DC06<string>(3027547089u));
			}
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void FRM_FastScanSetting_Load(object sender, EventArgs e)
		{
			// Any other value, whatever ReadRegistry returns for an absent entry included, falls
			// through to the final branch, so one option is always checked.
			string text = Utility.ReadRegistry(Module.Cmile_96_1D2C15806B<string>(743347321u));
			if (text == Module.Cmile_96_8B1B0D4E5D<string>(3072542425u))
			{
				this.rbFastScan1.IsChecked = true;
			}
			else if (text == Module.Cmile_96_8B1B0D4E5D<string>(1840290639u))
			{
				this.rbFastScan2.IsChecked = true;
			}
			else
			{
				this.rbFastScan1.IsChecked = true;
			}
		}

		/// <summary>
		/// Subscribes the Load handler here, so the registry read happens before the dialog first
		/// appears.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new RadGroupBox();
			this.rbFastScan2 = new RadRadioButton();
			this.rbFastScan1 = new RadRadioButton();
			this.label2 = new RadLabel();
			this.btnExit = new RadButton();
			this.btnOK = new RadButton();
			this.telerikMetroTouchTheme1 = new TelerikMetroTouchTheme();
			((ISupportInitialize)this.groupBox1).BeginInit();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.rbFastScan2).BeginInit();
			((ISupportInitialize)this.rbFastScan1).BeginInit();
			((ISupportInitialize)this.label2).BeginInit();
			((ISupportInitialize)this.btnExit).BeginInit();
			((ISupportInitialize)this.btnOK).BeginInit();
			((ISupportInitialize)this).BeginInit();
			base.SuspendLayout();
			this.groupBox1.AccessibleRole = AccessibleRole.Grouping;
			this.groupBox1.BackgroundImageLayout = ImageLayout.None;
			this.groupBox1.Controls.Add(this.rbFastScan2);
			this.groupBox1.Controls.Add(this.rbFastScan1);
			this.groupBox1.HeaderText = Module.Cmile_96_1D2C15806B<string>(47703254u);
			this.groupBox1.Location = new Point(12, 10);
			this.groupBox1.Name = Module.Cmile_96_A90241DC06<string>(3307449389u);
			this.groupBox1.Size = new Size(469, 172);
			this.groupBox1.TabIndex = 46;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = Module.Cmile_96_D52CD776B9<string>(775263951u);
			this.groupBox1.ThemeName = Module.Cmile_96_D52CD776B9<string>(4007049813u);
			this.rbFastScan2.Location = new Point(240, 52);
			this.rbFastScan2.Name = Module.Cmile_96_7E484344C7<string>(2557543049u);
			this.rbFastScan2.Size = new Size(200, 30);
			this.rbFastScan2.TabIndex = 2;
			this.rbFastScan2.Text = Module.Cmile_96_8B1B0D4E5D<string>(3778238093u);
			this.rbFastScan2.ThemeName = Module.Cmile_96_1D2C15806B<string>(2084253424u);
			this.rbFastScan1.Location = new Point(22, 52);
			this.rbFastScan1.Name = Module.Cmile_96_8B1B0D4E5D<string>(1612840490u);
			this.rbFastScan1.Size = new Size(192, 30);
			this.rbFastScan1.TabIndex = 1;
			this.rbFastScan1.Text = Module.Cmile_96_8B1B0D4E5D<string>(1684496310u);
			this.rbFastScan1.ThemeName = Module.Cmile_96_8B1B0D4E5D<string>(3108370335u);
			this.label2.ForeColor = Color.IndianRed;
			this.label2.Location = new Point(34, 133);
			this.label2.Name = Module.Cmile_96_7E484344C7<string>(2606655831u);
			this.label2.Size = new Size(403, 23);
			this.label2.TabIndex = 47;
			this.label2.Text = Module.Cmile_96_D52CD776B9<string>(1914386916u);
			this.label2.ThemeName = Module.Cmile_96_8B1B0D4E5D<string>(3108370335u);
			this.btnExit.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
			this.btnExit.Image = Resources.TJ_delete;
			this.btnExit.Location = new Point(257, 200);
			this.btnExit.Name = Module.Cmile_96_1D2C15806B<string>(3546262421u);
			this.btnExit.Size = new Size(82, 34);
			this.btnExit.TabIndex = 49;
			this.btnExit.Text = Module.Cmile_96_8B1B0D4E5D<string>(3287509885u);
			this.btnExit.TextAlignment = ContentAlignment.MiddleRight;
			this.btnExit.ThemeName = Module.Cmile_96_D52CD776B9<string>(4007049813u);
			this.btnExit.Click += this.btnExit_Click;
			this.btnOK.Anchor = (AnchorStyles.Left | AnchorStyles.Bottom);
			this.btnOK.Image = Resources.TJ_ok;
			this.btnOK.Location = new Point(120, 198);
			this.btnOK.Name = Module.Cmile_96_A90241DC06<string>(481969168u);
			this.btnOK.Size = new Size(78, 34);
			this.btnOK.TabIndex = 48;
			this.btnOK.Text = Module.Cmile_96_D52CD776B9<string>(3441759125u);
			this.btnOK.TextAlignment = ContentAlignment.MiddleRight;
			this.btnOK.ThemeName = Module.Cmile_96_1D2C15806B<string>(2084253424u);
			this.btnOK.Click += this.btnOK_Click;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(499, 254);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.groupBox1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = Module.Cmile_96_D52CD776B9<string>(3213934532u);
			base.RootElement.ApplyShapeToControl = true;
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			base.Text = Module.Cmile_96_7E484344C7<string>(3116948538u);
			base.ThemeName = Module.Cmile_96_7E484344C7<string>(1045829815u);
			base.Load += this.FRM_FastScanSetting_Load;
			((ISupportInitialize)this.groupBox1).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.rbFastScan2).EndInit();
			((ISupportInitialize)this.rbFastScan1).EndInit();
			((ISupportInitialize)this.label2).EndInit();
			((ISupportInitialize)this.btnExit).EndInit();
			((ISupportInitialize)this.btnOK).EndInit();
			((ISupportInitialize)this).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
