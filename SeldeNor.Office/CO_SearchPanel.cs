/*
 * Hosts a search screen: the left pane picks a record kind (documents or all), a folder scope and
 * one of three query modes, and the right pane shows the results in a result view. InitUserControl
 * must run after construction, because it creates the folder tree combo that the search and tab
 * handlers later read, and it builds the document criteria editor. Each radio handler swaps the
 * single criteria editor on the general page and sets the other editor field to null, and
 * btnSearch_Click reads whichever editor is set. A search either sends keywords to the full-text
 * index or builds an SQL string from the active editor, narrows it by folder and binds the rows to
 * the result view. Two status-bar buttons toggle whether the criteria pane is collapsed.
 */
using SeldeNor.Entity;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.OperateProxy.Search;
using SeldeNor.Entity.Search;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Utility;
using SeldeNor.Control;
using SeldeNor.Control.Doc;
using SeldeNor.Control.Search;
using SeldeNor.Control.Folder;
using SeldeNor.Entity.Template;

namespace SeldeNor.Office
{
    /// <summary>
    /// SearchPanel control.
    /// </summary>
    public partial class CO_SearchPanel : System.Windows.Forms.UserControl
    {
        #region initialize
        public CO_SearchPanel()
        {
            InitializeComponent();
            // The two company items in the status strip are shown or hidden together according to
            // the system setting.
            if (SystemConfig.ShowCompanyInfo)
            {
                this.lblOEM.Visible = true;
                this.lblCMP.Visible = true;
            }
            else
            {
                this.lblOEM.Visible = false;
                this.lblCMP.Visible = false;
            }
        }

        /// <summary>
        /// The wait cursor is restored in finally even when setup fails, and failures are logged
        /// and shown instead of being thrown to the caller. Calling the document radio handler
        /// directly builds the document criteria editor. The designer starts with documents
        /// checked, and the handler acts only while ucDocGerenal is still null.
        /// </summary>
        public void InitUserControl()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.InitFolderTreeCombo();
                this.rdbDocument_CheckedChanged(null, null);
                this.rdbDocument.IsChecked = true;
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("系统提示", "CO_SearchPanel.InitUserControl", "窗体初始化", exception.Message);
                MessageBox.Show("窗体初始化出现异常：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion;

        #region Events
        /// <summary>
        /// Subscribers attach straight to the result view's event, so this panel keeps no handler
        /// list of its own and the view raises the event itself.
        /// </summary>
        public event SeldeNor.Control.FolderOrDocument_GotoSelectFolder GotoSelectDocumentFolder
        {
            add
            {
                this.ucSearchResultView1.GotoSelectDocumentFolder += value;
            }
            remove
            {
                this.ucSearchResultView1.GotoSelectDocumentFolder -= value;
            }
        }

        #endregion;

        #region Methods
        #region private method

        /// <summary>
        /// The tree combo is created in code rather than by the designer, and its string argument
        /// is passed through as given. It is docked to fill panel1 inside the document type group.
        /// Its drop-down height is set after the control has been added to panel1.
        /// </summary>
        private void InitFolderTreeCombo()
        {
            this.panel1.SuspendLayout();
            this.cboTreeView = new SeldeNor.Control.Folder.FolderComboxTreeView.Combos.TreeCombo("141,23,202,35:23:141:35:202:0:202:23", false);
            this.cboTreeView.Location = new System.Drawing.Point(5, 20);
            this.cboTreeView.Text = "全部";
            this.cboTreeView.TreeImageList = null;
            this.cboTreeView.TreeImageList = this.imageListFolder;
            this.cboTreeView.Name = "cboTreeView";
            this.cboTreeView.TabIndex = 0;
            this.cboTreeView.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.cboTreeView);
            this.panel1.ResumeLayout();
            cboTreeView.DropDownHeigth = 500;
            this.cboTreeView.Visible = true;
            this.cboTreeView.Size = new Size(210, 35);
            this.cboTreeView.Refresh();
        }

        /// <summary>
        /// Any key press moves focus to the search button.
        /// </summary>
        private void FullText_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.btnSearch.Select();
        }

