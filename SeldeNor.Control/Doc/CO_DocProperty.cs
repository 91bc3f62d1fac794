/*
 * Shows a document's general properties and, when the system edition grants full indexing, its
 * index template, and saves the user's edits through the document and index-template proxies.
 * LoadData must run first: it stores the DocumentProperty and passes it to the general-properties
 * control. It then either removes the index tab or builds the index template control. btnOK_Click
 * validates, saves changed document info, then saves a changed index template unless
 * OnlyModifyObject is set. It records OperateSuccess and HasModify, and raises Finish from its
 * finally block, so subscribers are notified on success, failure, invalid input or exception
 * alike.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.OperateProxy;
using SeldeNor.Control.Index;
using SeldeNor.Control.Folder;
using SeldeNor.Utility;
using SeldeNor.OperateProxy.Template;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 功能：SeldeNor.Control.Doc.CO_DocProperty
    /// 文件中含有文档属性的一些控件
    /// </summary>
    public partial class CO_DocProperty : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only at the end of a successful OK; it stays false until then.
        /// </summary>
        private bool hasModify;
        /// <summary>
        /// Set false when either proxy call fails and true after both saves pass. An exception or
        /// invalid input leaves the previous value unchanged.
        /// </summary>
        private bool operateSuccess;
        /// <summary>
        /// When true, an edited index template is still attached to documentProperty but not sent
        /// to the server. HasModify then counts only general-property edits.
        /// </summary>
        private bool onlyModifyObject = false;

        /// <summary>
        /// Stays null when the edition lacks full indexing or before LoadData runs, which is why
        /// every use checks for null.
        /// </summary>
        private CO_IndexTemplate ucDocAutoIndex;

        //文档属性
        private DocumentProperty documentProperty;
        /// <summary>
        /// Receives the control's current documentProperty, which may be the value taken back from
        /// the general control during OK.
        /// </summary>
        public delegate void FinishEvent(DocumentProperty tag, CO_DocProperty property2);
        public event FinishEvent Finish;

        /// <summary>
        /// 初始化CO_DocProperty的新实例
        /// </summary>
        public CO_DocProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 载入指定的文档对象的属性
        /// </summary>
        /// <param name="documentProperty_1">待载入数据的文档对象的属性</param>
        public void LoadData(DocumentProperty documentProperty_1)
        {
            this.documentProperty = documentProperty_1;
            ucDocGerenalProPerty1.DocumentProperty = documentProperty_1;

            // Without the full-index right the index tab is removed, and ucDocAutoIndex is never
            // created.
            bool hasEdition = AU.CheckSystemEditionRight(eSystemEditionRight.FullIndex);
            if (!hasEdition)
            {
                tabDoc.Pages.Remove(tabIndex);
            }
            else
            {
                LoadIndexTemplateControl();
            }
        }

        /// <summary>
        /// 清空文档属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnClear_Click(object sender, EventArgs e)
        {
            // Only the index field values are cleared. The general properties are left untouched.
            if (ucDocAutoIndex != null)
            {
                ucDocAutoIndex.ClearFieldsValue();
            }
        }

        /// <summary>
        /// 清除数据显示
        /// </summary>
        public void Clear()
        {
            // Also blanks the general-properties display, unlike btnClear_Click.
            ucDocGerenalProPerty1.DocumentProperty = null;
            if (ucDocAutoIndex != null)
            {
                ucDocAutoIndex.ClearFieldsValue();
            }
        }

        /// <summary>
        /// 确定按钮事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Returning here still runs the finally block, so the cursor is reset and Finish
                // fires with OperateSuccess unchanged.
                if (ucDocGerenalProPerty1.CheckInputError() == false)
                {
                  return;  
                }
                ReturnMessage rma = null;
                this.Cursor = Cursors.WaitCursor;
                bool hasModifyDocInfo = ucDocGerenalProPerty1.HasModify;
                // Reads the property back from the general control so later saves and Finish see
                // its edits.
                documentProperty = ucDocGerenalProPerty1.DocumentProperty;
                if (hasModifyDocInfo)
                {
                    rma = DocumentProxy.UpdateDocumentInfo(documentProperty);
                    if (!rma.ReturnResult)
                    {
                        MessageBox.Show(rma.Message);
                        operateSuccess = false;
                        return;
                    }
                }
                bool hasModifyIndex = ucDocAutoIndex != null && ucDocAutoIndex.HasModify;
                if (hasModifyIndex)
                {
                    documentProperty.IndexTemplate = ucDocAutoIndex.IndexTemplate;
                    // A null template from the index control is attached but never saved.
                    if (documentProperty.IndexTemplate != null && !onlyModifyObject)
                    {
                        rma = ObjectIndexTemplateProxy.UpdateObjectIndexTemplate(documentProperty.ID, documentProperty.IndexTemplate);
                        if (!rma.ReturnResult)
                        {
                            MessageBox.Show(rma.Message);
                            operateSuccess = false;
                            return;
                        }
                    }
                }
                operateSuccess = true;
                rma = null;
                // Example: general unchanged and index changed gives true normally. With
                // OnlyModifyObject set it gives false.
                if (documentProperty == null || onlyModifyObject)
                {
                    hasModify = ucDocGerenalProPerty1.HasModify;
                }
                else
                {
                    hasModify =ucDocGerenalProPerty1.HasModify |(ucDocAutoIndex != null && ucDocAutoIndex.HasModify);
                }
            }
            catch (Exception ex)
            {
                // Logged with the method name btnOK_Click_1, not btnOK_Click.
                Log.AddErrorLog("CO_DocProperty", "btnOK_Click_1", "程序执行出现错误", ex.Message);
                MessageBox.Show("程序执行出现错误： " + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Fires even after a failed save or an exception, so handlers should check
                // OperateSuccess.
                if (Finish != null)
                {
                    Finish(this.documentProperty, this);
                }
            }
        }

        #region 访问器

        public DocumentProperty DocumentProperty
        {
            get 
            {
                return documentProperty;
            }
        }
                
        public bool HasModify
        {
            get
            {
                return hasModify;
            }
        }

        public bool OnlyModifyObject
        {
            get
            {
                return onlyModifyObject;
            }
            set
            {
                onlyModifyObject = value;
            }
        }

        public bool OperateSuccess
        {
            get
            {
                return operateSuccess;
            }
        }

        #endregion
        private void LoadIndexTemplateControl()
        {
            // The template is fetched from the server only when the property does not already
            // carry one.
            if (documentProperty.IndexTemplate == null)
            {
                documentProperty.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(documentProperty.ID);
            }
            tabIndex.SuspendLayout();
            ucDocAutoIndex = new CO_IndexTemplate();
            ucDocAutoIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            ucDocAutoIndex.FillIndexTemplateList();
            ucDocAutoIndex.IndexTemplate = documentProperty.IndexTemplate;
            // Removes any earlier index control so that repeated loads replace it instead of
            // stacking.
            tabIndex.Controls.Clear();
            tabIndex.Controls.Add(ucDocAutoIndex);
            ucDocAutoIndex.Name = "tabIndex";
            tabIndex.ResumeLayout();
        }
    }
}
