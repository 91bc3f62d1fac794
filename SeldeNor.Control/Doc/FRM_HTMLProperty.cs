/*
 * Shows and edits the properties of an HTML document in a dialog, either creating a new record or
 * updating an existing one. The constructor picks the mode and hands a property object to the
 * embedded general-property control. When OK is pressed, the control's input is checked and its
 * property object and modified flag are copied back. The matching proxy add or update call is then
 * made. The form closes only when that call succeeds, and callers read OperateSuccess, HasModify
 * and HTMLProperty afterwards.
 */
using SeldeNor.Control.Doc;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Doc
{
    public class FRM_HTMLProperty : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Copied from the embedded control in btnOK_Click once input passes the check; otherwise
        /// it stays false.
        /// </summary>
        private bool hasModify = false;

        /// <summary>
        /// Becomes true only after the add or update call succeeds, just before closing; Exit
        /// leaves it false.
        /// </summary>
        private bool operateSuccess = false;

        /// <summary>
        /// Chooses the proxy call in btnOK_Click: eNew adds, and every other value takes the update
        /// path.
        /// </summary>
        private eShowElementCommonProperty showType;

        private HTMLDocumentProperty htmlProperty;

        private IContainer components;

        private CO_HTMLGerenalProPerty ucHTMLGerenalProperty1;

        private RadGroupBox tabDocProperty;

        private RadButton btnOK;

        private RadButton btnExit;

        private TelerikMetroTouchTheme telerikMetroTouchTheme1;

        private Panel panel1;

        public bool HasModify
        {
            get
            {
                return this.hasModify;
            }
        }

        public HTMLDocumentProperty HTMLProperty
        {
            get
            {
                return this.htmlProperty;
            }
        }

        public bool OperateSuccess
        {
            get
            {
                return this.operateSuccess;
            }
        }

        /// <summary>
        /// Leaves htmlProperty null and showType at its default, and gives the embedded control no
        /// property object.
        /// </summary>
        public FRM_HTMLProperty()
        {
            this.InitializeComponent();
        }

        public FRM_HTMLProperty(HTMLDocumentProperty htmlDocument, eShowElementCommonProperty showType)
        {
            this.InitializeComponent();
            this.htmlProperty = htmlDocument;
            // For any value other than eNew or eView, the control keeps the null property set in
            // InitializeComponent and the title is left unchanged.
            switch (showType)
            {
                case eShowElementCommonProperty.eNew:
                    {
                        this.Text = Module1.Cmile_96_E2F0622090<string>(333066645u);
                        // The caller's object is discarded in new mode, and this one fresh
                        // instance is shared with the control so its edits land in it.
                        this.htmlProperty = new HTMLDocumentProperty();
                        this.ucHTMLGerenalProperty1.HTMLProperty = this.htmlProperty;
                        break;
                    }

                case eShowElementCommonProperty.eView:
                    {
                        this.ucHTMLGerenalProperty1.HTMLProperty = htmlDocument;
                        // View mode dereferences htmlDocument, so it must not be null here.
                        this.Text = htmlDocument.Name + Module1.Cmile_96_E2F0622090<string>(2793211168u);
                        break;
                    }
            }
            this.showType = showType;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ReturnMessage returnMessage = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                returnMessage = null;
                // A true result means the input is invalid, and the dialog stays open for
                // correction.
                if (this.ucHTMLGerenalProperty1.CheckInputError())
                {
                    this.operateSuccess = false;
                    return;
                }
                // Read back from the control rather than kept from the constructor, so what gets
                // saved is whatever the control now holds.
                this.htmlProperty = this.ucHTMLGerenalProperty1.HTMLProperty;
                this.hasModify = this.ucHTMLGerenalProperty1.HasModify;
                // A null property returns without saving or closing.
                if (this.htmlProperty == null)
                {
                    return;
                }
                if (this.showType == eShowElementCommonProperty.eNew)
                {
                    returnMessage = SeldeNor.OperateProxy.FolderAndDocument.HTMLDocumentProxy.AddHTMLDocumentInfo(this.htmlProperty);
                    // On failure the proxy's message is shown and the form stays open so the user
                    // can retry.
                    if (!returnMessage.ReturnResult)
                    {
                        MessageBox.Show(returnMessage.Message, Module1.Cmile_96_E65BC236DD<string>(3894860941u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                else
                {
                    returnMessage = SeldeNor.OperateProxy.FolderAndDocument.HTMLDocumentProxy.UpdateHTMLDocumentInfo(this.htmlProperty);
                    if (!returnMessage.ReturnResult)
                    {
                        this.operateSuccess = false;
                        MessageBox.Show(returnMessage.Message, Module1.Cmile_96_05D28C916D<string>(702868686u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // Set before Close so that a caller checking OperateSuccess after the dialog
                // returns sees it.
                this.operateSuccess = true;
                base.Close();
            }
            catch (Exception exception)
            {
                // Any exception is shown and logged, and the form stays open.
                Exception exception1 = exception;
                MessageBox.Show(Module1.Cmile_96_83AAD33E1D<string>(1699763915u) + exception1.Message, Module1.Cmile_96_83AAD33E1D<string>(3640740813u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SeldeNor.Utility.Log.AddErrorLog(Module1.Cmile_96_83AAD33E1D<string>(3989491421u), Module1.Cmile_96_05D28C916D<string>(2578768930u), Module1.Cmile_96_05D28C916D<string>(2123322840u), exception1.Message);
            }
            finally
            {
                // Also runs after the early returns above, so the wait cursor is always reset.
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not during
            // finalization.
            if ((!disposing ? false : this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 38-pixel bottom panel holding OK and Exit, with the group box filling the 380
        /// by 381 area above it. The form is fixed-size, centred on its parent and top-most.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnOK = new RadButton();
            this.btnExit = new RadButton();
            ((ISupportInitialize)this).BeginInit();
            this.tabDocProperty = new RadGroupBox();
            this.ucHTMLGerenalProperty1 = new CO_HTMLGerenalProPerty();
            this.telerikMetroTouchTheme1 = new TelerikMetroTouchTheme();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.btnOK).BeginInit();
            ((ISupportInitialize)this.btnExit).BeginInit();
            ((ISupportInitialize)this.tabDocProperty).BeginInit();
            this.tabDocProperty.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 381);
            this.panel1.Name = Module1.Cmile_96_C8DD2DF4E0<string>(4085375021u);
            this.panel1.Size = new Size(380, 38);
            this.panel1.TabIndex = 5;
            ((RadControl)this.btnOK).ThemeName = Module1.Cmile_96_05D28C916D<string>(2570428864u);
            this.btnOK.Location = new Point(67, 2);
            this.btnOK.Name = Module1.Cmile_96_E2F0622090<string>(1307500640u);
            this.btnOK.Size = new Size(76, 32);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = Module1.Cmile_96_83AAD33E1D<string>(4270971545u);
            this.btnOK.TextAlignment = ContentAlignment.MiddleRight;
            this.btnOK.Image = Properties.Resources.TJ_save;
            ((System.Windows.Forms.Control)this.btnOK).Click += new EventHandler(this.btnOK_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = Properties.Resources.TJ_delete;
            this.btnExit.Location = new Point(208, 2);
            this.btnExit.Name = Module1.Cmile_96_05D28C916D<string>(856237107u);
            this.btnExit.Size = new Size(81, 32);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = Module1.Cmile_96_83AAD33E1D<string>(2092549327u);
            this.btnExit.TextAlignment = ContentAlignment.MiddleRight;
            ((RadControl)this.btnExit).ThemeName = Module1.Cmile_96_C8DD2DF4E0<string>(245043331u);
            ((System.Windows.Forms.Control)this.btnExit).Click += new EventHandler(this.btnExit_Click);
            this.tabDocProperty.AccessibleRole = AccessibleRole.Grouping;
            this.tabDocProperty.Controls.Add(this.ucHTMLGerenalProperty1);
            this.tabDocProperty.Dock = DockStyle.Fill;
            this.tabDocProperty.GroupBoxStyle = RadGroupBoxStyle.Office;
            this.tabDocProperty.HeaderText = "";
            this.tabDocProperty.Location = new Point(0, 0);
            this.tabDocProperty.Name = Module1.Cmile_96_E2F0622090<string>(362625217u);
            this.tabDocProperty.Size = new Size(380, 381);
            this.tabDocProperty.TabIndex = 6;
            ((RadControl)this.tabDocProperty).ThemeName = Module1.Cmile_96_E65BC236DD<string>(2613963952u);
            this.ucHTMLGerenalProperty1.BackColor = SystemColors.Control;
            this.ucHTMLGerenalProperty1.Dock = DockStyle.Fill;
            this.ucHTMLGerenalProperty1.HTMLProperty = null;
            this.ucHTMLGerenalProperty1.Location = new Point(2, 18);
            this.ucHTMLGerenalProperty1.Name = Module1.Cmile_96_E65BC236DD<string>(434609093u);
            this.ucHTMLGerenalProperty1.Size = new Size(376, 361);
            this.ucHTMLGerenalProperty1.TabIndex = 0;
            ((System.Windows.Forms.Control)this).AccessibleRole = AccessibleRole.Dialog;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 419);
            ((System.Windows.Forms.Control)this).Controls.Add(this.tabDocProperty);
            ((System.Windows.Forms.Control)this).Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Module1.Cmile_96_83AAD33E1D<string>(325040375u);
            this.RootElement.ApplyShapeToControl = true;
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ThemeName = Module1.Cmile_96_83AAD33E1D<string>(3307783111u);
            base.TopMost = true;
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.btnOK).EndInit();
            ((ISupportInitialize)this.btnExit).EndInit();
            ((ISupportInitialize)this.tabDocProperty).EndInit();
            this.tabDocProperty.ResumeLayout(false);
            ((ISupportInitialize)this).EndInit();
            base.ResumeLayout(false);
        }
    }
}
