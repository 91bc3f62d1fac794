/*
 * Loads a document bag's documents into a paged list and handles actions on the listed items.
 * Setting DocumentBagPro calls LoadDocumentBag, which picks documents according to the registry
 * view type and hands them to the pager. The pager's page callback passes each page to
 * method_show. In Model view the filter compares against indexTemplateId, which
 * SetFolderDocListViewType fills from the registry when the pane loads. SendEmail and ShowProperty
 * act on the selected list items, whose Tag holds a DocumentProperty.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SeldeNor.Control.Doc;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;
using SeldeNor.OperateProxy.Template;

#endregion

namespace SeldeNor.Control.DocBag {
    public partial class CO_DocumentBagList2View : BasePane
    {
        public DocumentBag DocumentBagPro
        {
            get { return documentBag; }
            set
            {
                documentBag = value;

                // Assigning null clears the field but leaves the current list as it is; only a
                // non-null bag triggers a reload.
                if (documentBag != null)
                {
                    LoadDocumentBag();
                }
            }
        }

        private void CO_DocumentBagListView_Load(object sender, EventArgs e) {
            // Runs before method_0 so the menu checks and indexTemplateId reflect the registry
            // first.
            this.SetFolderDocListViewType();

            method_0();
        }

        public void SendEmail() {
            // With nothing selected, no confirmation is shown and nothing is sent.
            if (lsvDocument.SelectedItems.Count == 0) {
                return;
            }

            bool flag1 = MessageBox.Show("确定发送邮件?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.No;
            if (flag1) {
                return;
            }

            DocumentPropertyList documentProperties = new DocumentPropertyList(lsvDocument.SelectedItems.Count);
            foreach (ListViewItem item in lsvDocument.SelectedItems) {
                // Each selected item's Tag is cast straight to DocumentProperty.
                documentProperties.AddDocument((DocumentProperty)item.Tag);
            }

            this.Cursor = Cursors.WaitCursor;

            DocumentHelper.SendEmail(documentProperties);

            this.Cursor = Cursors.Default;
        }

        public void SetFolderDocListViewType()
        {
            string docListViewType = SystemAndNet.ReadRegistry("DocListViewType");

            string indexWidth = SystemAndNet.ReadRegistry("DocListIndexWidth");
            string generalWidth = SystemAndNet.ReadRegistry("DocListGeneralWidth");

            // The DocListIndexWidth value becomes indexTemplateId; a missing or empty value
            // becomes "", so the Model filter in LoadDocumentBag matches no template.
            if (!string.IsNullOrEmpty(indexWidth))
            {
                indexTemplateId = indexWidth;
            }
            else
            {
                indexTemplateId = "";
            }

            if (!string.IsNullOrEmpty(generalWidth))
            {
                indexTemplateName = generalWidth;
            }
            else
            {
                indexTemplateName = "";
            }

            if (string.IsNullOrEmpty(docListViewType))
            {
                // First run: stores "Index" as the default and checks only the index menu.
                SystemAndNet.WriteRegistry("DocListViewType", "Index");

                mnuLargeIcon.Checked = false;
                mnuIndexInfo.Checked = true;
                mnuGeneralInfo.Checked = false;
                return;
            }

            // Any value other than "Index" checks the general menu. For example, "LargeIcon"
            // leaves index unchecked and both general and large icon checked.
            if (docListViewType == "Index")
            {
                mnuIndexInfo.Checked = true;
                mnuGeneralInfo.Checked = false;
            }
            else
            {
                mnuIndexInfo.Checked = false;
                mnuGeneralInfo.Checked = true;
            }

            if (docListViewType == "LargeIcon")
            {
                mnuLargeIcon.Checked = true;
            }
            else
            {
                mnuLargeIcon.Checked = false;
            }
        }

        private void LoadDocumentBag() {
            Cursor = Cursors.WaitCursor;

            try {
                string objectIndexTemplateID = SystemAndNet.ReadRegistry("DocListViewType");
                List<Object> list = new List<object>();

                int i;
                // Model view keeps only documents whose index template ID equals indexTemplateId;
                // any other view type lists every document.
                if (objectIndexTemplateID == "Model")
                {
                    for (i = 0; i < documentBag.DocumentsCount; i++) {
                        // Templates are fetched once per document by its ID and cached on the
                        // document, so later loads skip the proxy call.
                        if (documentBag[i].IndexTemplate == null) {
                            documentBag[i].IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(documentBag[i].ID);
                        }

                        if (documentBag[i].IndexTemplate != null && documentBag[i].IndexTemplate.ID == indexTemplateId) {
                            list.Add(documentBag[i]);
                        }
                    }
                }
                else
                {
                    for (i = 0; i < documentBag.DocumentsCount; i++)
                    {
                        list.Add(documentBag[i]);
                    }
                }

                ucPagerControl21.DataSource = list;

                // Raises the page size to at least 20 but keeps any larger size, then returns to
                // the first page, which counts from 1 while StartIndex counts from 0.
                if (ucPagerControl21.PageSize < 20)
                {
                    ucPagerControl21.PageSize = 20;
                }
                ucPagerControl21.StartIndex = 0;
                ucPagerControl21.PageIndex = 1;

            }
            catch (Exception err) {
                // Any failure while building the list is shown to the user and logged, and the
                // finally block restores the cursor either way.
                MessageBox.Show("文件读取失败:" + err.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SeldeNor.Utility.Log.AddErrorLog("DocAssembly2View", "method_2", "文件读取失败", err.Message);
            }
            finally {
                Cursor = Cursors.Default;
            }
        }

        private void PageControlEventArgs(object currentSource) {
            // Receives the current page's slice of the pager's DataSource.
            method_show(currentSource);
        }

        #region 更新/预览工具栏显示状态

        public bool IsShowToolbar {
            get { return tsMain.Visible; }
            set { tsMain.Visible = value; }
        }

        #endregion

        public void ShowProperty() {
            if (lsvDocument.SelectedItems.Count <= 0) {
                return;
            }

            FRM_DocProperty fRM_DocProperty = new FRM_DocProperty(SelectedDocument);
            fRM_DocProperty.ShowDialog();
            // A null DocumentProperty after the dialog closes is treated as no change, so the list
            // stays as it was.
            bool flag = fRM_DocProperty.DocumentProperty != null;

            if (flag) {
                // Reloads the property by ID and copies PathString over from the selected document
                // before replacing the first selected item's text and Tag.
                DocumentProperty documentProperty = DocumentProxy.GetDocumentProperty(fRM_DocProperty.DocumentProperty.ID);
                documentProperty.PathString = SelectedDocument.PathString;
                lsvDocument.SelectedItems[0].Text = documentProperty.Name;
                lsvDocument.SelectedItems[0].Tag = documentProperty;

                MessageBox.Show("已修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // The dialog is disposed on both paths, whether or not a change was saved.
            fRM_DocProperty.Dispose();
        }
    }
}
