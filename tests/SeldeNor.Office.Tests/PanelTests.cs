/*
 * Integration tests for the main window's panels, each run through OfficeApp.Run in a fresh copy
 * of the application with a new database. A test first stores folders, documents, schedules or
 * bags through the operate proxies. It then opens the main window or a settings form, drives
 * private controls and handlers by reflection, and reads results from list views, grids, data
 * tables or settings files. Messages collects every message box shown, so most tests end by
 * asserting it is empty or holds exactly the expected prompts.
 */
using System;
using System.Data;
using System.Diagnostics;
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
            // ParentID root places the folder at the top of the tree. folder.ID is read after
            // CreateFolder and becomes the document's parent.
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
            // Returns item texts in display order, so the assertions check both contents and
            // order.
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
                // The folder list sits inside the ucFolderLV user control within the panel and is
                // reached in two reflection steps. Only the one stored folder is expected.
                Assert.Equal(new[] { "合同" }, Items(Field<ListView>(Field<object>(panel, "ucFolderLV"), "lsvFolders")));

                // The document's parent folder and version are passed. The window must switch to
                // the 文件管理 tab and select both the folder and the document.
                Invoke(main, "GotoSelectFolder", doc.ParentID, doc.CurrentVerID);
                Assert.Equal("文件管理", Field<TabControl>(main, "tabMain").SelectedTab.Text);
                Assert.Equal("合同", panel.SelectedFolder.Name);
                Assert.Equal(new[] { "采购合同" }, Items(Field<ListView>(Field<object>(panel, "ucDocLV"), "lsvDocument")));
                Assert.Equal(doc.ID, panel.SelectedDocument.ID);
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
                // The flow panel holds other controls as well, so the position of the first
                // ScheduleInterface is looked up rather than assumed to be 0.
                int index = days.Controls.Cast<System.Windows.Forms.Control>().ToList().FindIndex(c => c is SeldeNor.Control.MyDesktop.ScheduleInterface);
                Assert.Equal(schedule.ID, ((SeldeNor.Control.MyDesktop.ScheduleInterface)days.Controls[index]).CurrentSchedule.ID);

                // selectedIndex is set to that same position in Controls before the goto handler
                // is invoked with empty event arguments.
                plan.GetType().GetField("selectedIndex", Member).SetValue(plan, index);
                Invoke(plan, "btnGotoFolder_Click", null, EventArgs.Empty);
                Assert.Equal("文件管理", Field<TabControl>(main, "tabMain").SelectedTab.Text);
                Assert.Equal("合同", Field<CO_FolderDocPanel>(main, "ucFolderDocPanel").SelectedFolder.Name);
                Assert.Empty(Messages);
            });
        }

        /// <summary>
        /// 日程表中的工作项：推迟后计划时间推后一天，完成后不再列出
        /// </summary>
        [Fact]
        public void Desktop_PostponedWorkMovesOneDay_FinishedWorkLeavesList()
        {
            Run(() =>
            {
                // Neither schedule has a DocumentID. They fall today at 9:00 and 10:00.
                ScheduleProperty postponed = new ScheduleProperty { PlanDate = DateTime.Today.AddHours(9), Meno = "交报表" };
                ScheduleProperty finished = new ScheduleProperty { PlanDate = DateTime.Today.AddHours(10), Meno = "开会" };
                Assert.True(ScheduleProxy.AddSchedule(postponed).ReturnResult);
                Assert.True(ScheduleProxy.AddSchedule(finished).ReturnResult);

                object plan = Field<object>(Field<CO_MyDesktopPanel>(NewMain(), "ucMyDesktopPanel"), "ucDocPlanListView");
                FlowLayoutPanel days = Field<FlowLayoutPanel>(plan, "flowLayoutPanel1");
                // items is a function rather than an array, so each call reads the controls
                // currently in the flow panel.
                Func<SeldeNor.Control.MyDesktop.ScheduleInterface[]> items = () => days.Controls.OfType<SeldeNor.Control.MyDesktop.ScheduleInterface>().ToArray();
                items().Single(i => i.CurrentSchedule.ID == postponed.ID).RemoveTomorrow();
                items().Single(i => i.CurrentSchedule.ID == finished.ID).FinishSchedule();
                // LoadListView rebuilds the list after the two actions, so the assertions see the
                // stored state and not only the old controls.
                Invoke(plan, "LoadListView");

                ScheduleProperty listed = Assert.Single(items()).CurrentSchedule;
                Assert.Equal(postponed.ID, listed.ID);
                // Postponing moves the plan from today 9:00 to tomorrow 9:00 and keeps the time of
                // day.
                Assert.Equal(DateTime.Today.AddDays(1).AddHours(9), listed.PlanDate);
                Assert.Empty(Messages);
            });
        }

        /// <summary>
        /// 存入、加入日程与打开文档都记入软件操作记录，记录表格只显示文档、操作、用户与时间
        /// </summary>
        [Fact]
        public void Desktop_OperateHistory_ListsStoredScheduledAndOpenedDocument()
        {
            Run(() =>
            {
                DocumentProperty doc = StoreContract();
                // Storing the document, adding a schedule with Meno 续签 and counting a read are
                // three operations, and each is expected as one history row.
                Assert.True(ScheduleProxy.AddSchedule(new ScheduleProperty { DocumentID = doc.ID, PlanDate = DateTime.Now, Meno = "续签" }).ReturnResult);
                DocumentProxy.AddDocumentReadNums(doc);

                DataGridView grid = Field<DataGridView>(Field<object>(Field<CO_MyDesktopPanel>(NewMain(), "ucMyDesktopPanel"), "ucOperateHistory1"), "dgView");
                Assert.Equal(new[] { "加入日程：续签", "存入文档", "打开文档" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["操作"].Value)).OrderBy(o => o).ToArray());
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("采购合同", r.Cells["文档"].Value));
                // Only visible columns are compared, in grid order. Any other columns must be
                // hidden.
                Assert.Equal(new[] { "文档", "操作", "用户", "操作时间" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray());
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
                // txtName is reached as a plain Control because only its Text is set. 采购 is part
                // of the stored name 采购合同.
                Field<System.Windows.Forms.Control>(Field<object>(panel, "ucDocGerenal"), "txtName").Text = "采购";
                Invoke(panel, "btnSearch_Click", null, EventArgs.Empty);
                DataTable found = Field<SeldeNor.Control.Search.CO_SearchResultView>(panel, "ucSearchResultView1").DataSource;
                // The result view's DataSource is a DataTable whose 文档名称 column holds names.
                // Assert.Single fails if more than one row matches.
                Assert.Equal("采购合同", Assert.Single(found.Rows.Cast<DataRow>())["文档名称"]);
                Assert.Empty(Messages);
            });
        }

        /// <summary>
        /// 按文件夹限定的检索：文件夹改名、移动后它与其下各级文件夹的路径随之改变，限定上级文件夹时也找到其下文件夹中的文档，
        /// 名称中带 _ 的文件夹只找到它自己的
        /// </summary>
        [Fact]
        public void SearchPanel_LimitedToFolder_FindsDocumentsBelowIt_AfterRenameAndMove()
        {
            Run(() =>
            {
                DocumentProperty moved = StoreContract();
                // contracts is the folder StoreContract made, and it holds 采购合同. 附件 is created
                // below it and 项目 at the root.
                FolderProperty contracts = FolderProxy.GetFolderProperty(moved.ParentID);
                // FolderPath is given explicitly, with backslashes, from the root down, as in
                // \合同\附件.
                FolderProperty attachments = new FolderProperty { Name = "附件", ParentID = contracts.ID, ObjectType = enmObjectType.eDocumentFolder, FolderPath = @"\合同\附件" };
                FolderProperty projects = new FolderProperty { Name = "项目", ParentID = "root", ObjectType = enmObjectType.eFolder, FolderPath = @"\项目" };
                Assert.True(FolderProxy.CreateFolder(attachments).ReturnResult);
                Assert.True(FolderProxy.CreateFolder(projects).ReturnResult);
                contracts.Name = "合约";
                // Renaming must rewrite the path of each folder below, so 附件 changes from \合同\附件
                // to \合约\附件.
                Assert.True(FolderProxy.UpdateFolder(contracts).ReturnResult);
                Assert.Equal(@"\合约\附件", FolderProxy.GetFolderProperty(attachments.ID).FolderPath);
                // Moving 合约 under 项目 prefixes both its own path and its child's path with \项目.
                Assert.True(FolderProxy.MoveFolder(contracts, projects).ReturnResult);
                Assert.Equal(@"\项目\合约", FolderProxy.GetFolderProperty(contracts.ID).FolderPath);
                Assert.Equal(@"\项目\合约\附件", FolderProxy.GetFolderProperty(attachments.ID).FolderPath);
                // 新建的同名文档夹“合同”只找到它自己的文档
                FolderProperty newContracts = new FolderProperty { Name = "合同", ParentID = "root", ObjectType = enmObjectType.eDocumentFolder, FolderPath = @"\合同" };
                Assert.True(FolderProxy.CreateFolder(newContracts).ReturnResult);
                string source = Path.Combine(FileManager.ApplicationPath, "租赁合同.txt");
                File.WriteAllText(source, "第二条 租金");
                DocumentProperty lease = new DocumentProperty { Name = "租赁合同", Title = "租赁合同", DocumentType = ".txt", Size = "12", ParentID = newContracts.ID };
                Assert.True(FolderDocumentProxy.CreateNewDocument(source, lease, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true).ReturnResult);

                CO_SearchPanel panel = Field<CO_SearchPanel>(NewMain(), "ucSearchPanel");
                Field<System.Windows.Forms.Control>(Field<object>(panel, "ucDocGerenal"), "txtName").Text = "合同";
                // search reloads the folder from the proxy so its current path is used. It sets
                // that folder as the limit in the tree combo, runs the name search for 合同 and
                // returns the names found.
                Func<FolderProperty, string[]> search = folder =>
                {
                    Field<SeldeNor.Control.Folder.FolderComboxTreeView.Combos.TreeCombo>(panel, "cboTreeView").SelectedFolder = FolderProxy.GetFolderProperty(folder.ID);
                    Invoke(panel, "btnSearch_Click", null, EventArgs.Empty);
                    return Field<SeldeNor.Control.Search.CO_SearchResultView>(panel, "ucSearchResultView1").DataSource.Rows.Cast<DataRow>().Select(r => (string)r["文档名称"]).ToArray();
                };
                // Limiting to 项目 finds 采购合同 in \项目\合约, one level below it. It does not find 租赁合同
                // in the new \合同.
                Assert.Equal(new[] { "采购合同" }, search(projects));
                // The new \合同 finds only its own document, not 采购合同, whose folder once had that
                // path.
                Assert.Equal(new[] { "租赁合同" }, search(newContracts));
                // 名称中的 _ 按原样比较：“项_”不是“项目”的路径前缀
                FolderProperty underscore = new FolderProperty { Name = "项_", ParentID = "root", ObjectType = enmObjectType.eFolder, FolderPath = @"\项_" };
                Assert.True(FolderProxy.CreateFolder(underscore).ReturnResult);
                Assert.Empty(search(underscore));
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
                // User-defined bags are expected one level below the tree's first root node, and
                // this one is found by name.
                TreeNode node = bags.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "项目资料");
                // A single left click on the bag node is simulated. The panel must then show the
                // count 1 and the bag's one document.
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
                ZALRAREX.TwainFast.Utility.inipath = Path.Combine(FileManager.ApplicationPath, "Config.ini");
                Assert.True(FolderProxy.CreateFolder(docFolder).ReturnResult);
                FRM_Main main = NewMain();
                // 后建 is created after the main window exists, so it only appears if the drop-down
                // reloads the folders when it opens.
                Assert.True(FolderProxy.CreateFolder(new FolderProperty { Name = "后建", ParentID = "root", ObjectType = enmObjectType.eDocumentFolder }).ReturnResult);
                CO_ScanPagePanel panel = Field<CO_ScanPagePanel>(main, "ucScanPagePanel");
                // StartScan followed by ScannedPage with one 40 by 30 bitmap stands for a one-page
                // scan without a device.
                Invoke(panel, "ucSynoRixScan1_StartScan");
                Invoke(panel, "ucSynoRixScan1_ScannedPage", (object)new[] { new System.Drawing.Bitmap(40, 30) });
                var saveFolder = Field<SeldeNor.Control.Folder.FolderComboxTreeView.Combos.TreeCombo>(panel, "cboTreeView");

                // A plain eFolder is chosen first. Saving is refused with a prompt, and that
                // prompt is the only message the test expects at the end.
                saveFolder.SelectedFolder = folder;
                Invoke(panel, "SaveDocuments");
                Assert.Equal(new[] { "请先选择保存文档的文件夹。" }, Messages);
                // 打开下拉树时重新读出文件夹（主窗口建立之后新建的也列出），树在下拉部分的顶端
                saveFolder.ShowDropDown();
                TreeView tree = Field<TreeView>(saveFolder, "trvFolders");
                Assert.Equal(0, tree.Top);
                // The expected order is the order of creation: 资料, 扫描件, 后建.
                Assert.Equal(new[] { "资料", "扫描件", "后建" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Invoke(saveFolder, "SelectNode", tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "扫描件"));
                Assert.Equal(docFolder.ID, saveFolder.SelectedFolder.ID);
                Invoke(panel, "SaveDocuments");
                // The saved document is read back through the proxy rather than from the panel,
                // and exactly one document is expected in 扫描件.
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
                // Captured after the main window is built. Both later checks expect the root to be
                // back at this value.
                string scanTemp = ScanFileManager.DocumentsRootPath;
                // The document is never stored. Only its name and its .amp type are used to derive
                // store paths.
                DocumentProperty doc = new DocumentProperty { Name = "扫描件", Title = "扫描件", DocumentType = ".amp" };

                FRM_ScanImageView view = new FRM_ScanImageView();
                view.InitForm(doc, true);
                view.Show();
                Application.DoEvents();
                // While the viewer is shown, the scan root must equal the document's store root.
                // Closing the viewer restores it.
                Assert.Equal(FileManager.GetDocumentStoreRootPath(doc), ScanFileManager.DocumentsRootPath);
                view.Close();
                Assert.Equal(scanTemp, ScanFileManager.DocumentsRootPath);

                // Output goes to the temp directory and must also leave the scan root unchanged
                // afterwards.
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
                // The settings form is created but never shown, and InitData fills the info
                // control directly.
                CO_SysInfo info = Field<CO_SysInfo>(new FRM_SystemSettingManage(), "ucSysInfo1");
                info.InitData();
                // Each value is read from the first child control of the group box with the
                // matching header, so each header must be unique.
                Func<string, string> box = header => info.Controls.OfType<Telerik.WinControls.UI.RadGroupBox>().Single(g => g.HeaderText == header).Controls[0].Text;
                Assert.Equal("2", box("文件夹数"));
                Assert.Equal("1", box("档案数"));
                Assert.Equal("0", box("文件夹档案数"));
                Assert.Empty(Messages);
            });
        }

        /// <summary>
        /// 系统设置保存后，检索条数、日期与时间格式、缩略图大小都写入各自的设置文件
        /// </summary>
        [Fact]
        public void SystemSetting_SavedSettings_ReadBack()
        {
            Run(() =>
            {
                CO_SystemSetting setting = Field<CO_SystemSetting>(new FRM_SystemSettingManage(), "ucSystemSetting1");
                setting.InitUserControl();
                // The values are read back from a newly built form or from the settings files, so
                // they must be written out and not only kept in memory.
                Field<NumericUpDown>(setting, "numSuoYin").Value = 350;
                Field<ComboBox>(setting, "tabApp_cmb1").Text = "yyyy/MM/dd";
                Field<ComboBox>(setting, "tabApp_cmb2").Text = "hh:mm:ss";
                Field<NumericUpDown>(setting, "tabApp_numUp2").Value = 100;
                Invoke(setting, "btnSave_Click", null, EventArgs.Empty);

                setting = Field<CO_SystemSetting>(new FRM_SystemSettingManage(), "ucSystemSetting1");
                setting.InitUserControl();
                Assert.Equal(350, Field<NumericUpDown>(setting, "numSuoYin").Value);
                string app = AppDomain.CurrentDomain.BaseDirectory;
                System.Xml.XmlDocument general = new System.Xml.XmlDocument();
                // The date and time formats are checked in DefaultDB/Setting.xml and the thumbnail
                // size in Configuration.xml, both inside the application copy.
                general.Load(Path.Combine(app, "DefaultDB/Setting.xml"));
                Assert.Equal("yyyy/MM/dd", general.SelectSingleNode("configs/DateFormat").InnerText);
                Assert.Equal("hh:mm:ss", general.SelectSingleNode("configs/TimeFormat").InnerText);
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.Load(Path.Combine(app, "Configuration.xml"));
                Assert.Equal("100", document.SelectSingleNode("root/ImageThumbSize").InnerText);
            });
        }

        /// <summary>
        /// 新数据库中的系统用户登录后更改登录密码：原密码不对时拒绝，正确时新密码生效，再由登录窗口以新密码登录
        /// </summary>
        [Fact]
        public void SystemSetting_LoggedOnUserChangesPassword()
        {
            Run(() =>
            {
                // In the new database, admin logs on with an empty password.
                Assert.True(SeldeNor.OperateProxy.UserAndGroup.UserProxy.LogonSystem("admin", "").ReturnResult);
                SeldeNor.AppSetings.FRM_UpdateUserPws form = new SeldeNor.AppSetings.FRM_UpdateUserPws(SeldeNor.OperateProxy.UserAndGroup.UserProxy.LogonedUser);
                Field<System.Windows.Forms.Control>(form, "txtSourcePws").Text = "错";
                Field<System.Windows.Forms.Control>(form, "txtInputPws").Text = "abc";
                Field<System.Windows.Forms.Control>(form, "txtReInputPws").Text = "abc";
                // A wrong original password is rejected with a prompt and the password stays
                // unchanged, so logging on with abc still fails.
                Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "您的原始登录密码不正确！" }, Messages);
                Assert.False(SeldeNor.OperateProxy.UserAndGroup.UserProxy.LogonSystem("admin", "abc").ReturnResult);

                // With the original field cleared to match the empty password, the second OK sets
                // abc and adds no message.
                Field<System.Windows.Forms.Control>(form, "txtSourcePws").Text = "";
                Invoke(form, "btnOK_Click", null, EventArgs.Empty);

                // 重启后 admin 已有密码：由登录窗口登录，此后的原始密码即登录所用的密码
                SeldeNor.AppSetings.FRM_Logon logon = new SeldeNor.AppSetings.FRM_Logon();
                Field<System.Windows.Forms.Control>(logon, "txtPassword").Text = "abc";
                // Logging on through the form with abc must succeed, close with DialogResult OK
                // and leave admin as the logged-on user.
                Invoke(logon, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, logon.DialogResult);
                Assert.Equal("admin", SeldeNor.OperateProxy.UserAndGroup.UserProxy.LogonedUser.Name);
                form = new SeldeNor.AppSetings.FRM_UpdateUserPws(SeldeNor.OperateProxy.UserAndGroup.UserProxy.LogonedUser);
                // The original field of this new form is empty, but the password is now abc, so
                // the change is rejected with the same prompt a second time.
                Invoke(form, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "您的原始登录密码不正确！", "您的原始登录密码不正确！" }, Messages);
            });
        }

        /// <summary>
        /// 调阅软件设置：在新行键入的扩展名，点打开方式单元格选定程序；保存并重新读出设置后该类型的文档由这个程序打开，未选程序的一行也能保存
        /// </summary>
        [Fact]
        public void OpenFileSetting_ProgramChosenForTypedExtension_OpensItsDocuments()
        {
            Run(() =>
            {
                DocumentProperty doc = StoreContract();
                string opened = Path.Combine(FileManager.ApplicationPath, "opened.txt");
                string viewer = Path.Combine(FileManager.ApplicationPath, "viewer.sh");
                // The viewer is a shell script that writes its first argument to opened.txt, so
                // the test can see which path a document was opened with. chmod makes the script
                // executable.
                File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > '" + opened + "'\n");
                Process.Start("chmod", "+x " + viewer).WaitForExit();

                SeldeNor.AppSetings.CO_OpenFileSetting setting = Field<SeldeNor.AppSetings.CO_OpenFileSetting>(new FRM_SystemSettingManage(), "ucOpenFileSetting1");
                setting.InitUserControl();
                DataGridView grid = Field<DataGridView>(setting, "dgSettings");
                // 新行的后缀单元格先填入“.”，用户接着键入带点的后缀
                foreach (string extension in new[] { ".txt", ".pdf" })
                {
                    // Each pass edits the grid's current new row, so .txt ends up in row 0 and
                    // .pdf in row 1.
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = extension;
                    grid.EndEdit();
                }
                OpenFileDialog dialog = Field<OpenFileDialog>(setting, "openExeDialog");
                // Mono 的文件对话框默认打开上次的文件夹（记在用户的 mwf_config 中），可能已不存在
                dialog.InitialDirectory = FileManager.ApplicationPath;
                // The file dialog is modal, so a timer that ticks inside its message loop types
                // the script path and clicks the open button. The combo box and the button are
                // private fields of FileDialog.
                Timer choose = new Timer { Interval = 100 };
                choose.Tick += delegate
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Member).GetValue(dialog)).Text = viewer;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Member).GetValue(dialog)).PerformClick();
                };
                grid.CurrentCell = grid.Rows[0].Cells[1];
                choose.Start();
                // Clicking the program cell of row 0 opens the dialog, and the call returns once
                // the timer has accepted the file.
                Invoke(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 0));
                choose.Stop();
                // Row 0 (.txt) now holds the script path. Row 1 (.pdf) has no program and must
                // still save.
                Assert.Equal(viewer, grid.Rows[0].Cells[1].Value);
                Invoke(setting, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "保存完成!" }, Messages);

                // 后缀按打开文档时查找的不带点的名称存入设置文件，重新读出后仍在
                SeldeNor.Control.DocumentSettings.ReLoadSettings();
                // The script runs as a separate process, so the test polls up to 50 times at 100
                // ms, about five seconds, for opened.txt to appear.
                SeldeNor.Control.DocumentHelper.OpenDocument(doc);
                for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
                // The script must receive the stored file's full path: the store root followed by
                // the document's stored file name.
                Assert.Equal(FileManager.GetDocumentStoreRootPath(doc) + FileManager.GetDocumentName(doc), File.ReadAllText(opened).Trim());
            });
        }
    }
}
