/*
 * Shows a dialog with a prefixed message, a type name and details text in read-only boxes, and
 * closes it through its OK button. It is filled either from an exception, using its full type
 * name, message and stack trace, or from type and details strings that the caller supplies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SeldeNor.Control
{
	public class MessageForm : RadForm
	{
		private Button buttonOK;

		private IContainer components;

		private Label labelDetails;

		private Label labelType;

		private Label lblMsg;

		private PictureBox pictIcon;

		private string message;

		private StringFormat stringFormat;

		private TextBox textDetails;

		private TextBox textType;

		public MessageForm()
		{
			this.InitializeComponent();
		}

		public MessageForm(string message, Exception exception)
		{
			this.InitializeComponent();
			this.stringFormat = new StringFormat();
			this.stringFormat.FormatFlags = StringFormatFlags.NoWrap;
			this.stringFormat.Trimming = StringTrimming.EllipsisCharacter;
			this.message = message;
			this.lblMsg.Text = (Module1.Cmile_96_83AAD33E1D<string>(784928110u) + this.message);
			// A null exception leaves the type box empty and the details box unset, so only the
			// message line is shown.
			this.textType.Text = (exception != null) ? exception.GetType().FullName : string.Empty;
			if (exception != null)
			{
				this.textDetails.Text = exception.Message + Module1.Cmile_96_83AAD33E1D<string>(2325391304u) + exception.StackTrace;
			}
		}

		public MessageForm(string message, string type, string details)
		{
			this.InitializeComponent();
			this.stringFormat = new StringFormat();
			this.stringFormat.FormatFlags = StringFormatFlags.NoWrap;
			this.stringFormat.Trimming = StringTrimming.EllipsisCharacter;
			this.message = message;
			this.lblMsg.Text = (Module1.Cmile_96_E2F0622090<string>(1442710714u) + this.message);
			this.textType.Text = type;
			this.textDetails.Text = details;
		}

		/// <summary>
		/// The button is also the form's CancelButton, so pressing Escape closes the form as well.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// The child components are released only when disposing is true; the base form is disposed
		/// in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			bool flag = disposing;
			if (flag)
			{
				bool flag2 = this.components != null;
				if (flag2)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pictIcon = new PictureBox();
			this.labelDetails = new Label();
			this.textType = new TextBox();
			this.buttonOK = new Button();
			this.lblMsg = new Label();
			this.textDetails = new TextBox();
			this.labelType = new Label();
			((ISupportInitialize)this.pictIcon).BeginInit();
			((ISupportInitialize)this).BeginInit();
			base.SuspendLayout();
			this.pictIcon.InitialImage = Properties.Resources.TJ_help;
			this.pictIcon.Location = new Point(12, 12);
			this.pictIcon.Name = Module1.Cmile_96_E2F0622090<string>(609281341u);
			this.pictIcon.Size = new Size(38, 34);
			this.pictIcon.TabIndex = 9;
			this.pictIcon.TabStop = false;
			this.pictIcon.ErrorImage = Properties.Resources.TJ_delete;
			this.pictIcon.Paint += new PaintEventHandler(this.pictIcon_Paint);
			this.labelDetails.AutoSize = true;
			this.labelDetails.FlatStyle = FlatStyle.System;
			this.labelDetails.Location = new Point(12, 111);
			this.labelDetails.Name = Module1.Cmile_96_05D28C916D<string>(3497240744u);
			this.labelDetails.Size = new Size(67, 17);
			this.labelDetails.TabIndex = 14;
			this.labelDetails.Text = Module1.Cmile_96_C8DD2DF4E0<string>(1573146647u);
			this.textType.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textType.BackColor = SystemColors.Info;
			this.textType.BorderStyle = BorderStyle.FixedSingle;
			this.textType.Location = new Point(12, 76);
			this.textType.Name = Module1.Cmile_96_E2F0622090<string>(2919436504u);
			this.textType.ReadOnly = true;
			this.textType.Size = new Size(338, 21);
			this.textType.TabIndex = 13;
			this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonOK.DialogResult = DialogResult.Cancel;
			this.buttonOK.FlatStyle = FlatStyle.Popup;
			this.buttonOK.Location = new Point(132, 223);
			this.buttonOK.Name = Module1.Cmile_96_E2F0622090<string>(2133540370u);
			this.buttonOK.Size = new Size(67, 32);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = Module1.Cmile_96_E65BC236DD<string>(3433743082u);
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.lblMsg.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblMsg.Font = new Font(Module1.Cmile_96_83AAD33E1D<string>(1672546732u), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblMsg.FlatStyle = FlatStyle.System;
			this.lblMsg.Location = new Point(56, 14);
			this.lblMsg.Name = Module1.Cmile_96_C8DD2DF4E0<string>(4053196620u);
			this.lblMsg.Size = new Size(294, 40);
			this.lblMsg.TabIndex = 10;
			this.lblMsg.Text = Module1.Cmile_96_C8DD2DF4E0<string>(3662218949u);
			this.textDetails.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.textDetails.BackColor = SystemColors.Info;
			this.textDetails.BorderStyle = BorderStyle.FixedSingle;
			this.textDetails.Location = new Point(12, 131);
			this.textDetails.Multiline = true;
			this.textDetails.Name = Module1.Cmile_96_E65BC236DD<string>(1155303581u);
			this.textDetails.ReadOnly = true;
			this.textDetails.ScrollBars = ScrollBars.Vertical;
			this.textDetails.Size = new Size(338, 83);
			this.textDetails.TabIndex = 15;
			this.labelType.AutoSize = true;
			this.labelType.FlatStyle = FlatStyle.System;
			this.labelType.Location = new Point(12, 59);
			this.labelType.Name = Module1.Cmile_96_83AAD33E1D<string>(3891593287u);
			this.labelType.Size = new Size(86, 17);
			this.labelType.TabIndex = 12;
			this.labelType.Text = Module1.Cmile_96_E65BC236DD<string>(371254436u);
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.CancelButton = this.buttonOK;
			base.ClientSize = new Size(362, 259);
			base.Controls.Add(this.pictIcon);
			base.Controls.Add(this.textDetails);
			base.Controls.Add(this.labelDetails);
			base.Controls.Add(this.textType);
			base.Controls.Add(this.buttonOK);
			base.Controls.Add(this.labelType);
			base.Controls.Add(this.lblMsg);
			base.MinimumSize = new Size(312, 269);
			base.Name = Module1.Cmile_96_05D28C916D<string>(1246660280u);
			base.ShowIcon = false;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.SizeGripStyle = SizeGripStyle.Show;
			base.RootElement.ApplyShapeToControl = true;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Module1.Cmile_96_83AAD33E1D<string>(1955673411u);
			this.ThemeName = Module1.Cmile_96_E2F0622090<string>(3302897797u);
			((ISupportInitialize)this.pictIcon).EndInit();
			((ISupportInitialize)this).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void pictIcon_Paint(object sender, PaintEventArgs e)
		{
			// The system exclamation icon is drawn at the picture box's top-left corner on every
			// repaint.
			e.Graphics.DrawIcon(SystemIcons.Exclamation, 0, 0);
		}
	}
}