        private void FolderTree_Refresh(object sender, EventArgs e)
        {
            this.cboTreeView.Refresh();
        }

        private void ShowIndexTemplateSettings(object sender, EventArgs e)
        {
            this.ucSearchResultView1.ShowSetSvIndexTemplate();
        }

        /// <summary>
        /// Opens the fixed web address with the shell's default handler through Process.Start.
        /// </summary>
        private void CompanyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        private void CompanyLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        #endregion;

        #region events
        /// <summary>
        /// Clears the template index fields and the keyword text, then empties the result view of
        /// both full-text hits and bound rows. The folder combo and the general criteria editor
        /// keep their values.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            {
                this.ucSearchAutoIndex1.ClearFieldsValue();
                this.txtFullText.Text = "";
            }
            ucSearchResultView1.ClearDataForFullText();
            this.ucSearchResultView1.DataSource = null;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strSql = "";
                this.Cursor = Cursors.WaitCursor;
                string sText = this.txtFullText.Text.Trim();
                // Full-text mode is any page that is neither the general page nor the template
                // page, which in practice is tbFS. In this mode the folder scope and record kind
                // are not applied, because the method returns before reaching them.
                bool bUseFullText = this.tabSearch.SelectedPage != this.tabGS && this.tabSearch.SelectedPage != this.tbIS;
                if (bUseFullText)
                {
                    // The keywords are trimmed first, so input made only of spaces counts as
                    // empty. Returning here still runs finally, which restores the cursor.
                    if (sText == "")
                    {
                        MessageBox.Show("请输入全文检索关键词！");
                        this.txtFullText.Focus();
                        return;
                    }
                    this.ucSearchResultView1.DataSource = null;
                    List<LuceneHit> luceneHits = SeldeNor.OperateProxy.Search.SearchProxy.IndexSearch(sText);
                    this.ucSearchResultView1.LoadDataForFullText(luceneHits);
                    return;
                }

                bool bUsgeTemplate = this.tabSearch.SelectedPage == this.tbIS;
                // On the general page the SQL comes from whichever editor the radio handlers
                // built. The rdbDocument test must therefore agree with which of ucDocGerenal and
                // ucFldGerenalIndex is currently non-null.
                if (this.tabSearch.SelectedPage == this.tabGS)
                {
                    if (this.rdbDocument.IsChecked)
                    {
                        strSql = this.ucDocGerenal.GerenalIndexSearchSql;
                    }
                    else
                    {
                        strSql = this.ucFldGerenalIndex.GerenalIndexSearchSql;
                    }
                }
                else if (bUsgeTemplate)
                {
                    // A null template condition leaves strSql empty, and the check below turns
                    // that into a prompt. Otherwise the condition is wrapped in a select over the
                    // document or the folder template view.
                    string strIndexSql = this.ucSearchAutoIndex1.IndexTemplateSearchSql;
                    if (strIndexSql != null)
                    {
                        if (this.rdbDocument.IsChecked)
                        {
                            strSql = "select * from VIEW_DOC_INDEX_TEMPLATE where " + strIndexSql;
                        }
                        else
                        {
                            strSql = "select * from VIEW_FOLDER_INDEX_TEMPLATE where " + strIndexSql;
                        }
                    }
                }

                if (string.IsNullOrEmpty(strSql))
                {
                    MessageBox.Show("请选择或输入索引条件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The folder scope keeps rows whose F_CABINET_ID starts with the value returned by
                // SearchWildcard_folder (an InStr result of 1 means a match at the first
                // character) or equals the path exactly. Quotes in the path are doubled for the
                // equality literal, so A'B becomes 'A''B'. An empty path adds no clause.
                if (this.cboTreeView.SelectedFolder != null)
                {
                    string strSearchPath = this.cboTreeView.SelectedFolder.FolderPath;
                    if (strSearchPath.Length > 0)
                    {
                        strSql = strSql + " AND (InStr(F_CABINET_ID, '" +
                            SeldeNor.OperateProxy.Search.SearchProxy.SearchWildcard_folder(strSearchPath) +
                            "') = 1 OR F_CABINET_ID ='" +
                            strSearchPath.Replace("'", "''") + "')";
                    }
                }

                // Documents bind with search type None and the all option binds with GSI. The type
                // is set before the new rows are assigned.
                if (this.rdbDocument.IsChecked)
                {
                    this.ucSearchResultView1.UseSearchType = enmSearchType.None;
                }
                else
                {
                    this.ucSearchResultView1.UseSearchType = enmSearchType.GSI;
                }
                this.ucSearchResultView1.DataSource = SeldeNor.OperateProxy.Search.SearchProxy.Search(strSql);

                // The selected template is handed to the view only for template searches. Other
                // modes set it to null, so a filter from a previous search does not apply to the
                // new rows.
                if (bUsgeTemplate)
                {
                    this.ucSearchResultView1.IndexTemplateFilter = this.ucSearchAutoIndex1.SelectedIndexTemplate;
                }
                else
                {
                    this.ucSearchResultView1.IndexTemplateFilter = null;
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("系统提示", "CO_SearchPanel.btnSearch_Click", "查询", exception.Message);
                MessageBox.Show("查询出现异常：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void lblCMP_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// The hand cursor is set on the whole user control, not only the link item, and MouseLeave
        /// restores the default cursor.
        /// </summary>
        private void lblCMP_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lblCMP_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// CheckStateChanged also fires when the button turns off, and the IsChecked test ignores
        /// that case. The null test keeps an existing document editor. Choosing all sets
        /// ucDocGerenal to null, so coming back here builds a new editor, and criteria typed into
        /// the old one are not kept.
        /// </summary>
        private void rdbDocument_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ucDocGerenal == null && this.rdbDocument.IsChecked)
            {
                ucDocGerenal = new SeldeNor.Control.Doc.CO_DocGerenalProPerty(true);
                this.tabGS.SuspendLayout();
                ucDocGerenal.Location = new Point(1, 1);
                ucDocGerenal.Name = "ucDocGerenal";
                ucDocGerenal.Dock = DockStyle.Fill;
                this.ucDocGerenal.Size = new Size(197, 12);
                // Clearing tabGS removes the folder editor before the document editor is added, so
                // the page holds one editor at a time.
                this.tabGS.Controls.Clear();
                this.tabGS.Controls.Add(ucDocGerenal);
                ucDocGerenal.TabIndex = 0;
                this.ucDocGerenal.Enabled = true;
                this.tabGS.ResumeLayout(true);
                this.ucFldGerenalIndex = null;
                ucSearchAutoIndex1.SearchTableName = "VIEW_DOC_INDEX_TEMPLATE";
                // The template page is shown only when the edition right allows template search.
                // Inserting it at index 1 puts it back after the paragraph page, which is its
                // place in the designer order. The Contains checks stop it from being added twice
                // or removed when it is absent.
                if (AU.CheckSystemEditionRight(eSystemEditionRight.IndexTemplateSearch))
                {
                    if (!this.tabSearch.Pages.Contains(this.tbIS))
                    {
                        this.tabSearch.Pages.Insert(1, this.tbIS);
                    }
                }
                else
                {
                    if (this.tabSearch.Pages.Contains(this.tbIS))
                    {
                        this.tabSearch.Pages.Remove(this.tbIS);
                    }
                }
                this.tabGS.Select();
                // The keyword panel is enabled in document mode and disabled in all mode.
                this.pnlFs.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors the document handler for the all option, with two differences. The folder editor
        /// stays disabled unless the FolderSearch right is present, and that same right, not
        /// IndexTemplateSearch, decides whether the template page is shown.
        /// </summary>
        private void rdbFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ucFldGerenalIndex == null && this.rdbFolder.IsChecked)
            {
                this.ucFldGerenalIndex = new SeldeNor.Control.Folder.CO_SearchFolderInfo();
                this.tabGS.SuspendLayout();
                ucFldGerenalIndex.Location = new Point(1, 1);
                ucFldGerenalIndex.TabIndex = 0;
                ucFldGerenalIndex.Name = "ucFldGerenalIndex";
                ucFldGerenalIndex.Dock = DockStyle.Fill;
                this.ucFldGerenalIndex.Size = new Size(197, 12);
                this.tabGS.Controls.Clear();
                this.tabGS.Controls.Add(ucFldGerenalIndex);
                this.tabGS.ResumeLayout(true);
                this.ucFldGerenalIndex.Enabled = false;
                this.ucDocGerenal = null;
                ucSearchAutoIndex1.SearchTableName = "VIEW_FOLDER_INDEX_TEMPLATE";
                if (AU.CheckSystemEditionRight(eSystemEditionRight.FolderSearch))
                {
                    this.ucFldGerenalIndex.Enabled = true;
                    if (!this.tabSearch.Pages.Contains(this.tbIS))
                    {
                        this.tabSearch.Pages.Insert(1, this.tbIS);
                    }
                }
                else
                {
                    if (this.tabSearch.Pages.Contains(this.tbIS))
                    {
                        this.tabSearch.Pages.Remove(this.tbIS);
                    }
                }
                this.tabGS.Select();
                this.pnlFs.Enabled = false;
            }
        }

        /// <summary>
        /// Every branch clears the bound results, so switching pages always empties the result
        /// view. The general and template pages enable the folder combo and clear the full-text
        /// flag; the combo is created by InitUserControl, which must have run first. The template
        /// page also re-initializes its index control each time it is shown. Any other page
        /// disables the folder scope, and only tbFS sets the full-text flag.
        /// </summary>
        private void tabSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabSearch.SelectedPage == this.tabGS)
            {
                this.cboTreeView.Enabled = true;
                this.ucSearchResultView1.IsExecFullTextSearch = false;
                this.ucSearchResultView1.DataSource = null;
            }
            else if (this.tabSearch.SelectedPage == this.tbIS)
            {
                this.cboTreeView.Enabled = true;
                this.ucSearchAutoIndex1.InitUserControl();
                this.ucSearchResultView1.IsExecFullTextSearch = false;
                this.ucSearchResultView1.DataSource = null;
            }
            else
            {
                this.cboTreeView.Enabled = false;
                this.ucSearchResultView1.DataSource = null;
                if (this.tabSearch.SelectedPage == this.tbFS)
                {
                    this.ucSearchResultView1.IsExecFullTextSearch = true;
                }
            }
        }

        /// <summary>
        /// The two layout buttons work as a pair with exactly one checked. Clicking the checked one
        /// hands over to the other handler, which finds its own button unchecked and flips the
        /// state, so the mutual calls end after one hop. Example from the start state, with
        /// Miniature checked: clicking Miniature runs the NoMiniature handler, which checks
        /// NoMiniature, unchecks Miniature and collapses Panel1. Clicking Miniature again checks
        /// it, unchecks NoMiniature and shows both panels.
        /// </summary>
        private void tsBtnMiniature_Click(object sender, System.EventArgs e)
        {
            if (this.tsBtnMiniature.Checked)
            {
                this.tsBtnNoMiniature_Click(sender, e);
                return;
            }
            this.tsBtnMiniature.Checked = true;
            this.panelMain.Panel2Collapsed = false;
            this.tsBtnNoMiniature.Checked = false;
            this.panelMain.Panel1Collapsed = false;
        }

        /// <summary>
        /// Collapsing Panel1 hides the criteria pane and leaves the result view the whole split
        /// container. Panel2 is made visible first.
        /// </summary>
        private void tsBtnNoMiniature_Click(object sender, System.EventArgs e)
        {
            bool isChecked = this.tsBtnNoMiniature.Checked;
            if (isChecked)
            {
                this.tsBtnMiniature_Click(sender, e);
                return;
            }
            this.tsBtnNoMiniature.Checked = true;
            this.tsBtnMiniature.Checked = false;
            this.panelMain.Panel2Collapsed = false;
            this.panelMain.Panel1Collapsed = true;
        }
        #endregion;
        #endregion;
    }
}
