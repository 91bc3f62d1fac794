/*
 * A Telerik form for viewing and editing the index template of one document, then saving it or
 * printing it as a report. The constructors take the document property, either directly or by
 * fetching it by id. They set the title and pass the property's template to the embedded template
 * control. Save starts disabled and is enabled once the control raises a value or selection
 * change. Saving copies the control's template back into the property and sends it through the
 * template proxy. The form closes only when that call succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 文档索引窗体。
    /// </summary>
    public class FRM_DocIndex : Telerik.WinControls.UI.RadForm
    {
        private Telerik.WinControls.UI.RadButton btnCancle;
        private Telerik.WinControls.UI.RadButton btnPrintIndex;
        private Telerik.WinControls.UI.RadButton btnSave;
        /// <summary>
        /// The document being indexed. It is set by the constructors and read by loading, saving
        /// and printing, and stays null when the lookup by id finds nothing.
        /// </summary>
        private SeldeNor.Entity.FolderAndDocument.DocumentProperty documentProperty;
        private IContainer components;
        private Panel panel1;
        private Telerik.WinControls.Themes.TelerikMetroTouchTheme telerikMetroTouchTheme1;
        private SeldeNor.Control.Index.CO_IndexTemplate ucDocIdxTemplate;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public FRM_DocIndex()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public FRM_DocIndex(SeldeNor.Entity.FolderAndDocument.DocumentProperty property)
        {
            this.InitializeComponent();
            // Title is read directly, so property must not be null here.
            this.Text = Module1.Cmile_96_83AAD33E1D<string>(1828457860u) + property.Title + Module1.Cmile_96_05D28C916D<string>(1810989646u);
            // Assigned before InitializeData because InitializeIndexTemplate reads and may fill
            // this property.
            this.documentProperty = property;
            this.InitializeData();
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="documentId">文档主键。</param>
        public FRM_DocIndex(string documentId)
        {
            this.InitializeComponent();
            // The proxy may return null, which the branch below handles.
            this.documentProperty = SeldeNor.OperateProxy.FolderAndDocument.DocumentProxy.GetDocumentProperty(documentId);
            if (this.documentProperty != null)
            {
                this.Text = Module1.Cmile_96_C8DD2DF4E0<string>(4082066662u) + this.documentProperty.Title + Module1.Cmile_96_83AAD33E1D<string>(2873634165u);
                this.InitializeData();
            }
            else
            {
                // InitializeData is skipped here because it needs a non-null property.
                MessageBox.Show(Module1.Cmile_96_C8DD2DF4E0<string>(2261362254u) + documentId + Module1.Cmile_96_C8DD2DF4E0<string>(3434295267u));
                // Closing is deferred to the Load event, so the form shuts itself as soon as it is
                // shown.
                this.Load += delegate { this.Close(); };
            }
        }

        /// <summary>
        /// 取消。
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// 打印。
        /// </summary>
        private void btnPrintIndex_Click(object sender, EventArgs e)
        {
            // Printing needs both the property and its template; otherwise the click does nothing.
            bool flag = (this.documentProperty == null) ? false : (this.documentProperty.IndexTemplate != null);
            if (flag)
            {
                SeldeNor.Control.Report.FRM_Report_Index frm_Report_Index = new SeldeNor.Control.Report.FRM_Report_Index(this.documentProperty);
                frm_Report_Index.ShowDialog();
                // The form shown with ShowDialog is disposed explicitly after the dialog returns.
                frm_Report_Index.Dispose();
                frm_Report_Index = null;
            }
        }

        /// <summary>
        /// 保存。
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The property takes the control's template before the call, so it holds the edits
                // even if the save fails.
                this.documentProperty.IndexTemplate = this.ucDocIdxTemplate.IndexTemplate;
                SeldeNor.OperateProxy.ReturnMessage returnMessage = SeldeNor.OperateProxy.Template.ObjectIndexTemplateProxy.UpdateObjectIndexTemplate(this.documentProperty.ID, this.documentProperty.IndexTemplate);
                bool success = returnMessage.ReturnResult;
                // On a false result the returned message is shown and the form stays open for
                // another try.
                if (!success)
                {
                    MessageBox.Show(returnMessage.Message, Module1.Cmile_96_05D28C916D<string>(3066747029u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    base.Close();
                }
            }
            catch (Exception exception)
            {
                // Exceptions are shown to the user and written to the error log; the form stays
                // open.
                MessageBox.Show(Module1.Cmile_96_E65BC236DD<string>(2603610675u) + exception.Message, Module1.Cmile_96_E2F0622090<string>(2809392002u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SeldeNor.Utility.Log.AddErrorLog(Module1.Cmile_96_E2F0622090<string>(605087079u), Module1.Cmile_96_E2F0622090<string>(2102381512u), Module1.Cmile_96_E65BC236DD<string>(1044179689u), exception.Message);
            }
            finally
            {
                // Restores the cursor on success, failure and exception alike.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.btnCancle = new Telerik.WinControls.UI.RadButton();
            this.btnPrintIndex = new Telerik.WinControls.UI.RadButton();
            this.ucDocIdxTemplate = new SeldeNor.Control.Index.CO_IndexTemplate();
            this.telerikMetroTouchTheme1 = new Telerik.WinControls.Themes.TelerikMetroTouchTheme();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();            
            this.btnPrintIndex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintIndex.Image = Properties.Resources.TJ_printer;
            this.btnPrintIndex.Location = new System.Drawing.Point(3, 6);
            this.btnPrintIndex.Name = Module1.Cmile_96_E2F0622090<string>(1316485378u);
            this.btnPrintIndex.Size = new System.Drawing.Size(79, 32);
            this.btnPrintIndex.TabIndex = 46;
            this.btnPrintIndex.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintIndex.ThemeName = Module1.Cmile_96_05D28C916D<string>(2570428864u);
            this.btnPrintIndex.Text = Module1.Cmile_96_C8DD2DF4E0<string>(4087853747u);
            this.btnPrintIndex.Click += new System.EventHandler(this.btnPrintIndex_Click);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Enabled = false;
            this.btnSave.Image = Properties.Resources.TJ_save;
            this.btnSave.Location = new System.Drawing.Point(184, 6);
            this.btnSave.Margin = new System.Windows.Forms.Padding(150, 3, 3, 3);
            this.btnSave.Name = Module1.Cmile_96_83AAD33E1D<string>(1354306417u);
            this.btnSave.Size = new System.Drawing.Size(79, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ThemeName = Module1.Cmile_96_E65BC236DD<string>(2613963952u);
            this.btnSave.Text = Module1.Cmile_96_05D28C916D<string>(16344412u);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancle.Image = Properties.Resources.TJ_delete;
            this.btnCancle.Location = new System.Drawing.Point(279, 6);
            this.btnCancle.Margin = new System.Windows.Forms.Padding(150, 3, 3, 3);
            this.btnCancle.Name = Module1.Cmile_96_83AAD33E1D<string>(51742222u);
            this.btnCancle.Size = new System.Drawing.Size(79, 32);
            this.btnCancle.TabIndex = 3;
            this.btnCancle.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancle.ThemeName = Module1.Cmile_96_E2F0622090<string>(3302897797u);
            this.btnCancle.Text = Module1.Cmile_96_E65BC236DD<string>(382818808u);
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);            
            this.ucDocIdxTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocIdxTemplate.Location = new System.Drawing.Point(0, 0);
            this.ucDocIdxTemplate.Name = Module1.Cmile_96_05D28C916D<string>(4192105084u);
            this.ucDocIdxTemplate.Size = new System.Drawing.Size(373, 411);
            this.ucDocIdxTemplate.TabIndex = 12;
            this.ucDocIdxTemplate.IndexTemplate = null;
            this.ucDocIdxTemplate.HasModify = false;
            this.ucDocIdxTemplate.ValueChanged += new System.EventHandler(this.ucDocIdxTemplate_ValueChanged);
            this.ucDocIdxTemplate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ucDocIdxTemplate_SelectedIndexChanged);
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btnPrintIndex);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCancle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 411);
            this.panel1.Name = Module1.Cmile_96_E2F0622090<string>(1936017771u);
            this.panel1.Size = new System.Drawing.Size(373, 40);
            this.panel1.TabIndex = 11;
            this.ThemeName = Module1.Cmile_96_05D28C916D<string>(2570428864u);
            this.Text = Module1.Cmile_96_C8DD2DF4E0<string>(4846612u);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.MaximizeBox = false;
            this.MinimizeBox = false;            
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(373, 451);
            this.Controls.Add(this.ucDocIdxTemplate);
            this.Controls.Add(this.panel1);
            this.Name = Module1.Cmile_96_E65BC236DD<string>(1559335797u);
            this.ShowIcon = false;
            this.RootElement.ApplyShapeToControl = true;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrintIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 方法。初始化。
        /// </summary>
        private void InitializeData()
        {
            this.InitializeIndexTemplate();
        }

        /// <summary>
        /// 方法。初始化输入设置。
        /// </summary>
        private void InitializeIndexTemplate()
        {
            // The template list is filled and the template fetched only when the property arrives
            // without one. A supplied template is shown as is, without filling the list.
            if (this.documentProperty.IndexTemplate == null)
            {
                this.ucDocIdxTemplate.FillIndexTemplateList();
                this.documentProperty.IndexTemplate = SeldeNor.OperateProxy.Template.ObjectIndexTemplateProxy.GetObjectIndexTemplate(this.documentProperty.ID);
            }
            // The control always shows the property's template, whether supplied or just fetched.
            this.ucDocIdxTemplate.IndexTemplate = this.documentProperty.IndexTemplate;
        }
        
        /// <summary>
        /// 索引模板选择改变后保存按钮改为可用。
        /// </summary>
        private void ucDocIdxTemplate_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Picking another template counts as an unsaved change.
            this.btnSave.Enabled = true;
        }

        
        /// <summary>
        /// 文档索引模板数据值改变后按钮改为可用。
        /// </summary>
        private void ucDocIdxTemplate_ValueChanged(object sender, EventArgs e)
        {
            // Any edited value makes the template savable.
            this.btnSave.Enabled = true;
        }
    }
}
