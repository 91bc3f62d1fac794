/*
 * Displays one schedule entry tied to a document as a clickable row with an icon button, a title
 * label and a memo label. Setting CurrentSchedule stores the schedule, loads its document info
 * through DocumentProxy when missing, and fills the labels and icon. Every other public method
 * works on that stored schedule, so CurrentSchedule must be set first. Clicking the row, title,
 * memo or button paints the row SkyBlue and raises AfterSelect. Finish, remove and
 * move-to-tomorrow go through ScheduleProxy and hide the row when the call succeeds.
 */
namespace SeldeNor.Control.MyDesktop
{
    using SeldeNor.Control;
    using SeldeNor.Entity.FolderAndDocument;
    using SeldeNor.OperateProxy;
    using SeldeNor.OperateProxy.FolderAndDocument;
    using SeldeNor.Utility;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class CO_ScheduleDocument2 : UserControl, ScheduleInterface
    {
        private Telerik.WinControls.UI.RadButton btnOpen;
        private IContainer components;
        private Label lblMemo;
        private Label lblTitle;
        /// <summary>
        /// Stays null until CurrentSchedule receives a non-null value; every action method
        /// dereferences it.
        /// </summary>
        private ScheduleProperty schedule;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        /// <summary>
        /// Raised with a number parsed from the last character of this control's Name.
        /// </summary>
        public event Schedule_AfterSelect AfterSelect;

        public CO_ScheduleDocument2()
        {
            this.InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Selects the row before opening, so AfterSelect listeners run before the document
            // opens.
            this.lblMemo_Click(null, null);
            this.OpenDocument();
        }

        public void EmailDocument()
        {
            // SendEmail takes a list, so the single document is wrapped in a list sized for one
            // entry.
            DocumentPropertyList opDocs = new DocumentPropertyList(1);
            opDocs.AddDocument(this.schedule.OpDoc);
            this.Cursor = Cursors.WaitCursor;
            DocumentHelper.SendEmail(opDocs);
            this.Cursor = Cursors.Default;
        }

        public void FinishSchedule()
        {
            try
            {
                // FinishDate is set before the proxy call so the server receives it, and it stays
                // set on the object even when the call fails.
                this.schedule.FinishDate = DateTime.Now;
                ReturnMessage message = ScheduleProxy.FinishSchedule(this.schedule);
                if (message.ReturnResult)
                {
                    // A successful call only hides the row; it remains in its parent's Controls.
                    this.Visible = false;
                }
                else
                {
                    MessageBox.Show(message.Message, "»™{ïïª 73p", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("–{ïïª•ïœØ±≠∫Ÿª ≈Â∞ª σÙμ∑ 73p e¨ " + exception.Message, "»™{ïïª 73p", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog(LogType.Schedule, __ERRID.ERR20003.ToString(), "Mí 73p e", exception.Message);
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblTitle = new Label();
            this.btnOpen = new Telerik.WinControls.UI.RadButton();
            this.lblMemo = new Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new Panel();
            ((ISupportInitialize)(this.btnOpen)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Location = new System.Drawing.Point(50, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 1);
            this.panel1.TabIndex = 3;
            this.panel1.Anchor = ((AnchorStyles) (((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 42f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnOpen, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMemo, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(550, 32);
            this.tableLayoutPanel1.TabIndex = 4;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Location = new System.Drawing.Point(45, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 7);
            this.panel2.TabIndex = 3;
            this.lblTitle.Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(197, 31);
            this.lblTitle.MaximumSize = new System.Drawing.Size(200, 31);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.TabStop = true;
            this.lblTitle.Text = "title";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.lblTitle, "§Àª·™Ôž‹™Ü ﬂ…∑%!");
            this.lblTitle.Click += new EventHandler(this.CO_ScheduleDocument_Click);
            this.lblTitle.Resize += new EventHandler(this.lblTitle_Resize);
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.Image = global::SeldeNor.Control.Properties.Resources.TJ_user;
            this.btnOpen.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOpen.BackgroundImageLayout = ImageLayout.Center;
            this.btnOpen.DisplayStyle = Telerik.WinControls.DisplayStyle.Text;
            this.btnOpen.TabIndex = 0;
            this.btnOpen.ThemeName = "TelerikMetroTouch";
            this.btnOpen.Location = new System.Drawing.Point(3, 3);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(32, 26);
            this.toolTip.SetToolTip(this.btnOpen, "µ¹’‚");
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.lblMemo.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblMemo.Location = new System.Drawing.Point(251, 0);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(296, 32);
            this.lblMemo.TabIndex = 2;
            this.lblMemo.Text = "»™{˚—Ò±Ë›#";
            this.lblMemo.ForeColor = System.Drawing.Color.Firebrick;
            this.toolTip.SetToolTip(this.lblMemo, "§Àú≠ Ê­Ü ﬂ…");
            this.lblMemo.Click += new EventHandler(this.lblMemo_Click);
            this.toolTip.AutoPopDelay = 0x1388;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 50;
            this.Name = "CO_ScheduleDocument";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Size = new System.Drawing.Size(550, 32);
            this.Cursor = Cursors.Hand;
            this.Click += new EventHandler(this.CO_ScheduleDocument_Click);
            this.toolTip.SetToolTip(this, "§Àª·™Ôž‹™Ü ﬂ…∑%!");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.btnOpen)).EndInit();
            this.ResumeLayout(false);
        }

        private void lblMemo_Click(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.SkyBlue;
            if (this.AfterSelect != null)
            {
                // Each instance's Name must end in a digit; for example, a Name of "item3" gives
                // 3, and a non-digit last character makes Convert.ToInt16 throw FormatException.
                this.AfterSelect(Convert.ToInt16(this.Name.Substring(this.Name.Length - 1)));
            }
        }

        public void OpenDocument()
        {
            DocumentHelper.OpenDocument(this.schedule.OpDoc);
        }

        public void OpenMeno()
        {
            FRM_ModifyScheduleMeno meno = new FRM_ModifyScheduleMeno {
                Schedule = this.schedule
            };
            // ShowDialog blocks until the form closes, and the memo label changes only when the
            // form reports a successful update.
            meno.ShowDialog();
            if (meno.IsUpdateSuccess)
            {
                this.lblMemo.Text = "Meno: " + meno.Schedule.Meno;
            }
            // Forms shown with ShowDialog are not disposed on close, so this call releases the
            // form.
            meno.Dispose();
        }

        public void RemoveSchedule()
        {
            try
            {
                if (ScheduleProxy.RemoveSchedule(this.schedule))
                {
                    this.Visible = false;
                }
                else
                {
                    MessageBox.Show("¯TOˇ©œ£˜Ãπëôſ!!", "±®Ò”ª•œØ°", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("–{ïïª•ïœØ±≠∫Ÿª ≈Â∞ª §Ù 73p ¨ " + exception.Message, "»™{ïïª 73p", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog(LogType.Schedule, __ERRID.ERR20005.ToString(), "51† 73p ÛëÓ", exception.Message);
            }
            finally
            {
                // Runs on success, failure and exception alike.
                this.Cursor = Cursors.Default;
            }
        }

        public void RemoveTomorrow()
        {
            try
            {
                // A ReturnResult of true hides the row, as in FinishSchedule.
                ReturnMessage message = ScheduleProxy.UpdateWorkDocumentToTomorrow(this.schedule);
                if (message.ReturnResult)
                {
                    this.Visible = false;
                }
                else
                {
                    MessageBox.Show(message.Message, "±®¢¸ƒœΩ≠˘ilª ™Ÿﬂ…¨", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("–{ïïª•ïœØ±≠∫Ÿª ≈Â∞ª §Ù 73p ¨ " + exception.Message, "E⁄73p ﬂ…π ≈˚∑!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog(LogType.Schedule, __ERRID.ERR20003.ToString(), "51† 73p", exception.Message);
            }
        }

        private void CO_ScheduleDocument_Click(object sender, EventArgs e)
        {
            this.lblMemo_Click(null, null);
        }

        public ScheduleProperty CurrentSchedule
        {
            set
            {
                // A null value is ignored, and the previous schedule and labels are kept.
                if (value == null)
                {
                    return;
                }
                this.schedule = value;
                if (value.OpDoc == null)
                {
                    // Fetches the document details only when the schedule arrived without them,
                    // and caches them on the schedule.
                    this.schedule.OpDoc = DocumentProxy.GetDocumentInfoHasParentID(this.schedule.DocumentID);
                }
                // DocumentType is appended directly, so it is expected to carry its own leading
                // dot.
                this.lblTitle.Text = value.OpDoc.Title + value.OpDoc.DocumentType;
                this.lblMemo.Text = "Meno:" + this.schedule.Meno;
                // Substring(1) drops the first character; for example, ".pdf" looks for "pdf.jpg",
                // and an empty DocumentType would throw.
                string path = Path.Combine(FileManager.FolderDocListViewIconPath, this.schedule.OpDoc.DocumentType.Substring(1) + ".jpg");
                if (File.Exists(path))
                {
                    this.btnOpen.Image = Image.FromFile(path);
                }
                else
                {
                    // Falls back to a shared icon when no file matches the document type.
                    this.btnOpen.Image = Image.FromFile(Path.Combine(FileManager.FolderDocListViewIconPath, "NotOpen.jpg"));
                }
            }
            get
            {
                return this.schedule;
            }
        }

        public bool Selected
        {
            get
            {
                // Selection has no separate flag; it is read from BackColor, so any other code
                // that sets SkyBlue also makes this true.
                return (this.BackColor == System.Drawing.Color.SkyBlue);
            }
            set
            {
                if (value)
                {
                    this.BackColor = System.Drawing.Color.SkyBlue;
                    if (this.AfterSelect != null)
                    {
                        this.AfterSelect(Convert.ToInt16(this.Name.Substring(this.Name.Length - 1)));
                    }
                }
                else
                {
                    // Deselecting uses AliceBlue rather than the Window colour set at
                    // construction.
                    this.BackColor = System.Drawing.Color.AliceBlue;
                }
            }
        }

        private void lblTitle_Resize(object sender, EventArgs e)
        {
            // Keeps the memo directly after the title; for example, a title at x 0 with width 197
            // puts the memo at x 197.
            this.lblMemo.Location = new Point(this.lblTitle.Location.X + this.lblTitle.Width, 0);
        }
    }
}
