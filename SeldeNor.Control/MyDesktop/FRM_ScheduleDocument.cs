/*
 * Lets the user pick a document, choose a planned date and enter a note, then submits them as a
 * document schedule through ScheduleProxy. The document comes either from the selection dialog
 * opened by btnSelectDocument or from the Document setter, which also locks that button when given
 * a document. btnOK_Click checks the document and date, builds the schedule and closes the form
 * only when the proxy reports success. Callers read AddSuccess after the form closes to learn
 * whether a schedule was added.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SeldeNor.Utility;

using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;

using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;

namespace SeldeNor.Control.MyDesktop
{
    public class FRM_ScheduleDocument : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Set from the proxy result in btnOK_Click and reset by btnExit_Click; it stays false if
        /// the form is closed before any successful save.
        /// </summary>
        private bool addSuccess;
        private Telerik.WinControls.UI.RadButton btnSelectDocument;
        /// <summary>
        /// Filled by the selection dialog or the Document setter; btnOK_Click refuses to build a
        /// schedule while it is null.
        /// </summary>
        private DocumentProperty document;
        private Telerik.WinControls.UI.RadDateTimePicker dtPlan;
        private IContainer components;
        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadLabel label3;
        private Telerik.WinControls.UI.RadLabel lblDocName;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadButton btnExit;
        private Telerik.WinControls.UI.RadTextBox txtMeno;

        public FRM_ScheduleDocument()
        {
            InitializeComponent();
            // Defaults the plan date to this time tomorrow, replacing the value set during
            // InitializeComponent.
            dtPlan.Value = DateTime.Now.AddDays(1);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            addSuccess = false;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a document there is nothing to schedule, so the user is warned and the form
            // stays open.
            if (document == null)
            {
                MessageBox.Show(Module1.Cmile_96_E65BC236DD<string>(2459566753u), Module1.Cmile_96_83AAD33E1D<string>(673790983u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ReturnMessage returnMessage = null;
            try
            {
                ScheduleProperty scheduleProperty = new ScheduleProperty {
                    ScheduleType = enmScheduleType.Document,
                    DocumentID = document.ID
                };
                scheduleProperty.OpDoc = document;
                scheduleProperty.Meno = txtMeno.Text;
                DateTime time = dtPlan.Value;
                DateTime time2 = DateTime.Now;
                // Accepts plan dates up to six hours in the past. At 14:00, a date of 08:30 passes
                // and 07:30 is refused, and the form stays open.
                if (time < time2.AddHours(-6.0))
                {
                    MessageBox.Show(Module1.Cmile_96_E2F0622090<string>(3603273993u), Module1.Cmile_96_E65BC236DD<string>(4223974128u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                scheduleProperty.PlanDate = dtPlan.Value;
                returnMessage = ScheduleProxy.AddSchedule(scheduleProperty);
                // Stored before the branch, so AddSuccess also reads false after a failed add that
                // leaves the form open.
                addSuccess = returnMessage.ReturnResult;
                if (returnMessage.ReturnResult)
                {
                    base.Close();
                }
                else
                {
                    MessageBox.Show(returnMessage.Message, Module1.Cmile_96_E2F0622090<string>(3313482821u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception)
            {
                // Any exception while building or sending the schedule is logged and shown, and
                // the form stays open; addSuccess keeps its earlier value.
                Log.AddErrorLog(Module1.Cmile_96_83AAD33E1D<string>(3989491421u), Module1.Cmile_96_E65BC236DD<string>(106857327u), Module1.Cmile_96_E2F0622090<string>(4219611005u), exception.Message);
                MessageBox.Show(Module1.Cmile_96_05D28C916D<string>(1005503318u) + exception.Message, Module1.Cmile_96_83AAD33E1D<string>(673790983u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnSelectDocument_Click(object sender, EventArgs e)
        {
            FRM_SelectDocDlg frm_selectDocDlg = new FRM_SelectDocDlg();
            frm_selectDocDlg.ShowDialog(this);
            // A null selection keeps the earlier document and label unchanged.
            if (frm_selectDocDlg.SelectedDocument != null)
            {
                document = frm_selectDocDlg.SelectedDocument;
                lblDocName.Text = document.PathString + Module1.Cmile_96_83AAD33E1D<string>(3663069135u) + document.Name + document.DocumentType;
            }
            // The dialog is disposed only after SelectedDocument has been read.
            frm_selectDocDlg.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void FRM_ScheduleDocument_Shown(object sender, EventArgs e)
        {
            dtPlan.Focus();
        }

        private void InitializeComponent()
        {
            label1 = new Telerik.WinControls.UI.RadLabel();
            lblDocName = new Telerik.WinControls.UI.RadLabel();
            label3 = new Telerik.WinControls.UI.RadLabel();
            dtPlan = new Telerik.WinControls.UI.RadDateTimePicker();
            btnSelectDocument = new Telerik.WinControls.UI.RadButton();
            btnSave = new Telerik.WinControls.UI.RadButton();
            btnExit = new Telerik.WinControls.UI.RadButton();
            txtMeno = new Telerik.WinControls.UI.RadTextBox();
            ((ISupportInitialize) label1).BeginInit();
            ((ISupportInitialize) txtMeno).BeginInit();
            ((ISupportInitialize) lblDocName).BeginInit();
            ((ISupportInitialize) label3).BeginInit();
            ((ISupportInitialize) dtPlan).BeginInit();
            ((ISupportInitialize) btnSelectDocument).BeginInit();
            ((ISupportInitialize) btnSave).BeginInit();
            ((ISupportInitialize) btnExit).BeginInit();
            ((ISupportInitialize) this).BeginInit();
            base.SuspendLayout();
            label1.Location = new Point(0x3B, 100);
            label1.Name = Module1.Cmile_96_E65BC236DD<string>(34510814u);
            label1.Size = new Size(0x47, 0x17);
            label1.TabIndex = 2;
            label1.Text = Module1.Cmile_96_C8DD2DF4E0<string>(4036152107u);
            label1.ThemeName = Module1.Cmile_96_E2F0622090<string>(3302897797u);
            lblDocName.BackColor = SystemColors.Window;
            lblDocName.Font = new Font(Module1.Cmile_96_E2F0622090<string>(1216628424u), 9f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            lblDocName.Location = new Point(0x80, 0x15);
            lblDocName.Name = Module1.Cmile_96_E2F0622090<string>(56658402u);
            lblDocName.Size = new Size(13, 15);
            lblDocName.TabIndex = 7;
            lblDocName.Text = Module1.Cmile_96_E65BC236DD<string>(1534521080u);
            lblDocName.TextAlignment = ContentAlignment.MiddleLeft;
            label3.Location = new Point(12, 0x3A);
            label3.Name = Module1.Cmile_96_05D28C916D<string>(824194238u);
            label3.Size = new Size(0x76, 0x17);
            label3.TabIndex = 8;
            label3.Text = Module1.Cmile_96_83AAD33E1D<string>(3154828771u);
            label3.ThemeName = Module1.Cmile_96_E2F0622090<string>(3302897797u);
            dtPlan.CalendarSize = new Size(300, 300);
            dtPlan.Location = new Point(0x7E, 0x37);
            dtPlan.Name = Module1.Cmile_96_05D28C916D<string>(3760429620u);
            dtPlan.Size = new Size(0x17E, 30);
            dtPlan.TabIndex = 9;
            dtPlan.TabStop = false;
            dtPlan.Text = Module1.Cmile_96_E65BC236DD<string>(592378238u);
            dtPlan.ThemeName = Module1.Cmile_96_E2F0622090<string>(3302897797u);
            dtPlan.Value = new DateTime(0x7e7, 10, 0x11, 11, 0x27, 4, 0x2d7);
            btnSelectDocument.Location = new Point(0x26, 11);
            btnSelectDocument.Name = Module1.Cmile_96_05D28C916D<string>(2476419185u);
            btnSelectDocument.Size = new Size(0x4e, 0x22);
            btnSelectDocument.TabIndex = 10;
            btnSelectDocument.Text = Module1.Cmile_96_E2F0622090<string>(2418739804u);
            btnSelectDocument.ThemeName = Module1.Cmile_96_83AAD33E1D<string>(3307783111u);
            btnSelectDocument.Click += new EventHandler(btnSelectDocument_Click);
            btnSave.Image = Properties.Resources.TJ_save;
            btnSave.Location = new Point(0x97, 0x11F);
            btnSave.Name = Module1.Cmile_96_E65BC236DD<string>(2646883982u);
            btnSave.Size = new Size(0x55, 0x20);
            btnSave.TabIndex = 0x27;
            btnSave.Text = Module1.Cmile_96_E2F0622090<string>(2079616369u);
            btnSave.TextAlignment = ContentAlignment.MiddleRight;
            btnSave.ThemeName = Module1.Cmile_96_C8DD2DF4E0<string>(245043331u);
            btnSave.Click += new EventHandler(btnOK_Click);
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Image = Properties.Resources.TJ_delete;
            btnExit.Location = new Point(0x144, 0x11F);
            btnExit.Name = Module1.Cmile_96_83AAD33E1D<string>(1867150124u);
            btnExit.Size = new Size(0x55, 0x20);
            btnExit.TabIndex = 40;
            btnExit.Text = Module1.Cmile_96_E2F0622090<string>(888090013u);
            btnExit.TextAlignment = ContentAlignment.MiddleRight;
            btnExit.ThemeName = Module1.Cmile_96_E2F0622090<string>(3302897797u);
            btnExit.Click += new EventHandler(btnExit_Click);
            txtMeno.AutoSize = false;
            txtMeno.Location = new Point(0x7e, 100);
            txtMeno.Multiline = true;
            txtMeno.Name = Module1.Cmile_96_83AAD33E1D<string>(3212102568u);
            txtMeno.Size = new Size(0x17E, 0xa8);
            txtMeno.TabIndex = 3;
            txtMeno.ThemeName = Module1.Cmile_96_83AAD33E1D<string>(3307783111u);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x21E, 0x153);
            base.Controls.Add(txtMeno);
            base.Controls.Add(label1);
            base.Controls.Add(btnSelectDocument);
            base.Controls.Add(dtPlan);
            base.Controls.Add(label3);
            base.Controls.Add(lblDocName);
            base.Controls.Add(btnSave);
            base.Controls.Add(btnExit);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = Module1.Cmile_96_C8DD2DF4E0<string>(132162482u);
            base.RootElement.ApplyShapeToControl = true;
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = Module1.Cmile_96_E65BC236DD<string>(816636547u);
            base.ThemeName = Module1.Cmile_96_C8DD2DF4E0<string>(245043331u);
            Shown += new EventHandler(FRM_ScheduleDocument_Shown);
            ((ISupportInitialize) label1).EndInit();
            ((ISupportInitialize) txtMeno).EndInit();
            ((ISupportInitialize) lblDocName).EndInit();
            ((ISupportInitialize) label3).EndInit();
            ((ISupportInitialize) dtPlan).EndInit();
            ((ISupportInitialize) btnSelectDocument).EndInit();
            ((ISupportInitialize) btnSave).EndInit();
            ((ISupportInitialize) btnExit).EndInit();
            ((ISupportInitialize) this).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public bool AddSuccess
        {
            get
            {
                return addSuccess;
            }
        }

        public DocumentProperty Document
        {
            get
            {
                return document;
            }
            set
            {
                // A document from the caller disables selecting another one. Passing null enables
                // the button again but leaves the label showing the last document name.
                btnSelectDocument.Enabled = value == null;
                document = value;
                if (document != null)
                {
                    lblDocName.Text = document.PathString + Module1.Cmile_96_E2F0622090<string>(930430109u) + document.Name + document.DocumentType;
                }
            }
        }
    }
}
