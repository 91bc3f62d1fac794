using System;
using System.Windows.Forms;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Rau;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;

namespace SeldeNor.Control.Folder 
{
    public class FRM_FolderProperty : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pFolderProperty">新建时为父文件夹，否则为要显示的文件夹属性对象</param>
        /// <param name="eShowElementCommonProperty">显示模式</param>
        /// <param name="bShowFolderInfo">是否显示文件夹信息页</param>
        /// <param name="bShowIndexTemplate">是否显示索引模板页</param>
        public FRM_FolderProperty(SeldeNor.Entity.FolderAndDocument.FolderProperty pFolderProperty,
            eShowElementCommonProperty eShowElementCommonProperty, bool bShowFolderInfo, bool bShowIndexTemplate)
        {
            InitializeComponent();
            m_eShowElementCommonProperty = eShowElementCommonProperty;
            m_bShowFolderInfo = bShowFolderInfo;
            m_bShowIndexTemplate = bShowIndexTemplate;

            if (eShowElementCommonProperty != eShowElementCommonProperty.eNew)
            {
                m_FolderProperty_Clone = pFolderProperty;
                this.Text = pFolderProperty.Name + Strings.FolderPropertyText; //文件夹属性
            }
            else
            {
                m_FolderProperty = pFolderProperty;
                m_FolderProperty_Clone = new SeldeNor.Entity.FolderAndDocument.FolderProperty();
                m_FolderProperty_Clone.ParentID = m_FolderProperty.ID;
                this.Text = "新建文件夹";
            }

            if (eShowElementCommonProperty == eShowElementCommonProperty.eView
                || !AU.CheckSystemEditionRight(eSystemEditionRight.eVersionPro))
            {
                methodCB_FillFolderInfo();
            }
            else
            {
                methodCB_FillData();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                m_OperateSuccess = false;
                ReturnMessage returnMessage = null;
                bool bNew = eShowElementCommonProperty.eNew == m_eShowElementCommonProperty;

                //检查输入，创建或更新文件夹属性
                if (m_ucFolderInfo != null && m_bShowFolderInfo)
                {
                    m_HasModify = m_ucFolderInfo.HasModify;
                    m_FolderProperty_Clone = m_ucFolderInfo.Folder;
                    m_OperateSuccess = false;
                    bool bError = m_ucFolderInfo.CheckInputError();
                    if (bError)
                    {
                        return;
                    }

                    if (m_ucFolderInfo.HasModify)
                    {
                        if (bNew)
                        {
                            //新文件夹的路径：上级文件夹的路径\名称（PathString 显示在树与列表中，FolderPath 存入目录表）
                            m_FolderProperty_Clone.PathString = m_FolderProperty.PathString + @"\" + m_FolderProperty_Clone.Name;
                            m_FolderProperty_Clone.FolderPath = m_FolderProperty.FolderPath + @"\" + m_FolderProperty_Clone.Name;
                        }
                        returnMessage = bNew ?
                            FolderProxy.CreateFolder(m_FolderProperty_Clone) :
                            FolderProxy.UpdateFolder(m_FolderProperty_Clone);
                        m_OperateSuccess = returnMessage.ReturnResult;
                        if (m_OperateSuccess == false)
                        {
                            MessageBox.Show(returnMessage.Message, Strings.OperateFailedText,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }

                //创建或更新索引模板
                if (m_ucIndexTemplate != null && m_ucIndexTemplate.HasModify && m_bShowIndexTemplate)
                {
                    m_HasModify = m_ucIndexTemplate.HasModify;
                    m_FolderProperty_Clone.IndexTemplate = m_ucIndexTemplate.IndexTemplate;

                    returnMessage = bNew ?
                        ObjectIndexTemplateProxy.CreateIndexTemplate(m_FolderProperty_Clone.ID, m_FolderProperty_Clone.IndexTemplate) :
                        ObjectIndexTemplateProxy.UpdateObjectIndexTemplate(m_FolderProperty_Clone.ID, m_FolderProperty_Clone.IndexTemplate);
                    if (false == returnMessage.ReturnResult)
                    {
                        MessageBox.Show(returnMessage.Message, Strings.OperateObjectIndexTemplateFailedText,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                this.Close();
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("CO_FolderProperty.btnOK_Click", "Method", "AddProperty", ex.Message);
                MessageBox.Show(Strings.OperateFailedText + ex.Message, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FRM_FolderProperty_Activated(object sender, EventArgs e)
        {
            if (m_bShowFolderInfo)
            {
                m_ucFolderInfo.SetFocus();
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabIndex = new Telerik.WinControls.UI.RadPageViewPage();
            this.tabDocInfo = new Telerik.WinControls.UI.RadPageViewPage();
            this.tabMain = new Telerik.WinControls.UI.RadPageView();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tabIndex
            // 
            this.tabIndex.BackColor = System.Drawing.SystemColors.Window;
            this.tabIndex.ItemSize = new System.Drawing.SizeF(169F, 29F);
            this.tabIndex.Location = new System.Drawing.Point(5, 35);
            this.tabIndex.Name = "tabIndex";
            this.tabIndex.Padding = new System.Windows.Forms.Padding(3);
            this.tabIndex.Size = new System.Drawing.Size(328, 336);
            this.tabIndex.Text = "索引模板";
            // 
            // tabDocInfo
            // 
            this.tabDocInfo.BackColor = System.Drawing.SystemColors.Window;
            this.tabDocInfo.ItemSize = new System.Drawing.SizeF(169F, 29F);
            this.tabDocInfo.Location = new System.Drawing.Point(5, 35);
            this.tabDocInfo.Name = "tabDocInfo";
            this.tabDocInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabDocInfo.Size = new System.Drawing.Size(328, 336);
            this.tabDocInfo.Text = "文件夹";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabDocInfo);
            this.tabMain.Controls.Add(this.tabIndex);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.DefaultPage = this.tabDocInfo;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedPage = this.tabIndex;
            // 
            // tabMain.GetChildAt(0)
            // 
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabMain.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.Shrink | Telerik.WinControls.UI.StripViewItemFitMode.Fill;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabMain.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.All;
            this.tabMain.Size = new System.Drawing.Size(338, 376);
            this.tabMain.TabIndex = 4;
            this.tabMain.ThemeName = "Aqua";
            this.tabMain.ItemSize = new System.Drawing.Size(120, 22);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(69, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 32);
            this.btnOK.TabIndex = 7;
            this.btnOK.ThemeName = "Windows8";
            this.btnOK.Text = "确定";
            this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Image = global::SeldeNor.Control.Properties.Resources.TJ_save;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 376);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(338, 38);
            this.panel1.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(185, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 32);
            this.btnExit.TabIndex = 8;
            this.btnExit.ThemeName = "MetroTouch";
            this.btnExit.Text = "取消";
            this.btnExit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.Image = global::SeldeNor.Control.Properties.Resources.TJ_delete;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FRM_FolderProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(338, 414);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_FolderProperty";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件夹属性";
            this.ThemeName = "MetroTouch";
            this.Activated += FRM_FolderProperty_Activated;

            this.RootElement.ApplyShapeToControl = true;
            this.tabMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            m_FolderProperty_Clone = null;
            this.Close();
        }

        private void methodCB_FillData()
        {
            if (m_bShowFolderInfo)
            {
                m_ucFolderInfo = new CO_FolderInfo(m_FolderProperty_Clone);
                m_ucFolderInfo.Create = m_eShowElementCommonProperty == eShowElementCommonProperty.eNew;
                m_ucFolderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
                m_ucFolderInfo.Location = new System.Drawing.Point(3, 3);
                m_ucFolderInfo.Name = "ucFolderInfo";
                m_ucFolderInfo.Size = new System.Drawing.Size(324, 321);
                m_ucFolderInfo.TabIndex = 0;
                this.tabDocInfo.Controls.Add(m_ucFolderInfo);
                this.tabDocInfo.ResumeLayout();
            }
            else
            {
                this.tabMain.Pages.Remove(tabDocInfo);
            }

            if (m_bShowIndexTemplate)
            {
                this.tabIndex.SuspendLayout();
                m_ucIndexTemplate = new SeldeNor.Control.Index.CO_IndexTemplate();
                m_ucIndexTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
                m_ucIndexTemplate.Name = "ucIndexTemplate";

                if (m_eShowElementCommonProperty == eShowElementCommonProperty.eNew)
                {
                    if (null == m_FolderProperty_Clone.IndexTemplate)
                    {
                        m_FolderProperty_Clone.IndexTemplate = IndexTemplateProxy.GetIndexTemplate(
                            IndexTemplateSettings.DefaultFolderIndexTemplate);
                    }
                }
                else
                {
                    m_FolderProperty_Clone.IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(m_FolderProperty_Clone.ID);
                }
                m_ucIndexTemplate.FillIndexTemplateList();
                m_ucIndexTemplate.IndexTemplate = m_FolderProperty_Clone.IndexTemplate;

                this.tabIndex.Controls.Add(m_ucIndexTemplate);
                this.tabIndex.ResumeLayout();
            }
            else
            {
                this.tabMain.Pages.Remove(tabIndex);
            }
        }

        private void methodCB_FillFolderInfo()
        {
            this.tabMain.Pages.Remove(tabIndex);

            if (m_bShowFolderInfo)
            {
                m_ucFolderInfo = new CO_FolderInfo(m_FolderProperty_Clone);
                m_ucFolderInfo.Create = m_eShowElementCommonProperty == eShowElementCommonProperty.eNew;
                m_ucFolderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
                m_ucFolderInfo.Location = new System.Drawing.Point(3, 3);
                m_ucFolderInfo.Name = "ucFolderInfo";
                m_ucFolderInfo.Size = new System.Drawing.Size(324, 321);
                m_ucFolderInfo.TabIndex = 0;
                this.tabDocInfo.Controls.Add(m_ucFolderInfo);
                this.tabDocInfo.ResumeLayout();
            }
            else
            {
                this.tabMain.Pages.Remove(tabDocInfo);
            }
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadButton btnOK;
        private Telerik.WinControls.UI.RadPageViewPage tabIndex;
        private Telerik.WinControls.UI.RadPageViewPage tabDocInfo;
        private Telerik.WinControls.UI.RadPageView tabMain;
        private SeldeNor.Control.Index.CO_IndexTemplate m_ucIndexTemplate;
        private SeldeNor.Control.Folder.CO_FolderInfo m_ucFolderInfo;
        private SeldeNor.Entity.FolderAndDocument.FolderProperty m_FolderProperty;
        private SeldeNor.Entity.FolderAndDocument.FolderProperty m_FolderProperty_Clone;
        private bool m_OperateSuccess;
        private bool m_HasModify;
        private eShowElementCommonProperty m_eShowElementCommonProperty;
        private bool m_bShowFolderInfo;
        private bool m_bShowIndexTemplate;
        private Telerik.WinControls.UI.RadButton btnExit;

        /// <summary>
        /// 文件夹对象
        /// </summary>
        public SeldeNor.Entity.FolderAndDocument.FolderProperty FolderProperty
        {
            get { return m_FolderProperty_Clone; } 
        }

        /// <summary>
        /// 文件夹对象，或索引模板是否发生变化
        /// </summary>
        public bool HasModify
        {
            get { return m_HasModify; }
        }

        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool OperateSuccess
        {
            get { return m_OperateSuccess; }
        }
    }
}
