using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Utility;

namespace SeldeNor.Office
{
    /// <summary>
    /// 主窗口：每个功能面板一页，菜单打开系统设置与帮助
    /// </summary>
    public class FRM_Main : Form
    {
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuSystemSetting;
        private ToolStripMenuItem mnuHelp;
        private TabControl tabMain;
        private TabPage tpFolderDoc;
        private CO_MyDesktopPanel ucMyDesktopPanel;
        private CO_FolderDocPanel ucFolderDocPanel;
        private CO_SearchPanel ucSearchPanel;
        private CO_DocumentBagPanel ucDocumentBagPanel;
        private CO_ScanDocPanel ucScanDocPanel;
        private CO_ScanPagePanel ucScanPagePanel;

        /// <summary>
        /// The splash screen is passed in so each loading step can update its label. Navigation
        /// events are wired only after every panel has initialized.
        /// </summary>
        public FRM_Main(FRM_InitView initView)
        {
            InitializeComponent();

            ShowInitInfo(initView, "正在加载我的桌面……");
            ucMyDesktopPanel.InitUserControl(GetDocumentColumnHeaders());
            ShowInitInfo(initView, "正在加载文件夹与文档……");
            ucFolderDocPanel.InitUserControl(GetDocumentColumnHeaders(), GetFolderColumnHeaders());
            ShowInitInfo(initView, "正在加载档案查询……");
            ucSearchPanel.InitUserControl();
            ShowInitInfo(initView, "正在加载档案袋……");
            ucDocumentBagPanel.InitUserControl(GetDocumentColumnHeaders());
            ShowInitInfo(initView, "正在加载扫描……");
            ucScanDocPanel.InitUserControl();
            ucScanPagePanel.InitUserControl();

            ucMyDesktopPanel.GotoSelectFolder += GotoSelectFolder;
            ucDocumentBagPanel.GotoSelectFolder += GotoSelectFolder;
            ucSearchPanel.GotoSelectDocumentFolder += GotoSelectDocumentFolder;
        }

        private static void ShowInitInfo(FRM_InitView initView, string text)
        {
            initView.lblInitInfo.Text = text;
            // Loading runs on the UI thread without pumping messages, so the splash must be
            // repainted explicitly or the new text never appears.
            initView.Refresh();
        }

        /// <summary>
        /// 文档列表的列：第一列为名称，其余列名是文档列表按名称填入的属性（TableField）
        /// </summary>
        private static ColumnHeader[] GetDocumentColumnHeaders()
        {
            // Every call builds new header objects, so no two panels share one. Each Name after
            // colName must match a document property that the list fills by name.
            return new ColumnHeader[]
            {
                new ColumnHeader { Name = "colName", Text = "名称", Width = 250 },
                new ColumnHeader { Name = "DocumentType", Text = "类型", Width = 80 },
                new ColumnHeader { Name = "Size", Text = "大小", Width = 100 },
                new ColumnHeader { Name = "CreateDate", Text = "创建日期", Width = 140 },
                new ColumnHeader { Name = "Title", Text = "标题", Width = 250 }
            };
        }

        /// <summary>
        /// 文件夹列表的列
        /// </summary>
        private static ColumnHeader[] GetFolderColumnHeaders()
        {
            return new ColumnHeader[]
            {
                new ColumnHeader { Name = "colName", Text = "名称", Width = 250 },
                new ColumnHeader { Name = "Type", Text = "类型", Width = 100 },
                new ColumnHeader { Name = "CreateDate", Text = "创建日期", Width = 140 },
                new ColumnHeader { Name = "Description", Text = "备注", Width = 250 }
            };
        }

        /// <summary>
        /// 转到文档所在的文件夹并选中文档
        /// </summary>
        private void GotoSelectFolder(string folderId, string elementId)
        {
            // Switching to the folder page first means the panel is visible when the item gets
            // selected.
            tabMain.SelectedTab = tpFolderDoc;
            ucFolderDocPanel.OpenFolderDocument(true, folderId, elementId);
        }

        /// <summary>
        /// 转到查询结果所在的文件夹并选中它（isDocument：查询结果是文档）
        /// </summary>
        private void GotoSelectDocumentFolder(bool isDocument, string folderId, string elementId)
        {
            tabMain.SelectedTab = tpFolderDoc;
            ucFolderDocPanel.OpenFolderDocument(isDocument, folderId, elementId);
        }

        private void mnuSystemSetting_Click(object sender, EventArgs e)
        {
            using (FRM_SystemSettingManage frm = new FRM_SystemSettingManage())
            {
                frm.ShowDialog(this);
            }
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            using (FRM_UserHelp frm = new FRM_UserHelp())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shown fires once, after the main window is first displayed, so help opens over a visible
        /// window.
        /// </summary>
        private void FRM_Main_Shown(object sender, EventArgs e)
        {
            if (SystemConfig.ShowHelp)
            {
                mnuHelp_Click(sender, e);
            }
        }

        /// <summary>
        /// Tabs appear in call order. The folder page is kept in tpFolderDoc because navigation
        /// from other panels switches to it.
        /// </summary>
        private TabPage AddPage(string text, System.Windows.Forms.Control panel)
        {
            TabPage page = new TabPage(text);
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            tabMain.TabPages.Add(page);
            return page;
        }

        private void InitializeComponent()
        {
            mnuMain = new MenuStrip();
            mnuSystemSetting = new ToolStripMenuItem("系统设置(&S)", null, mnuSystemSetting_Click);
            mnuHelp = new ToolStripMenuItem("帮助(&H)", null, mnuHelp_Click);
            tabMain = new TabControl();
            ucMyDesktopPanel = new CO_MyDesktopPanel();
            ucFolderDocPanel = new CO_FolderDocPanel();
            ucSearchPanel = new CO_SearchPanel();
            ucDocumentBagPanel = new CO_DocumentBagPanel();
            ucScanDocPanel = new CO_ScanDocPanel();
            ucScanPagePanel = new CO_ScanPagePanel();
            mnuMain.SuspendLayout();
            tabMain.SuspendLayout();
            SuspendLayout();
            mnuMain.Items.AddRange(new ToolStripItem[] { mnuSystemSetting, mnuHelp });
            tabMain.Dock = DockStyle.Fill;
            AddPage("我的桌面", ucMyDesktopPanel);
            tpFolderDoc = AddPage("文件管理", ucFolderDocPanel);
            AddPage("档案查询", ucSearchPanel);
            AddPage("档案袋", ucDocumentBagPanel);
            AddPage("影像归档", ucScanDocPanel);
            AddPage("单页扫描", ucScanPagePanel);
            ClientSize = new Size(1200, 760);
            Controls.Add(tabMain);
            Controls.Add(mnuMain);
            MainMenuStrip = mnuMain;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "办公文件管理系统";
            Shown += FRM_Main_Shown;
            mnuMain.ResumeLayout(false);
            mnuMain.PerformLayout();
            tabMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
