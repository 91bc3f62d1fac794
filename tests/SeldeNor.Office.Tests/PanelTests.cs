using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SeldeNor.Control.Scan;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using Xunit;
using static SeldeNor.Office.Tests.OfficeApp;

namespace SeldeNor.Office.Tests
{
    /// <summary>
    /// 主窗口中各面板的工作：数据库由结构脚本新建，内容经操作代理存入，再由主窗口建立的面板读出
    /// </summary>
    public class PanelTests
    {
        /// <summary>
        /// 在文件夹树的根下建立文档夹“合同”，放入文档“采购合同”
        /// </summary>
        private static DocumentProperty StoreContract()
        {
            FolderProperty folder = new FolderProperty { Name = "合同", ParentID = "root", ObjectType = enmObjectType.eDocumentFolder };
            Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
            string source = Path.Combine(FileManager.ApplicationPath, "采购合同.txt");
            File.WriteAllText(source, "第一条 货物");
            DocumentProperty doc = new DocumentProperty { Name = "采购合同", Title = "采购合同", DocumentType = ".txt", Size = "12", ParentID = folder.ID };
            ReturnMessage rm = FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true);
            Assert.True(rm.ReturnResult, rm.Message);
            return doc;
        }

        private static string[] Items(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
        }

        [Fact]
        public void FolderPanel_ListsStoredFolder_AndGoesToDocument()
        {
            Run(() =>
            {
                DocumentProperty doc = StoreContract();
                FRM_Main main = NewMain();
                CO_FolderDocPanel panel = Field<CO_FolderDocPanel>(main, "ucFolderDocPanel");
                Assert.Equal(new[] { "合同" }, Items(Field<ListView>(Field<object>(panel, "ucFolderLV"), "lsvFolders")));

                Invoke(main, "GotoSelectFolder", doc.ParentID, doc.CurrentVerID);
                Assert.Equal("文件管理", Field<TabControl>(main, "tabMain").SelectedTab.Text);
                Assert.Equal("合同", panel.SelectedFolder.Name);
                Assert.Equal(new[] { "采购合同" }, Items(Field<ListView>(Field<object>(panel, "ucDocLV"), "lsvDocument")));
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void Desktop_ShowsScheduledDocument_AndGoesToItsFolder()
        {
            Run(() =>
            {
                DocumentProperty doc = StoreContract();
                ScheduleProperty schedule = new ScheduleProperty { DocumentID = doc.ID, PlanDate = DateTime.Now.AddDays(1), Meno = "续签" };
                Assert.True(ScheduleProxy.AddSchedule(schedule).ReturnResult);

                FRM_Main main = NewMain();
                object plan = Field<object>(Field<CO_MyDesktopPanel>(main, "ucMyDesktopPanel"), "ucDocPlanListView");
                FlowLayoutPanel days = Field<FlowLayoutPanel>(plan, "flowLayoutPanel1");
                int index = days.Controls.Cast<System.Windows.Forms.Control>().ToList().FindIndex(c => c is SeldeNor.Control.MyDesktop.ScheduleInterface);
                Assert.Equal(schedule.ID, ((SeldeNor.Control.MyDesktop.ScheduleInterface)days.Controls[index]).CurrentSchedule.ID);

                plan.GetType().GetField("selectedIndex", Member).SetValue(plan, index);
                Invoke(plan, "btnGotoFolder_Click", null, EventArgs.Empty);
                Assert.Equal("文件管理", Field<TabControl>(main, "tabMain").SelectedTab.Text);
                Assert.Equal("合同", Field<CO_FolderDocPanel>(main, "ucFolderDocPanel").SelectedFolder.Name);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void SearchPanel_FindsDocumentByName()
        {
            Run(() =>
            {
                StoreContract();
                CO_SearchPanel panel = Field<CO_SearchPanel>(NewMain(), "ucSearchPanel");
                Field<System.Windows.Forms.Control>(Field<object>(panel, "ucDocGerenal"), "txtName").Text = "采购";
                Invoke(panel, "btnSearch_Click", null, EventArgs.Empty);
                DataTable found = Field<SeldeNor.Control.Search.CO_SearchResultView>(panel, "ucSearchResultView1").DataSource;
                Assert.Equal("采购合同", Assert.Single(found.Rows.Cast<DataRow>())["文档名称"]);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void DocumentBagPanel_ListsDocumentsOfSelectedBag()
        {
            Run(() =>
            {
                DocumentProperty doc = StoreContract();
                DocumentBag bag = new DocumentBag { Name = "项目资料", DocBagType = enmDocumentBagType.eUserDefine };
                Assert.True(DocumentBagProxy.CreateDocumentBag(bag).ReturnResult);
                Assert.True(DocumentBagProxy.AddDocument(doc, bag).ReturnResult);

                CO_DocumentBagPanel panel = Field<CO_DocumentBagPanel>(NewMain(), "ucDocumentBagPanel");
                object bagTree = Field<object>(panel, "ucDocumentBag1");
                TreeView bags = Field<TreeView>(bagTree, "trvDocBags");
                TreeNode node = bags.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "项目资料");
                Invoke(bagTree, "trvDocBags_NodeMouseClick", bags, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                Assert.Equal("1", Field<ToolStripLabel>(panel, "txtDocsCount").Text);
                Assert.Equal(new[] { "采购合同" }, Items(Field<ListView>(Field<object>(panel, "ucDocumentBagListView1"), "lsvDocument")));
                Assert.Empty(Messages);
            });
        }

        /// <summary>
        /// 单页扫描的文档保存到文档夹（文件管理在文档夹中列出文档），文件夹不收；存入后在文件管理中列出
        /// </summary>
        [Fact]
        public void PageScan_SavesIntoDocumentFolder_ListedInFolderPanel()
        {
            Run(() =>
            {
                FolderProperty folder = new FolderProperty { Name = "资料", ParentID = "root", ObjectType = enmObjectType.eFolder };
                FolderProperty docFolder = new FolderProperty { Name = "扫描件", ParentID = "root", ObjectType = enmObjectType.eDocumentFolder };
                Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
                Assert.True(FolderProxy.CreateFolder(docFolder).ReturnResult);
                ZALRAREX.TwainFast.Utility.inipath = Path.Combine(FileManager.ApplicationPath, "Config.ini");
                FRM_Main main = NewMain();
                CO_ScanPagePanel panel = Field<CO_ScanPagePanel>(main, "ucScanPagePanel");
                Invoke(panel, "ucSynoRixScan1_StartScan");
                Invoke(panel, "ucSynoRixScan1_ScannedPage", (object)new[] { new System.Drawing.Bitmap(40, 30) });
                var saveFolder = Field<SeldeNor.Control.Folder.FolderComboxTreeView.Combos.TreeCombo>(panel, "cboTreeView");

                saveFolder.SelectedFolder = folder;
                Invoke(panel, "SaveDocuments");
                Assert.Equal(new[] { "请先选择保存文档的文件夹。" }, Messages);
                saveFolder.SelectedFolder = docFolder;
                Invoke(panel, "SaveDocuments");
                FolderDocumentProperty saved = FolderDocumentProxy.GetFolderDocument(docFolder.ID);
                Assert.Equal(1, saved.DocumentsCount);
                DocumentProperty doc = saved[0];
                Invoke(main, "GotoSelectFolder", docFolder.ID, doc.CurrentVerID);
                Assert.Equal(new[] { doc.Name }, Items(Field<ListView>(Field<object>(Field<CO_FolderDocPanel>(main, "ucFolderDocPanel"), "ucDocLV"), "lsvDocument")));
                Assert.Single(Messages);
            });
        }

        /// <summary>
        /// 查看、输出已存的扫描文档时扫描文档根目录指向它的存储目录，之后设回影像归档的 ScanTemp
        /// </summary>
        [Fact]
        public void StoredScanDocument_ViewedOrOutput_ScanRootBackToScanTemp()
        {
            Run(() =>
            {
                NewMain();
                string scanTemp = ScanFileManager.DocumentsRootPath;
                DocumentProperty doc = new DocumentProperty { Name = "扫描件", Title = "扫描件", DocumentType = ".amp" };

                FRM_ScanImageView view = new FRM_ScanImageView();
                view.InitForm(doc, true);
                view.Show();
                Application.DoEvents();
                Assert.Equal(FileManager.GetDocumentStoreRootPath(doc), ScanFileManager.DocumentsRootPath);
                view.Close();
                Assert.Equal(scanTemp, ScanFileManager.DocumentsRootPath);

                SeldeNor.Control.DocumentHelper.OutputScanDocument(doc, Path.GetTempPath(), true);
                Assert.Equal(scanTemp, ScanFileManager.DocumentsRootPath);
            });
        }

        [Fact]
        public void SystemInfo_ShowsStoredCounts()
        {
            Run(() =>
            {
                StoreContract();
                CO_SysInfo info = Field<CO_SysInfo>(new FRM_SystemSettingManage(), "ucSysInfo1");
                info.InitData();
                Assert.Equal("2", Field<System.Windows.Forms.Control>(info, "txtFolderCount").Text);
                Assert.Equal("1", Field<System.Windows.Forms.Control>(info, "txtDocCount").Text);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void SystemSetting_SavedSearchCount_ReadBack()
        {
            Run(() =>
            {
                CO_SystemSetting setting = Field<CO_SystemSetting>(new FRM_SystemSettingManage(), "ucSystemSetting1");
                setting.InitUserControl();
                Field<NumericUpDown>(setting, "numSuoYin").Value = 350;
                Invoke(setting, "btnSave_Click", null, EventArgs.Empty);

                setting = Field<CO_SystemSetting>(new FRM_SystemSettingManage(), "ucSystemSetting1");
                setting.InitUserControl();
                Assert.Equal(350, Field<NumericUpDown>(setting, "numSuoYin").Value);
            });
        }
    }
}
