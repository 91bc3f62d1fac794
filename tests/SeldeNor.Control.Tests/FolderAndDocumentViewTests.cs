/*
 * xUnit tests that build the folder, document-list, document-bag and field-setting controls the
 * way the client does, inside AppFolder.Run. They seed data through the proxy classes and check
 * both what the controls show and what ends up stored. Shown puts each control on a visible form
 * and pumps it with Application.DoEvents; private fields and event handlers are reached by name
 * through AppFolder.Field and reflection. Dialogs opened by an action are answered by Answering,
 * which polls the open forms on a timer while the action runs, with Yes pressing a confirmation
 * button.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SeldeNor.Control.Doc;
using SeldeNor.Control.DocBag;
using SeldeNor.Control.Folder;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Template;
using Telerik.WinControls.UI;
using Xunit;

namespace SeldeNor.Control.Tests
{
    /// <summary>
    /// 文件夹树、子文件夹列表、文件夹中的文档列表、档案袋文档列表、字段设置：按客户端的方式建立控件，显示库中的数据，操作改动库中的数据
    /// </summary>
    public class FolderAndDocumentViewTests
    {
        /// <summary>
        /// Creates and stores a folder, failing the test at once if the proxy reports failure.
        /// Callers use the returned object's ID as the parent of further folders.
        /// </summary>
        private static FolderProperty NewFolder(string name, string parentId, enmObjectType type)
        {
            FolderProperty folder = new FolderProperty { Name = name, ParentID = parentId, ObjectType = type };
            Assert.True(FolderProxy.CreateFolder(folder).ReturnResult);
            return folder;
        }

        /// <summary>
        /// Writes a text file named after the document, whose content is the name itself, into the
        /// application path. It then stores that file as a new document in the given folder through
        /// the default store area. Size is a fixed "3" whatever the content.
        /// </summary>
        private static DocumentProperty NewDocument(string name, FolderProperty folder)
        {
            string source = Path.Combine(FileManager.ApplicationPath, name + ".txt");
            File.WriteAllText(source, name);
            DocumentProperty doc = new DocumentProperty { Name = name, Title = name, DocumentType = ".txt", Size = "3", ParentID = folder.ID };
            Assert.True(FolderDocumentProxy.CreateNewDocument(source, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true).ReturnResult);
            return doc;
        }

        /// <summary>
        /// 把控件放在窗体上显示出来
        /// </summary>
        private static T Shown<T>(T control) where T : System.Windows.Forms.Control
        {
            // Each call creates its own form; DoEvents lets the form and control finish creating
            // and laying out before the test reads them.
            Form form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        /// <summary>
        /// 执行 action，期间弹出的窗口交给 answer 处理（返回 true 表示已处理）
        /// </summary>
        private static void Answering(Func<Form, bool> answer, Action action)
        {
            // A WinForms timer ticks on the UI thread, so its ticks run about every 100 ms even
            // while the action blocks inside a modal dialog's message loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Open forms are copied into an ArrayList first because answering a form can close
                // it and change Application.OpenForms during the loop.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    // Hidden forms are skipped, and at most one form is answered per tick.
                    if (form.Visible && answer(form))
                    {
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopping in finally keeps the timer from answering later dialogs when the action
                // throws.
                timer.Stop();
            }
        }

        /// <summary>
        /// 在提示框中按“是”
        /// </summary>
        private static bool Yes(Form form)
        {
            // Only direct child buttons are searched, matching the English or Chinese caption.
            // Returning false lets Answering try the next open form.
            Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "是(Y)");
            if (yes == null) return false;
            yes.PerformClick();
            return true;
        }

        /// <summary>
        /// Texts of the top-level nodes of the collection only, in collection order.
        /// </summary>
        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        private static string[] Texts(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Builds a three-level tree: the root holds 合同 and 人事, and 合同 holds the document folder
        /// 采购. The assertions expect children in creation order.
        /// </summary>
        [Fact]
        public void FolderTree_ShowsStoredTree_FolderAddedThroughItAppears()
        {
            AppFolder.Run(() =>
            {
                FolderProperty root = NewFolder("全部文件夹", "", enmObjectType.eFolder);
                FolderProperty contracts = NewFolder("合同", root.ID, enmObjectType.eFolder);
                FolderProperty purchase = NewFolder("采购", contracts.ID, enmObjectType.eDocumentFolder);
                NewFolder("人事", root.ID, enmObjectType.eDocumentFolder);

                CO_FolderTreeView tree = Shown(new CO_FolderTreeView(root.ID, true));
                TreeView trvFolders = AppFolder.Field<TreeView>(tree, "trvFolders");
                TreeNode rootNode = trvFolders.Nodes[0];
                Assert.Equal("全部文件夹", rootNode.Text);
                Assert.Equal(new[] { "合同", "人事" }, Texts(rootNode.Nodes));
                Assert.Equal(new[] { "采购" }, Texts(rootNode.Nodes[0].Nodes));
                // 转到收起的“合同”下的“采购”：展开时重新加载下级，选中的是树中现有的节点
                rootNode.Nodes[0].Collapse();
                Assert.True(tree.FindAndOpenDocumentFolder(purchase));
                Assert.Equal("合同", trvFolders.SelectedNode.Parent.Text);

                // AfterAdd records the folder handed to subscribers. If the event is not raised,
                // added stays null and the Name check below fails.
                FolderProperty added = null;
                tree.AfterAdd += (sender, e) => added = (FolderProperty)e.ElementObject;
                tree.SelectedFolder = root;
                // AddSubFolder opens FRM_FolderProperty. The answer fills the name box inside its
                // CO_FolderInfo and presses OK, and it ignores every other form.
                Answering(form =>
                {
                    if (!(form is FRM_FolderProperty)) return false;
                    CO_FolderInfo info = AppFolder.Field<CO_FolderInfo>(form, "m_ucFolderInfo");
                    AppFolder.Field<RadTextBox>(info, "txtName").Text = "财务";
                    AppFolder.Field<RadButton>(form, "btnOK").PerformClick();
                    return true;
                }, tree.AddSubFolder);

                Assert.Equal("财务", added.Name);
                Assert.Contains("财务", Texts(rootNode.Nodes));
                // Single also checks that exactly one stored subfolder of the root is named 财务.
                FolderProperty stored = FolderProxy.GetFolderProperty(root.ID).GetSubFolders().Cast<FolderProperty>().Single(f => f.Name == "财务");
                // 新文件夹的路径：树中显示的与存入目录表（按文件夹限定检索所读）的都是“上级路径\名称”
                Assert.Equal(@"\财务", added.PathString);
                Assert.Equal(@"\财务", stored.FolderPath);

                // 文件夹下拉树：如设计器那样无参建立后再初始化
                new CO_FolderComboxTreeView().InitFolderComboxTreeView(root.ID, false);
            });
        }

        /// <summary>
        /// 子文件夹列表的“标红”与文件夹树的“设置为焦点文件夹”：每点一次，库中的颜色在标记与未标记之间切换
        /// </summary>
        [Fact]
        public void FolderFlag_ListButtonAndTreeMenu_ToggleStoredColour()
        {
            AppFolder.Run(() =>
            {
                FolderProperty root = NewFolder("全部文件夹", "", enmObjectType.eFolder);
                FolderProperty[] folders = { NewFolder("合同", root.ID, enmObjectType.eFolder), NewFolder("人事", root.ID, enmObjectType.eFolder) };
                // Reads a root subfolder's colour afresh from the store on each call, so each
                // assertion sees what the click saved.
                Func<string, int> stored = name => FolderProxy.GetFolderProperty(root.ID).GetSubFolders().Cast<FolderProperty>().Single(f => f.Name == name).ColorValue;

                CO_FolderListView folderList = Shown(new CO_FolderListView("ucFolderLV"));
                folderList.ParentFolder = FolderProxy.GetFolderProperty(root.ID);
                folderList.LoadFolderListView();
                // Two clicks on the same folder: the first must store 1, the second 0.
                foreach (int expected in new[] { 1, 0 })
                {
                    AppFolder.Field<ListView>(folderList, "lsvFolders").Items.Cast<ListViewItem>().First(i => i.Text == "合同").Selected = true;
                    AppFolder.Dismissing(() => AppFolder.Field<ToolStripButton>(folderList, "btnFolderFlag").PerformClick());
                    Assert.Equal(expected, stored("合同"));
                }

                // 右键菜单打开时勾选显示所选文件夹的标记；标记后仍选中该文件夹
                CO_FolderTreeView tree = Shown(new CO_FolderTreeView(root.ID, true));
                // The steps mark 合同, then mark 人事, then click 合同 again. The second expected 1
                // shows that marking 人事 does not depend on 合同's state.
                foreach (var step in new[] { Tuple.Create(folders[0], 1), Tuple.Create(folders[1], 1), Tuple.Create(folders[0], 0) })
                {
                    tree.SelectedFolder = step.Item1;
                    // The private Opening handler is invoked with a null sender before each click,
                    // as a real menu opening would, so the item reflects the currently selected
                    // folder.
                    tree.GetType().GetMethod("cMnuFolders_Opening", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(tree, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                    AppFolder.Field<ToolStripMenuItem>(tree, "mnuFolderFlag").PerformClick();
                    Assert.Equal(step.Item2, stored(step.Item1.Name));
                    Assert.Equal(step.Item1.Name, tree.SelectedFolder.Name);
                }
            });
        }

        [Fact]
        public void FolderList_ShowsSubFolders_DoubleClickReachesSubscriber()
        {
            AppFolder.Run(() =>
            {
                FolderProperty root = NewFolder("全部文件夹", "", enmObjectType.eFolder);
                NewFolder("合同", root.ID, enmObjectType.eFolder);
                NewFolder("人事", root.ID, enmObjectType.eDocumentFolder);

                CO_FolderListView folderList = Shown(new CO_FolderListView("ucFolderLV"));
                FolderProperty opened = null;
                folderList.DoubleClicks += (sender, e) => opened = (FolderProperty)e.ElementObject;
                folderList.ParentFolder = FolderProxy.GetFolderProperty(root.ID);
                folderList.LoadFolderListView();

                ListView list = AppFolder.Field<ListView>(folderList, "lsvFolders");
                // The texts are sorted and then reversed so that the check does not rely on the
                // order in which the list shows them.
                Assert.Equal(new[] { "合同", "人事" }, Texts(list).OrderBy(t => t).Reverse().ToArray());
                list.Items.Cast<ListViewItem>().First(i => i.Text == "人事").Selected = true;
                // OnDoubleClick is protected on Control, so it is called by reflection on the
                // list; the subscriber must receive the selected 人事 folder.
                typeof(System.Windows.Forms.Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                Assert.Equal("人事", opened.Name);
            });
        }

        [Fact]
        public void DocumentList_ShowsStoredDocuments_DeleteThroughItRemovesFromStore()
        {
            AppFolder.Run(() =>
            {
                FolderProperty folder = NewFolder("合同", "", enmObjectType.eDocumentFolder);
                NewDocument("采购合同", folder);
                DocumentProperty lease = NewDocument("租赁合同", folder);

                CO_FolderDocListView docList = Shown(new CO_FolderDocListView());
                // AfterDelete is subscribed before the folder is assigned, so the counter covers
                // only the delete below.
                int deleted = 0;
                docList.AfterDelete += () => deleted++;
                docList.InitUserControl();
                docList.ParentFolder = new FolderDocumentProperty(folder) { PathString = folder.Name };

                ListView list = AppFolder.Field<ListView>(docList, "lsvDocument");
                Assert.Equal(new[] { "租赁合同", "采购合同" }, Texts(list).OrderBy(t => t).ToArray());
                docList.SetSelectedDocument(lease.ID);
                Assert.Equal("租赁合同", docList.SelectedDocument.Name);
                // The document is first added through the control to the bag with ID "VEDW",
                // confirmed with Yes, before it is deleted.
                Answering(Yes, () => docList.AddRemoveEveryDateWorkDocument(true));
                Assert.True(DocumentBagProxy.IsExistDocument(lease.ID, "VEDW"));
                Answering(Yes, () => AppFolder.Field<ToolStripButton>(docList, "btnDocDel").PerformClick());

                // Exactly one notification is expected, and both the list and the stored folder
                // keep only 采购合同.
                Assert.Equal(1, deleted);
                Assert.Equal(new[] { "采购合同" }, Texts(list));
                FolderDocumentProperty stored = FolderDocumentProxy.GetFolderDocument(folder.ID);
                Assert.Equal(1, stored.DocumentsCount);
                Assert.Equal("采购合同", stored[0].Name);
            });
        }

        /// <summary>
        /// 属性窗格：单击文档显示所点文档的信息，单击空白处、删除文档后、换文件夹后显示文件夹的；各页的按钮与文本框都在页内
        /// </summary>
        [Fact]
        public void DocumentList_PaneFollowsClickedDocument_PageControlsInsidePages()
        {
            AppFolder.Run(() =>
            {
                FolderProperty folder = NewFolder("合同", "", enmObjectType.eDocumentFolder);
                NewDocument("采购合同", folder);
                NewDocument("租赁合同", folder);
                CO_FolderDocListView docList = Shown(new CO_FolderDocListView());
                docList.InitUserControl();
                docList.ParentFolder = new FolderDocumentProperty(folder) { PathString = @"\合同" };
                ListView list = AppFolder.Field<ListView>(docList, "lsvDocument");
                RadPageView tabMain = AppFolder.Field<RadPageView>(docList, "tabMain");
                // Simulates a left-button release at a point by invoking the private MouseUp
                // handler with the list as sender.
                Action<Point> click = point => docList.GetType().GetMethod("lsvDocument_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(docList, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
                // After DoEvents lets layout settle, every control on each tab page must end
                // within the page's width and height. The failure message names the page and
                // control.
                Action pagesHoldTheirControls = () =>
                {
                    Application.DoEvents();
                    foreach (TabPage page in tabMain.TabPages)
                    {
                        Assert.All(page.Controls.Cast<System.Windows.Forms.Control>(), c => Assert.True(c.Right <= page.Width && c.Bottom <= page.Height, page.Text + " " + c.Name));
                    }
                };
                foreach (ListViewItem item in list.Items)
                {
                    // Clearing first leaves exactly one selected item, the one then clicked.
                    list.SelectedItems.Clear();
                    item.Selected = true;
                    click(new Point(item.Bounds.X + 2, item.Bounds.Y + 2));
                    string info = AppFolder.Field<TextBox>(docList, "txtDocInfo").Text;
                    Assert.Contains("名称：" + item.Text, info);
                    Assert.Contains(@"位置：\合同", info);
                    pagesHoldTheirControls();
                }
                Action<string> folderPaneShows = text =>
                {
                    Assert.Equal(new[] { "tpFolderIndex", "tpFolderInfo" }, tabMain.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
                    Assert.Contains(text, AppFolder.Field<TextBox>(docList, "txtFolderInfo").Text);
                };
                // A point near the list's bottom-right corner is used as blank space, which must
                // switch the pane to the folder reporting 2 documents.
                click(new Point(list.Width - 5, list.Height - 5));
                folderPaneShows("文档数：2");
                pagesHoldTheirControls();
                Action clickSelected = () => click(new Point(list.SelectedItems[0].Bounds.X + 2, list.SelectedItems[0].Bounds.Y + 2));
                clickSelected();
                // Deleting the clicked document must switch the pane back to the folder, now with
                // 1 document.
                Answering(Yes, () => AppFolder.Field<ToolStripButton>(docList, "btnDocDel").PerformClick());
                folderPaneShows("文档数：1");
                list.Items[0].Selected = true;
                clickSelected();
                FolderProperty staff = NewFolder("人事", "", enmObjectType.eDocumentFolder);
                NewDocument("考勤", staff);
                // Replacing ParentFolder while a document is selected must show the new folder's
                // information.
                docList.ParentFolder = new FolderDocumentProperty(staff) { PathString = @"\人事" };
                folderPaneShows("名称：人事");
            });
        }

        /// <summary>
        /// 文档右键菜单的“加入文档包”每次打开都列出当时的自定义档案袋：之后新建的列出，删除的不再列出；
        /// 文档所在的档案袋打勾，取消勾选即移出，再勾选放入一次
        /// </summary>
        [Fact]
        public void DocumentList_BagMenu_OffersTheBagsOfEachOpening()
        {
            AppFolder.Run(() =>
            {
                FolderProperty folder = NewFolder("合同", "", enmObjectType.eDocumentFolder);
                DocumentProperty doc = NewDocument("采购合同", folder);
                CO_FolderDocListView docList = Shown(new CO_FolderDocListView());
                docList.InitUserControl();
                docList.ParentFolder = new FolderDocumentProperty(folder) { PathString = folder.Name };
                docList.SetSelectedDocument(doc.ID);
                Func<string[]> offered = () =>
                {
                    // The private Opening handler is invoked on every call, as on each real
                    // opening, and the dropdown texts are read afterwards.
                    docList.GetType().GetMethod("cMnuLocalDoc_Opening", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(docList, new object[] { null, new System.ComponentModel.CancelEventArgs() });
                    return AppFolder.Field<ToolStripMenuItem>(docList, "mnuUdDocBagManage").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                };

                Assert.DoesNotContain("待审", offered());
                DocumentBag bag = new DocumentBag { Name = "待审", DocBagType = enmDocumentBagType.eUserDefine };
                Assert.True(DocumentBagProxy.CreateDocumentBag(bag).ReturnResult);
                // Equal rather than Contains: the newly created user-defined bag must be the only
                // entry offered.
                Assert.Equal(new[] { "待审" }, offered());
                Assert.True(DocumentBagProxy.AddDocument(doc, bag).ReturnResult);
                // bagItem reopens the menu before taking its first item, so Checked reflects the
                // stored membership at that moment.
                Func<ToolStripMenuItem> bagItem = () => { offered(); return (ToolStripMenuItem)AppFolder.Field<ToolStripMenuItem>(docList, "mnuUdDocBagManage").DropDownItems[0]; };
                Assert.True(bagItem().Checked);
                Answering(Yes, () => bagItem().PerformClick());
                Assert.False(DocumentBagProxy.IsExistDocument(doc.ID, bag.ID));
                Assert.False(bagItem().Checked);
                Answering(Yes, () => bagItem().PerformClick());
                // After removal and re-adding, the bag holds exactly one document, so the second
                // click put it in once.
                Assert.Equal(1, DocumentBagProxy.GetDocBagInfo(bag.ID).DocumentsCount);
                Assert.True(DocumentBagProxy.DeleteDocumentBag(bag).ReturnResult);
                Assert.DoesNotContain("待审", offered());
            });
        }

        /// <summary>
        /// 链接到另一个文件夹的文档在那里列出（标为链接，删除只去掉链接），扫描的页数随文档保存，图像导出到所选的文件夹中；
        /// 签出时文件复制不出来，文档不留在签出状态
        /// </summary>
        [Fact]
        public void Documents_LinkListedInTarget_PageCountKept_ExportedIntoChosenFolder()
        {
            AppFolder.Run(() =>
            {
                FolderProperty source = NewFolder("收文", "", enmObjectType.eDocumentFolder);
                FolderProperty target = NewFolder("归档", "", enmObjectType.eDocumentFolder);
                string image = Path.Combine(FileManager.ApplicationPath, "扫描件.jpg");
                // A 40 by 30 bitmap saved as JPEG gives a real image file for the scanned
                // document.
                using (Bitmap bitmap = new Bitmap(40, 30)) bitmap.Save(image, ImageFormat.Jpeg);
                DocumentProperty doc = new DocumentProperty { Name = "扫描件", Title = "扫描件", DocumentType = ".jpg", Size = "1", ParentID = source.ID, PageCount = 5 };
                Assert.True(FolderDocumentProxy.CreateNewDocument(image, doc, ObjectStoreAreaProxy.GetDefaultObjectStoreArea(), true).ReturnResult);
                // Both listings below return the same ID, only the target's entry being marked as
                // a link.
                Assert.True(FolderDocumentProxy.LinkDocument(doc, target).ReturnResult);

                FolderDocumentProperty targetDocs = FolderDocumentProxy.GetFolderDocument(target.ID);
                Assert.Equal(1, targetDocs.DocumentsCount);
                Assert.Equal(doc.ID, targetDocs[0].ID);
                Assert.True(targetDocs[0].IsDocumentLink);
                DocumentProperty stored = FolderDocumentProxy.GetFolderDocument(source.ID)[0];
                Assert.False(stored.IsDocumentLink);
                Assert.Equal(5, stored.PageCount);

                string chosen = Path.Combine(FileManager.ApplicationPath, "导出");
                Directory.CreateDirectory(chosen);
                Assert.True(DocumentHelper.OutputDocument_JPG(stored, chosen).ReturnResult);
                Assert.True(DocumentHelper.OutputDocument_PDF(stored, chosen).ReturnResult);
                // Ordinal sorting fixes the comparison order; the folder must hold exactly the two
                // exported files.
                Assert.Equal(new[] { "扫描件.jpg", "扫描件.pdf" }, Directory.GetFiles(chosen).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));

                DocumentSettings.Version.UsedCheckOutSaveOptiond = true;
                DocumentSettings.Version.CheckOutSavePath = chosen;
                // The stored file is deleted so the copy to CheckOutSavePath cannot succeed.
                // Check-out must then return false and leave the stored state at eGeneral.
                File.Delete(FileManager.GetDocumentStoreRootPath(stored.ID) + FileManager.GetDocumentName(stored));
                AppFolder.Dismissing(() => Assert.False(DocumentHelper.CheckOut(stored, null)));
                Assert.Equal(enmDocumentState.eGeneral, FolderDocumentProxy.GetFolderDocument(source.ID)[0].DocumentState);

                // Deleting the entry taken from the target's listing removes only the link; the
                // source still lists its document.
                Assert.True(FolderDocumentProxy.DeleteDocument(targetDocs[0], targetDocs).ReturnResult);
                Assert.Equal(0, FolderDocumentProxy.GetFolderDocument(target.ID).DocumentsCount);
                Assert.Equal(1, FolderDocumentProxy.GetFolderDocument(source.ID).DocumentsCount);
            });
        }

        [Fact]
        public void DocumentBagList_ShowsTheBagsDocuments()
        {
            AppFolder.Run(() =>
            {
                FolderProperty folder = NewFolder("合同", "", enmObjectType.eDocumentFolder);
                // This bag is created without setting DocBagType.
                DocumentBag bag = new DocumentBag { Name = "待审" };
                Assert.True(DocumentBagProxy.CreateDocumentBag(bag).ReturnResult);
                DocumentProperty[] inBag = { NewDocument("采购合同", folder), NewDocument("租赁合同", folder) };
                foreach (DocumentProperty doc in inBag)
                {
                    Assert.True(DocumentBagProxy.AddDocument(doc, bag).ReturnResult);
                }
                NewDocument("不在袋中", folder);

                CO_DocumentBagList2View bagList = Shown(new CO_DocumentBagList2View());
                int added = 0;
                bagList.AddedListItem += () => added++;
                // Columns are assigned before the bag, and the list is read right after the bag is
                // assigned.
                bagList.ViewColumnHeader = new[] { new ColumnHeader { Name = "Name", Text = "名称" }, new ColumnHeader { Name = "Title", Text = "标题" } };
                bagList.DocumentBagPro = DocumentBagProxy.GetDocBagInfo(bag.ID);

                ListView list = AppFolder.Field<ListView>(bagList, "lsvDocument");
                // Each item's Tag carries its DocumentProperty; the third document, which is not
                // in the bag, must not appear.
                Assert.Equal(new[] { "租赁合同", "采购合同" }, list.Items.Cast<ListViewItem>().Select(i => ((DocumentProperty)i.Tag).Name).OrderBy(n => n, System.StringComparer.Ordinal));
                Assert.True(added > 0);

                // 大图标方式显示空档案袋：列表为空，不报错
                DocumentBag empty = new DocumentBag { Name = "空袋" };
                Assert.True(DocumentBagProxy.CreateDocumentBag(empty).ReturnResult);
                // Writes eLargeIcon under the control's ViewType registry key before the empty bag
                // is assigned.
                SeldeNor.Utility.SystemAndNet.WriteRegistry(SeldeNor.Utility.Coordinator.RJReg.CO_DocumentBagList2View.ViewType, enmDocListView.eLargeIcon.ToString());
                // The string returned by AppFolder.Dismissing for this assignment must be empty.
                Assert.Equal("", AppFolder.Dismissing(() => bagList.DocumentBagPro = DocumentBagProxy.GetDocBagInfo(empty.ID)));
                Assert.Empty(list.Items);
            });
        }

        /// <summary>
        /// 删除档案袋：树中不再有它的节点，删除后通知时选中的已不是被删的档案袋
        /// </summary>
        [Fact]
        public void DocumentBag_Deleted_NodeGoneBeforeSubscriberNotified()
        {
            AppFolder.Run(() =>
            {
                DocumentBag bag = new DocumentBag { Name = "待审", DocBagType = enmDocumentBagType.eUserDefine };
                Assert.True(DocumentBagProxy.CreateDocumentBag(bag).ReturnResult);
                CO_DocumentBag bags = Shown(new CO_DocumentBag());
                bags.InitUserControl();
                TreeView tree = AppFolder.Field<TreeView>(bags, "trvDocBags");
                // User-defined bags sit under the first top-level node; the new bag's node is
                // selected so DeleteDocBag acts on it.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "待审");
                // Starts as the bag itself, so the final assertion also fails if AfterDelete is
                // never raised.
                DocumentBag selectedWhenNotified = bag;
                bags.AfterDelete += (sender, e) => selectedWhenNotified = bags.SelectedDocumentBag;

                Answering(Yes, bags.DeleteDocBag);

                Assert.DoesNotContain("待审", Texts(tree.Nodes[0].Nodes));
                // Null is accepted as long as the selection is no longer the deleted bag.
                Assert.True(selectedWhenNotified == null || selectedWhenNotified.ID != bag.ID);
            });
        }

        [Fact]
        public void FieldsSetting_FieldAddedThroughIt_IsStored()
        {
            AppFolder.Run(() =>
            {
                CO_FieldsSetting setting = Shown(new CO_FieldsSetting());
                setting.InitUserControl();
                TreeView fields = AppFolder.Field<TreeView>(setting, "tvFields");
                fields.SelectedNode = fields.Nodes[0];
                // 单击没有字段的根节点“所有字段”
                setting.GetType().GetMethod("tvFields_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(setting, new object[] { fields, new TreeNodeMouseClickEventArgs(fields.Nodes[0], MouseButtons.Left, 1, 0, 0) });

                // After a field is added, EndEdit(true) cancels any label edit on the selected new
                // node. The name is then supplied by invoking the private AfterLabelEdit handler
                // directly.
                AppFolder.Field<ToolStripMenuItem>(setting, "mnuFieldAdd").PerformClick();
                TreeNode node = fields.SelectedNode;
                node.EndEdit(true);
                setting.GetType().GetMethod("tvFields_AfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(setting, new object[] { fields, new NodeLabelEditEventArgs(node, "合同编号") });
                AppFolder.Dismissing(() => AppFolder.Field<RadButton>(setting, "btnSave").PerformClick());

                // A null field list is treated as empty, so the Contains check fails instead of
                // throwing.
                FieldList stored = FieldsProxy.GetAllFields();
                Assert.Contains("合同编号", Enumerable.Range(0, stored == null ? 0 : stored.Length).Select(i => stored[i].Name));
            });
        }
    }
}
