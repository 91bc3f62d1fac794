/*
 * Shows one stored document's scanned page images beside its index-field panel, lets the user
 * scan, insert, delete and print pages, and saves page data and index values on exit. InitForm
 * must run before the form is shown: it keeps the DocumentProperty, points the shared
 * ScanFileManager.DocumentsRootPath at that document's store root, and opens the index panel. The
 * Shown handler then loads the pages into the CO_ScanDoc control. Both scan toggles share one
 * CheckedChanged handler that sets the scan mode, and RefreshButtons and RefreshStatus bring the
 * toolbar and status bar back in line after each change. Closing is refused until the exit
 * button's save succeeds, unless the form is read-only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SeldeNor.Control.Index;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.ObjectStoreArea;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Scan
{
    public class FRM_ScanImageView : RadForm
    {
        /// <summary>
        /// Hides the main toolbar and lets the form close without the save step; computed in
        /// InitForm.
        /// </summary>
        private bool isReadOnly;

        /// <summary>
        /// Set only by the exit button before saving and cleared again when the save fails, so
        /// FormClosing lets a close through only after a successful save.
        /// </summary>
        private bool isExiting;

        private ToolStripSeparator btn3;

        private ToolStripSeparator btn4;

        private Button btnClear;

        private ToolStripButton btnDeletePage;

        private ToolStripButton btnDocIndex;

        private ToolStripButton btnExit;

        private ToolStripDropDownButton btnPrint;

        private ToolStripButton btnScanInsertPage;

        private ToolStripButton btnScanPage;

        /// <summary>
        /// Metadata of the open document, set by InitForm; its ID keys the index-template and
        /// store-area lookups, and SaveDocument writes Size, PageCount, ModifyDate and the index
        /// template back through it.
        /// </summary>
        private DocumentProperty documentProperty;

        /// <summary>
        /// ScanFileManager.DocumentsRootPath as it was before InitForm replaced it; FormClosing
        /// puts it back.
        /// </summary>
        private string scanRootPath;

        private IContainer components;

        private ToolStripLabel lblCurrentDocName;

        private ToolStripLabel lblDocName;

        private ToolStripLabel lblPageCount;

        private ToolStripMenuItem mnuPrint_ImageSize;

        private ToolStripMenuItem mnuPrint_PaperFit;

        private Panel panel1;

        private SplitContainer scMain;

        private ToolStripLabel toolStripLabel2;

        private ToolStrip tsMain;

        private ToolStripSeparator tsSpace1;

        private ToolStrip tsState;

        private ToolStripLabel txtCurrentDocName;

        private ToolStripLabel txtPageCount;

        private CO_IndexTemplate ucIndexTemplate1;

        private CO_ScanDoc ucScanDoc1;

        public FRM_ScanImageView()
        {
            InitializeComponent();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ucIndexTemplate1.ClearFieldsValue();
        }

        private void btnDeletePage_Click(object sender, EventArgs e)
        {
            ucScanDoc1.DeletePage();
            RefreshButtons();
        }

        /// <summary>
        /// Turning the toggle on fetches the template from the server only while IndexTemplate is
        /// still null, shows the right-hand panel and clears both scan toggles, which leaves
        /// scanning mode. Turning it off only collapses the panel.
        /// </summary>
        private void btnDocIndex_CheckedChanged(object sender, EventArgs e)
        {
            if (btnDocIndex.Checked)
            {
                Cursor = Cursors.WaitCursor;
                bool flag = documentProperty.IndexTemplate == null;
                if (flag)
                {
                    documentProperty.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(documentProperty.ID);
                }

                ucIndexTemplate1.FillIndexTemplateList();
                ucIndexTemplate1.IndexTemplate = documentProperty.IndexTemplate;
                scMain.Panel2Collapsed = false;
                btnScanPage.Checked = false;
                btnScanInsertPage.Checked = false;
                Cursor = Cursors.Default;
            }
            else
            {
                scMain.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// The form is closed inside SaveDocument and only on success; isExiting is raised first so
        /// FormClosing does not block that close.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            isExiting = true;
            SaveDocument();
        }

        /// <summary>
        /// Runs for both the scan and insert buttons. The scan panel shows while either is checked,
        /// and the scan type is insert whenever the insert button is checked, otherwise new scan.
        /// With no page selected (SelectPageIndex below zero), checking insert shows a warning, but
        /// the mode is still set.
        /// </summary>
        private void btnScanInsertPage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool flag2 = btnScanInsertPage.Checked;
                if (flag2 && ucScanDoc1.SelectPageIndex < 0)
                {
                    MessageBox.Show("请先选择插页位置", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                ucScanDoc1.ShowScanPanel = (btnScanPage.Checked || btnScanInsertPage.Checked);
                if (flag2)
                {
                    ucScanDoc1.ScanType = enmScanType.eInsertScan;
                }
                else
                {
                    ucScanDoc1.ScanType = enmScanType.eNewScan;
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("ScanRJ", "FRM_ScanImageView", "", ex.Message);
            }
            finally
            {
                RefreshButtons();
                RefreshStatus();
            }
        }

        /// <summary>
        /// Insert mode is kept only while scan mode is on. Otherwise it is unchecked again, which
        /// runs the shared CheckedChanged handler a second time and returns the scan type to new
        /// scan.
        /// </summary>
        private void btnScanInsertPage_Click(object sender, EventArgs e)
        {
            bool flag = !btnScanPage.Checked;
            if (flag)
            {
                MessageBox.Show("请先选择不为空的文档", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnScanInsertPage.Checked = false;
            }
        }

        /// <summary>
        /// While insert mode is on, the scan button is forced back to unchecked, so scan mode
        /// cannot change until insert mode is left.
        /// </summary>
        private void btnScanPage_Click(object sender, EventArgs e)
        {
            bool @checked = btnScanInsertPage.Checked;
            bool flag = @checked;
            if (flag)
            {
                MessageBox.Show("请退出插页扫描模式", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnScanPage.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && components != null;
            if (flag)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows a save reminder and cancels the close unless the exit path set isExiting or the
        /// form is read-only. The replaced scan root is restored only when the close goes ahead, so
        /// a cancelled close keeps the document's root in effect.
        /// </summary>
        private void FRM_ScanImageView_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool flag = !isExiting && !isReadOnly;
            if (flag)
            {
                MessageBox.Show("退出前请保存单证。", "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
            else
            {
                ScanFileManager.DocumentsRootPath = scanRootPath;
            }
        }

        /// <summary>
        /// Loads the pages of the document's current version once the form is visible. If
        /// construction throws, the error is logged and Document stays null. The finally block,
        /// which runs despite the returns, then disables the page buttons and blanks the status
        /// bar.
        /// </summary>
        private void FRM_ScanImageView_Shown(object sender, EventArgs e)
        {
            try
            {
                ucScanDoc1.Document = new Document(documentProperty.CurrentVerID);
                return;
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("ScanRJ", "FRM_ScanImageView", "FRM_ScanImageView_FormClosing->FRM_ScanImageView_Shown", ex.Message);
                return;
            }
            finally
            {
                RefreshButtons();
                RefreshStatus();
            }
        }

        /// <summary>
        /// Must be called before the form is shown, because Shown and the button handlers read
        /// documentProperty. A failure is logged and reported, and the form keeps whatever state
        /// was set before the exception.
        /// </summary>
        public void InitForm(DocumentProperty property, bool readOnly)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                documentProperty = property;
                Text = documentProperty.FullName;
                scanRootPath = ScanFileManager.DocumentsRootPath;
                ScanFileManager.DocumentsRootPath = FileManager.GetDocumentStoreRootPath(property);
                // The form is writable only when readOnly is false and the edition is neither
                // eGeneral nor the edition whose numeric value is 350.
                isReadOnly = (!(!readOnly && AU.SystemEdition != eSystemEdition.eGeneral) || (int)AU.SystemEdition == 350);
                tsMain.Visible = !isReadOnly;
                btnDocIndex.Checked = true;
                // The handler is called directly because setting Checked to true raises no event
                // when it is already true. When an event does fire, the null check still keeps the
                // template fetch to one.
                btnDocIndex_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("ScanRJ", "FRM_ScanImageView", "", ex.Message);
                MessageBox.Show("打开单证失败!\uff1f" + ex.Message, "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Both scan toggles are wired to btnScanInsertPage_CheckedChanged. The scan control starts
        /// disabled with no document, and the right-hand index panel keeps its width when the form
        /// resizes.
        /// </summary>
        private void InitializeComponent()
        {
            txtPageCount = new ToolStripLabel();
            ucIndexTemplate1 = new CO_IndexTemplate();
            tsMain = new ToolStrip();
            btnScanPage = new ToolStripButton();
            btnScanInsertPage = new ToolStripButton();
            btnDeletePage = new ToolStripButton();
            btn3 = new ToolStripSeparator();
            btnDocIndex = new ToolStripButton();
            btnPrint = new ToolStripDropDownButton();
            mnuPrint_PaperFit = new ToolStripMenuItem();
            mnuPrint_ImageSize = new ToolStripMenuItem();
            btn4 = new ToolStripSeparator();
            lblDocName = new ToolStripLabel();
            btnExit = new ToolStripButton();
            tsState = new ToolStrip();
            lblCurrentDocName = new ToolStripLabel();
            txtCurrentDocName = new ToolStripLabel();
            tsSpace1 = new ToolStripSeparator();
            lblPageCount = new ToolStripLabel();
            toolStripLabel2 = new ToolStripLabel();
            panel1 = new Panel();
            btnClear = new Button();
            scMain = new SplitContainer();
            ucScanDoc1 = new CO_ScanDoc();
            tsMain.SuspendLayout();
            tsState.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)scMain).BeginInit();
            scMain.Panel1.SuspendLayout();
            scMain.Panel2.SuspendLayout();
            scMain.SuspendLayout();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            txtPageCount.Margin = new Padding(0, 1, 4, 2);
            ucIndexTemplate1.Dock = DockStyle.Fill;
            ucIndexTemplate1.HasModify = false;
            ucIndexTemplate1.IndexTemplate = null;
            ucIndexTemplate1.Location = new Point(0, 0);
            ucIndexTemplate1.Name = "ucIndexTemplate1";
            ucIndexTemplate1.Size = new Size(252, 531);
            ucIndexTemplate1.TabIndex = 0;
            tsMain.BackColor= System.Drawing.SystemColors.Control;
            tsMain.GripStyle = ToolStripGripStyle.Hidden;
            tsMain.Items.AddRange(new ToolStripItem[]
            {
                btnScanPage,
                btnScanInsertPage,
                btnDeletePage,
                btn3,
                btnDocIndex,
                btnPrint,
                btn4,
                lblDocName,
                btnExit
            });
            tsMain.Location = new Point(0, 0);
            tsMain.Name = "tsMain";
            tsMain.ShowItemToolTips = false;
            tsMain.Size = new Size(990, 31);
            tsMain.TabIndex = 10;
            tsMain.Text = "ToolStrip2";
            btnScanPage.CheckOnClick = true;
            btnScanPage.Image = Properties.Resources.TJ_scan_24;
            btnScanPage.ImageScaling = ToolStripItemImageScaling.None;
            btnScanPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnScanPage.Margin = new Padding(5, 1, 0, 2);
            btnScanPage.Name = "btnScanPage";
            btnScanPage.Size = new Size(72, 28);
            btnScanPage.Text = "扫描";
            btnScanPage.CheckedChanged += new EventHandler(btnScanInsertPage_CheckedChanged);
            btnScanPage.Click += new EventHandler(btnScanPage_Click);
            btnScanInsertPage.CheckOnClick = true;
            btnScanInsertPage.Image = Properties.Resources.TJ_btnAdd;
            btnScanInsertPage.ImageScaling = ToolStripItemImageScaling.None;
            btnScanInsertPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnScanInsertPage.Margin = new Padding(5, 1, 0, 2);
            btnScanInsertPage.Name = "btnScanInsertPage";
            btnScanInsertPage.Size = new Size(72, 28);
            btnScanInsertPage.Text = "插页";
            btnScanInsertPage.CheckedChanged += new EventHandler(btnScanInsertPage_CheckedChanged);
            btnScanInsertPage.Click += new EventHandler(btnScanInsertPage_Click);
            btnDeletePage.Image = Properties.Resources.TJ_box;
            btnDeletePage.ImageScaling = ToolStripItemImageScaling.None;
            btnDeletePage.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnDeletePage.Margin = new Padding(5, 1, 0, 2);
            btnDeletePage.Name = "btnDeletePage";
            btnDeletePage.Size = new Size(72, 28);
            btnDeletePage.Text = "删页";
            btnDeletePage.ToolTipText = "删除已扫描的一页图像";
            btnDeletePage.Click += new EventHandler(btnDeletePage_Click);
            btn3.Name = "btn3";
            btn3.Size = new Size(6, 31);
            btnDocIndex.CheckOnClick = true;
            btnDocIndex.Image = Properties.Resources.TJ_TOP4;
            btnDocIndex.ImageScaling = ToolStripItemImageScaling.None;
            btnDocIndex.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnDocIndex.Margin = new Padding(5, 1, 0, 2);
            btnDocIndex.Name = "btnDocIndex";
            btnDocIndex.Size = new Size(60, 28);
            btnDocIndex.Text = "索引";
            btnDocIndex.ToolTipText = "显示文档索引";
            btnDocIndex.CheckedChanged += new EventHandler(btnDocIndex_CheckedChanged);
            btnPrint.Image = Properties.Resources.TJ_printer;
            btnPrint.ImageScaling = ToolStripItemImageScaling.None;
            btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnPrint.Margin = new Padding(5, 1, 0, 2);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(69, 28);
            btnPrint.Text = "打印";
            btnPrint.DropDownItems.AddRange(new ToolStripItem[]
            {
                mnuPrint_PaperFit,
                mnuPrint_ImageSize
            });
            mnuPrint_PaperFit.Name = "mnuPrint_PaperFit";
            mnuPrint_PaperFit.Size = new Size(124, 22);
            mnuPrint_PaperFit.Text = "适应纸张大小";
            mnuPrint_PaperFit.Click += new EventHandler(mnuPrint_PaperFit_Click);
            mnuPrint_ImageSize.Name = "mnuPrint_ImageSize";
            mnuPrint_ImageSize.Size = new Size(124, 22);
            mnuPrint_ImageSize.Text = "按图像实际大小";
            mnuPrint_ImageSize.Click += new EventHandler(mnuPrint_ImageSize_Click);
            btn4.Name = "btn4";
            btn4.Size = new Size(6, 31);
            lblDocName.Alignment = ToolStripItemAlignment.Right;
            lblDocName.Name = "lblDocName";
            lblDocName.Size = new Size(20, 28);
            lblDocName.Text = "单证";
            btnExit.Image = Properties.Resources.TJ_delete;
            btnExit.ImageScaling = ToolStripItemImageScaling.None;
            btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnExit.Margin = new Padding(5, 1, 0, 2);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(60, 28);
            btnExit.Text = "退出";
            btnExit.Click += new EventHandler(btnExit_Click);
            tsState.Dock = DockStyle.Bottom;
            tsState.GripStyle = ToolStripGripStyle.Hidden;
            tsState.Items.AddRange(new ToolStripItem[]
            {
                lblCurrentDocName,
                txtCurrentDocName,
                tsSpace1,
                lblPageCount,
                txtPageCount,
                toolStripLabel2
            });
            tsState.Location = new Point(0, 600);
            tsState.Name = "tsState";
            tsState.RightToLeft = RightToLeft.No;
            tsState.Size = new Size(990, 25);
            tsState.TabIndex = 11;
            tsState.Text = "ToolStrip1";
            lblCurrentDocName.Name = "lblCurrentDocName";
            lblCurrentDocName.RightToLeft = RightToLeft.No;
            lblCurrentDocName.Size = new Size(47, 22);
            lblCurrentDocName.Text = "当前单证:";
            txtCurrentDocName.Name = "txtCurrentDocName";
            txtCurrentDocName.Size = new Size(109, 22);
            txtCurrentDocName.Text = "单证";
            tsSpace1.Name = "tsSpace1";
            tsSpace1.Size = new Size(6, 25);
            lblPageCount.Name = "lblPageCount";
            lblPageCount.RightToLeft = RightToLeft.No;
            lblPageCount.Size = new Size(47, 22);
            lblPageCount.Text = "图像页数";
            txtPageCount.Name = "txtPageCount";
            txtPageCount.Size = new Size(15, 22);
            txtPageCount.Text = "0";
            toolStripLabel2.Alignment = ToolStripItemAlignment.Right;
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new Size(320, 22);
            toolStripLabel2.Text = "本软件所扫描之单证仅限于示例公司软件生成之合法单证使用。";
            panel1.Controls.Add(btnClear);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 531);
            panel1.Name = "panel1";
            panel1.Size = new Size(252, 38);
            panel1.TabIndex = 3;
            btnClear.FlatStyle = FlatStyle.Popup;
            btnClear.Image = Properties.Resources.TJ_close;
            btnClear.ImageAlign = ContentAlignment.MiddleLeft;
            btnClear.Location = new Point(87, 3);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(88, 32);
            btnClear.TabIndex = 1;
            btnClear.Text = "重置";
            btnClear.TextAlign = ContentAlignment.MiddleRight;
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += new EventHandler(btnClear_Click);
            scMain.Dock = DockStyle.Fill;
            scMain.FixedPanel = FixedPanel.Panel2;
            scMain.Location = new Point(0, 31);
            scMain.Name = "scMain";
            scMain.Panel1.Controls.Add(ucScanDoc1);
            scMain.Panel2.Controls.Add(panel1);
            scMain.Panel2.Controls.Add(ucIndexTemplate1);
            scMain.Size = new Size(990, 569);
            scMain.SplitterDistance = 734;
            scMain.TabIndex = 12;
            ucScanDoc1.Dock = DockStyle.Fill;
            ucScanDoc1.Document = null;
            ucScanDoc1.Enabled = false;
            ucScanDoc1.HasModify = false;
            ucScanDoc1.Location = new Point(0, 0);
            ucScanDoc1.Name = "ucScanDoc1";
            ucScanDoc1.ScanType = enmScanType.eNewScan;
            ucScanDoc1.ShowScanPanel = false;
            ucScanDoc1.Size = new Size(734, 569);
            ucScanDoc1.TabIndex = 2;
            Controls.Add(scMain);
            Controls.Add(tsMain);
            Controls.Add(tsState);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(990, 625);
            Name = "FRM_ScanImageView";
            base.RootElement.ApplyShapeToControl = true;
            base.ShowIcon = false;
            base.ThemeName = "TelerikMetroTouch";
            Text = "扫描文档";
            base.WindowState = FormWindowState.Maximized;
            FormClosing += FRM_ScanImageView_FormClosing;
            Shown += FRM_ScanImageView_Shown;
            tsMain.ResumeLayout(false);
            tsMain.PerformLayout();
            tsState.ResumeLayout(false);
            tsState.PerformLayout();
            panel1.ResumeLayout(false);
            scMain.Panel1.ResumeLayout(false);
            scMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)scMain).EndInit();
            scMain.ResumeLayout(false);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// With no document, all three page buttons are disabled and both scan toggles are cleared;
        /// that re-enters the shared handler and this method once more, and stops there because
        /// Checked no longer changes. With a document, scanning is always enabled, while insert and
        /// delete need at least one page.
        /// </summary>
        private void RefreshButtons()
        {
            bool flag = ucScanDoc1.Document == null;
            if (flag)
            {
                btnScanPage.Enabled = false;
                btnScanInsertPage.Enabled = false;
                btnDeletePage.Enabled = false;
                btnScanPage.Checked = false;
                btnScanInsertPage.Checked = false;
            }
            else
            {
                btnScanPage.Enabled = true;
                btnScanInsertPage.Enabled = (ucScanDoc1.Document.PagesCount > 0);
                btnDeletePage.Enabled = (ucScanDoc1.Document.PagesCount > 0);
            }
        }

        /// <summary>
        /// Shows the document name and page count, or blanks both with no document. Exceptions are
        /// logged, and the strip is repainted either way.
        /// </summary>
        private void RefreshStatus()
        {
            try
            {
                bool flag = ucScanDoc1.Document != null;
                if (flag)
                {
                    txtCurrentDocName.Text = documentProperty.Name;
                    txtPageCount.Text = ucScanDoc1.Document.PagesCount.ToString();
                }
                else
                {
                    txtCurrentDocName.Text = "";
                    txtPageCount.Text = "";
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("SDS", "ScanRJ->FRM_ScanImageView", "method_6", ex.Message);
            }
            finally
            {
                tsState.Refresh();
            }
        }

        private void ResetScanButtons()
        {
            btnScanInsertPage.Checked = false;
            btnScanPage.Checked = false;
        }

        /// <summary>
        /// Saves page data, metadata and index values, then closes the form only if every server
        /// update it makes succeeds. On failure, isExiting is reset so the closing guard applies
        /// again.
        /// </summary>
        private void SaveDocument()
        {
            bool saved = false;
            try
            {
                Cursor = Cursors.WaitCursor;
                if (ucScanDoc1.Document != null)
                {
                    bool flag = ucScanDoc1.Document.PagesCount > 0;
                    if (flag)
                    {
                        // The first page's image file (page path plus ".tif") is copied into the
                        // store area as the document's ".doc" file, in a folder named by the
                        // document ID under the default store path.
                        string text = ScanFileManager.GetPageImagePath(ucScanDoc1.Document.DocumentName, ucScanDoc1.Document[0].ID) + ".tif";
                        ObjectStoreArea ceObjectStoreArea = ObjectStoreAreaProxy.GetObjectStoreAre(documentProperty.ID);
                        string text2 = Path.Combine(Path.Combine(FileManager.GetDocumentDefaultStorePath(ceObjectStoreArea), documentProperty.ID), FileManager.GetDocumentName(documentProperty) + ".doc");
                        FileManager.CopyFile(text, text2);
                        long num = 0L;
                        int num2 = 0;
                        // Size is the byte total of all page files, read from the page path
                        // without the ".tif" suffix. For example, pages of 1000, 2000 and 500
                        // bytes store "3500". A document with no pages leaves Size unchanged.
                        while (num2 < ucScanDoc1.Document.PagesCount)
                        {
                            FileInfo fileInfo = new FileInfo(ScanFileManager.GetPageImagePath(ucScanDoc1.Document.DocumentName, ucScanDoc1.Document[num2].ID));
                            num += fileInfo.Length;
                            num2++;
                        }

                        documentProperty.Size = num.ToString();
                    }

                    // PageCount is written only when the scan control reports changes, while
                    // ModifyDate is set on every save.
                    bool hasModify = ucScanDoc1.HasModify;
                    if (hasModify)
                    {
                        documentProperty.PageCount = ucScanDoc1.Document.PagesCount;
                    }
                }

                ((BaseObject)documentProperty).ModifyDate = DateTime.Now;
                ReturnMessage returnMessage = DocumentProxy.UpdateDocumentInfo(documentProperty);
                bool flag2 = !returnMessage.ReturnResult;
                if (flag2)
                {
                    MessageBox.Show(returnMessage.Message, "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    ucScanDoc1.HasModify = false;
                    // The edited template replaces the stored one only if the index control
                    // reports changes. Both modified flags are cleared only after the document
                    // update succeeds.
                    if (ucIndexTemplate1.HasModify)
                    {
                        documentProperty.IndexTemplate = ucIndexTemplate1.IndexTemplate;
                    }

                    ucIndexTemplate1.HasModify = false;
                    bool flag3 = ucIndexTemplate1.IndexTemplate != null;
                    if (flag3)
                    {
                        returnMessage = ObjectIndexTemplateProxy.UpdateObjectIndexTemplate(((BaseObject)documentProperty).ID, documentProperty.IndexTemplate);
                        bool flag4 = !returnMessage.ReturnResult;
                        if (flag4)
                        {
                            MessageBox.Show("系统出错，单证索引信息保存失败!\uff1f" + returnMessage.Message, "系统消息", MessageBoxButtons.OK);
                        }
                    }

                    // saved takes the result of the last call made: the index-template update when
                    // one ran, otherwise the document update.
                    saved = returnMessage.ReturnResult;
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("ScanRJ", "FRM_ScanImageView", "SaveDocument", ex.Message);
                MessageBox.Show("系统出错，单证信息保存失败!\uff1f" + ex.Message, "系统消息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor = Cursors.Default;
                if (saved)
                {
                    // Form.Close re-enters FormClosing, which passes because isExiting is still
                    // true.
                    ucScanDoc1.Close();
                    Close();
                }
                else
                {
                    isExiting = false;
                }
            }
        }

        private void mnuPrint_ImageSize_Click(object sender, EventArgs e)
        {
            // false prints each image at its own size; the paper-fit item passes true.
            ucScanDoc1.PrintDocument(false);
        }

        private void mnuPrint_PaperFit_Click(object sender, EventArgs e)
        {
            ucScanDoc1.PrintDocument(true);
        }
    }
}
