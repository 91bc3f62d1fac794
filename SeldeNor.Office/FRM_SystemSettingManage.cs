/*
 * A Telerik settings window with five tab pages, each filled by one user control. On Load, the
 * edition check removes the field and index-template pages for editions other than two named ones,
 * and it may run the tab-change handler directly. Switching tabs takes the page's first child
 * control and, if that control implements the load-data interface, calls its InitUserControl under
 * a wait cursor. Any exception from that call is logged. A status-strip button, shown or hidden by
 * a config flag, opens a web page when clicked.
 */
using System;
using System.Windows.Forms;

namespace SeldeNor.Office
{
    public class FRM_SystemSettingManage : Telerik.WinControls.UI.RadForm
    {
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams param = base.CreateParams;
                // Composited painting draws the form and all child controls double-buffered, which
                // reduces flicker when tab pages with large controls are switched.
                param.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return param;
            }
        }
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FRM_SystemSettingManage()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because lblCMP is only created there.
            // Collapsed removes the button from the strip layout instead of leaving an empty gap.
            if (SystemConfig.ShowCompanyInfo)
                lblCMP.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            else
                lblCMP.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">释放资源标识</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new Telerik.WinControls.UI.RadPageView();
            this.tpSysInfo = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucSysInfo1 = new CO_SysInfo();
            this.tpSysSetting = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucSystemSetting1 = new CO_SystemSetting();
            this.tpOpenFileSetting = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucOpenFileSetting1 = new SeldeNor.AppSetings.CO_OpenFileSetting();
            this.tpFieldSetting = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucFieldsSetting1 = new SeldeNor.Control.CO_FieldsSetting();
            this.tpIndexSetting = new Telerik.WinControls.UI.RadPageViewPage();
            this.ucIndexTemplateSetting1 = new SeldeNor.Control.CO_IndexTemplateSetting();
            this.tsState = new Telerik.WinControls.UI.RadStatusStrip();
            this.tspLoadSelectElement = new Telerik.WinControls.UI.RadLabelElement();
            this.lblCMP = new Telerik.WinControls.UI.RadButtonElement();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tpSysInfo.SuspendLayout();
            this.tpSysSetting.SuspendLayout();
            this.tpOpenFileSetting.SuspendLayout();
            this.tpFieldSetting.SuspendLayout();
            this.tpIndexSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tsState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpSysInfo);
            this.tabMain.Controls.Add(this.tpSysSetting);
            this.tabMain.Controls.Add(this.tpOpenFileSetting);
            this.tabMain.Controls.Add(this.tpFieldSetting);
            this.tabMain.Controls.Add(this.tpIndexSetting);
            this.tabMain.DefaultPage = this.tpSysInfo;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.tabMain.ItemSize = new System.Drawing.Size(100, 25);
            this.tabMain.SelectedPage = this.tpSysInfo;
            this.tabMain.Size = new System.Drawing.Size(889, 573);
            this.tabMain.TabIndex = 0;
            this.tabMain.ThemeName = "TelerikMetroTouch";
            this.tabMain.SelectedPageChanged += new System.EventHandler(this.tabMain_Selected);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabMain.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.tabMain.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.ShrinkAndFill;
            // 
            // tpSysInfo
            // 
            this.tpSysInfo.Controls.Add(this.ucSysInfo1);
            this.tpSysInfo.ItemSize = new System.Drawing.SizeF(153F, 29F);
            this.tpSysInfo.Location = new System.Drawing.Point(5, 35);
            this.tpSysInfo.Name = "tpSysInfo";
            this.tpSysInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpSysInfo.Size = new System.Drawing.Size(879, 533);
            this.tpSysInfo.Text = "系统信息";
            // 
            // ucSysInfo1
            // 
            this.ucSysInfo1.BackColor = System.Drawing.Color.White;
            this.ucSysInfo1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ucSysInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSysInfo1.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucSysInfo1.Location = new System.Drawing.Point(3, 3);
            this.ucSysInfo1.Margin = new System.Windows.Forms.Padding(4);
            this.ucSysInfo1.Name = "ucSysInfo1";
            this.ucSysInfo1.Size = new System.Drawing.Size(873, 527);
            this.ucSysInfo1.TabIndex = 0;
            // 
            // tpSysSetting
            // 
            this.tpSysSetting.Controls.Add(this.ucSystemSetting1);
            this.tpSysSetting.ItemSize = new System.Drawing.SizeF(184F, 29F);
            this.tpSysSetting.Location = new System.Drawing.Point(5, 35);
            this.tpSysSetting.Name = "tpSysSetting";
            this.tpSysSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tpSysSetting.Size = new System.Drawing.Size(879, 533);
            this.tpSysSetting.Text = "系统设置";
            // 
            // ucSystemSetting1
            // 
            this.ucSystemSetting1.BackColor = System.Drawing.Color.White;
            this.ucSystemSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSystemSetting1.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucSystemSetting1.Location = new System.Drawing.Point(3, 3);
            this.ucSystemSetting1.Margin = new System.Windows.Forms.Padding(4);
            this.ucSystemSetting1.Name = "ucSystemSetting1";
            this.ucSystemSetting1.Size = new System.Drawing.Size(873, 527);
            this.ucSystemSetting1.TabIndex = 2;
            // 
            // tpOpenFileSetting
            // 
            this.tpOpenFileSetting.Controls.Add(this.ucOpenFileSetting1);
            this.tpOpenFileSetting.ItemSize = new System.Drawing.SizeF(184F, 29F);
            this.tpOpenFileSetting.Location = new System.Drawing.Point(5, 35);
            this.tpOpenFileSetting.Name = "tpOpenFileSetting";
            this.tpOpenFileSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tpOpenFileSetting.Size = new System.Drawing.Size(879, 533);
            this.tpOpenFileSetting.Text = "调阅软件设置";
            // 
            // ucOpenFileSetting1
            // 
            this.ucOpenFileSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOpenFileSetting1.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucOpenFileSetting1.Location = new System.Drawing.Point(3, 3);
            this.ucOpenFileSetting1.Margin = new System.Windows.Forms.Padding(4);
            this.ucOpenFileSetting1.Name = "ucOpenFileSetting1";
            this.ucOpenFileSetting1.Size = new System.Drawing.Size(873, 527);
            this.ucOpenFileSetting1.TabIndex = 0;
            // 
            // tpFieldSetting
            // 
            this.tpFieldSetting.Controls.Add(this.ucFieldsSetting1);
            this.tpFieldSetting.ItemSize = new System.Drawing.SizeF(184F, 29F);
            this.tpFieldSetting.Location = new System.Drawing.Point(5, 35);
            this.tpFieldSetting.Name = "tpFieldSetting";
            this.tpFieldSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tpFieldSetting.Size = new System.Drawing.Size(879, 533);
            this.tpFieldSetting.Text = "字段配置";
            // 
            // ucFieldsSetting1
            // 
            this.ucFieldsSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFieldsSetting1.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucFieldsSetting1.Location = new System.Drawing.Point(3, 3);
            this.ucFieldsSetting1.Name = "ucFieldsSetting1";
            this.ucFieldsSetting1.Size = new System.Drawing.Size(873, 527);
            this.ucFieldsSetting1.TabIndex = 1;
            // 
            // tpIndexSetting
            // 
            this.tpIndexSetting.Controls.Add(this.ucIndexTemplateSetting1);
            this.tpIndexSetting.ItemSize = new System.Drawing.SizeF(184F, 29F);
            this.tpIndexSetting.Location = new System.Drawing.Point(5, 35);
            this.tpIndexSetting.Name = "tpIndexSetting";
            this.tpIndexSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tpIndexSetting.Size = new System.Drawing.Size(879, 533);
            this.tpIndexSetting.Text = "原生索引档模板";
            // 
            // ucIndexTemplateSetting1
            // 
            this.ucIndexTemplateSetting1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucIndexTemplateSetting1.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucIndexTemplateSetting1.Location = new System.Drawing.Point(3, 3);
            this.ucIndexTemplateSetting1.Name = "ucIndexTemplateSetting1";
            this.ucIndexTemplateSetting1.Size = new System.Drawing.Size(873, 527);
            this.ucIndexTemplateSetting1.TabIndex = 0;
            // 
            // tsState
            // 
            this.tsState.Items.AddRange(new Telerik.WinControls.RadItem[] {
                this.lblCMP});
            this.tsState.Location = new System.Drawing.Point(0, 573);
            this.tsState.Name = "tsState";
            this.tsState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsState.SetSpring(this.lblCMP, false);
            this.tsState.Size = new System.Drawing.Size(889, 35);
            this.tsState.TabIndex = 16;
            this.tsState.TabStop = false;
            this.tsState.ThemeName = "TelerikMetroTouch";
            // 
            // tspLoadSelectElement
            // 
            this.tspLoadSelectElement.Bounds = new System.Drawing.Rectangle(0, 0, 450, 22);
            this.tspLoadSelectElement.Name = "tspLoadSelectElement";
            this.tspLoadSelectElement.TextWrap = true;
            this.tspLoadSelectElement.AutoSize = false;
            // 
            // lblCMP
            // 
            this.lblCMP.AccessibleDescription = "ezFileCentralManager™ 系统管理 - 客户管理系统";
            this.lblCMP.AccessibleName = "ezFileCentralManager™系统管理 - 客户管理系统";
            this.lblCMP.Name = "lblCMP";
            this.lblCMP.Text = "ezFileCentralManager™ 系统管理 - 客户管理系统";
            this.lblCMP.Image = null;
            this.lblCMP.Click += new System.EventHandler(this.lblCMP_Click);
            // 
            // FRM_SystemSettingManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 608);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.tsState);
            this.MaximizeBox = false;
            this.Name = "FRM_SystemSettingManage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统管理 - 客户管理系统";
            this.ThemeName = "ControlDefault";
            this.Load += new System.EventHandler(this.CO_ManagePanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tpSysInfo.ResumeLayout(false);
            this.tpSysSetting.ResumeLayout(false);
            this.tpOpenFileSetting.ResumeLayout(false);
            this.tpFieldSetting.ResumeLayout(false);
            this.tpIndexSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tsState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 加载权限限制
        /// <summary>
        /// 根据当前授权系统版本，限制系统设置的相关控件或功能功能
        /// </summary>
        private void method_0()
        {
            // True only for the two named editions; every other edition loses the two pages below.
            bool authValue = SeldeNor.OperateProxy.Rau.AU.SystemEdition == SeldeNor.OperateProxy.Rau.eSystemEdition.商业版
                || SeldeNor.OperateProxy.Rau.AU.SystemEdition == SeldeNor.OperateProxy.Rau.eSystemEdition.简易企业版;
            if (!authValue)
            {
                this.tabMain.Pages.Remove(tpFieldSetting);
                this.tabMain.Pages.Remove(tpIndexSetting);
            }

            bool CheckSystemEditionRight_CrossAreaSearch = SeldeNor.OperateProxy.Rau.AU.CheckSystemEditionRight(SeldeNor.OperateProxy.Rau.eSystemEditionRight.跨分区档案搜索功能);
            bool CheckSystemEditionRight_RecoverySystem = SeldeNor.OperateProxy.Rau.AU.CheckSystemEditionRight(SeldeNor.OperateProxy.Rau.eSystemEditionRight.回收站恢复系统功能);

            // The handler is run by hand only when both rights are missing. It ignores its sender
            // and arguments, so nulls are fine, and it initialises the control on whichever page
            // is selected at that moment.
            if (!CheckSystemEditionRight_CrossAreaSearch && !CheckSystemEditionRight_RecoverySystem)
            {
                this.tabMain_Selected(null, null);
            }
        }
        #endregion

        #region tabMain_Selected
        /// <summary>
        /// tabMain_Selected
        /// </summary>
        private void tabMain_Selected(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadPageViewPage tabPage = null;
            SeldeNor.Entity.InterfacLoadData ucTemp = null;

            try
            {
                tabPage = this.tabMain.SelectedPage;
                // Only Controls[0] is checked, since each page holds a single docked control; a
                // control that does not implement the interface gives null through 'as' and is
                // skipped.
                if (tabPage.Controls.Count > 0)
                    ucTemp = (tabPage.Controls[0]) as SeldeNor.Entity.InterfacLoadData;

                // The wait cursor is set before InitUserControl so it shows during loading, and
                // the finally block restores it even when initialisation throws.
                this.Cursor = Cursors.WaitCursor;
                if (ucTemp != null)
                    ucTemp.InitUserControl();
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging its message, so the page still shows
                // even if its control did not load.
                SeldeNor.Utility.Log.AddErrorLog("FRM_SystemSettingManage", "tabMain_Selected", "系统管理，更改标签页出错！", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region CO_ManagePanel_Load
        /// <summary>
        /// CO_ManagePanel_Load
        /// </summary>
        private void CO_ManagePanel_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor, so edition limits are applied before the user can
            // pick a tab.
            this.method_0();
        }
        #endregion

        #region 其它事件
        private void lblCMP_Click(object sender, EventArgs e)
        {
            // Hands the address to the shell, which opens it in the default browser.
            System.Diagnostics.Process.Start("http://www.vendor-site.example");
        }
        #endregion

        #region 成员变量
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadStatusStrip tsState;
        private Telerik.WinControls.UI.RadLabelElement tspLoadSelectElement;
        private Telerik.WinControls.UI.RadPageView tabMain;
        private Telerik.WinControls.UI.RadPageViewPage tpIndexSetting;
        private Telerik.WinControls.UI.RadPageViewPage tpSysSetting;
        private Telerik.WinControls.UI.RadPageViewPage tpFieldSetting;
        private Telerik.WinControls.UI.RadPageViewPage tpSysInfo;
        private SeldeNor.Control.CO_IndexTemplateSetting ucIndexTemplateSetting1;
        private SeldeNor.AppSetings.CO_OpenFileSetting ucOpenFileSetting1;
        private Telerik.WinControls.UI.RadPageViewPage tpOpenFileSetting;
        private Telerik.WinControls.UI.RadButtonElement lblCMP;
        private SeldeNor.Control.CO_FieldsSetting ucFieldsSetting1;
        private CO_SysInfo ucSysInfo1;
        private CO_SystemSetting ucSystemSetting1;
        #endregion
    }
}
