/*
 * Shared fields, event wiring and toolbar handlers for a pane that lists the documents of one
 * document bag in a ListView, with a pager, a toolbar and a context menu. The constructor builds
 * the designer controls, then hooks list selection and the pager's page change. The toolbar
 * handlers delegate to operations such as RemoveSelectedDocument, OpenDocument, SendEmail and the
 * output methods. Three public events are exposed through explicit accessors over private delegate
 * fields, and the handlers here invoke them only when a subscriber exists. A selected item's Tag
 * is read back as its DocumentProperty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;

namespace SeldeNor.Control.DocBag
{
    /// <summary>
    /// 档案袋中的文档列表：设计器的控件字段、各片段共用的字段、对外事件与工具栏按钮
    /// </summary>
    public partial class CO_DocumentBagList2View : BasePane
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private SeldeNor.Control.PageControl.UCPagerControl2 ucPagerControl21;
        private ImageList smallImageList;                               // 小图标
        private ContextMenuStrip cMnuLocalDoc;
        private ToolStripMenuItem mnuRemoveDoc;
        private ToolStripSeparator tsSLine1;
        private ToolStripMenuItem mnuDocOutSF_Desktop;
        private ToolStripMenuItem mnuGotoFolder;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuSelectAll;
        private ListView lsvDocument;
        private ToolStrip tsMain;
        private ToolStripLabel lblToolCaption;
        private ToolStripButton btnDocRemove;
        private ToolStripSeparator btn1;
        private ToolStripButton btnDocView;
        private ToolStripButton btnDocEmail;
        private ToolStripDropDownButton btnDocOutput;
        private ToolStripMenuItem btnDocOutSF;
        private ToolStripMenuItem btnDocOutPDF;
        private ToolStripMenuItem btnDocOutJPG;
        private ToolStripSeparator btn3;
        private ToolStripButton btnGotoFolder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton btnShowType;
        private ToolStripMenuItem mnuLargeIcon;
        private ToolStripMenuItem mnuGeneralInfo;
        private ToolStripMenuItem mnuIndexInfo;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnDocPro;

        private DocumentBag documentBag;                                // 显示的档案袋
        private ImageList thumbnailImages;                              // 大图标视图的缩略图
        /// <summary>
        /// The pane starts in the eGeneralIndex list mode.
        /// </summary>
        private enmDocListView listViewMode = enmDocListView.eGeneralIndex;
        /// <summary>
        /// The index template drop-down places a check mark on the menu item whose template ID
        /// equals this value.
        /// </summary>
        private string indexTemplateId = "";                            // 索引视图的索引模板
        private string indexTemplateName = "";                          // 索引视图的标题
        private ColumnHeader[] generalColumns;                          // 常规视图的列
        /// <summary>
        /// Backing delegate for AddedListItem, and null while nobody is subscribed. afterSelect and
        /// gotoSelectFolder below work the same way for their events.
        /// </summary>
        private DocBag_AddedItem ac;
        private DocBag_AfterSelect afterSelect;
        private Folder_GotoSelectFolder gotoSelectFolder;

        public CO_DocumentBagList2View()
        {
            // Designer controls must exist before the two subscriptions below can reference them.
            InitializeComponent();
            lsvDocument.SelectedIndexChanged += new EventHandler(lsvDocument_SelectedIndexChanged);
            // Page changes from the pager are routed to PageControlEventArgs.
            ucPagerControl21.PageChanged += new SeldeNor.Control.PageControl.PageChangedEventHandler(PageControlEventArgs);
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no container, so it is disposed only
            // when present.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 列表中每加入一个文档
        /// </summary>
        public event DocBag_AddedItem AddedListItem
        {
            add { ac += value; }
            remove { ac -= value; }
        }

        /// <summary>
        /// 选中了文档
        /// </summary>
        public event DocBag_AfterSelect AfterSelect
        {
            add { afterSelect += value; }
            remove { afterSelect -= value; }
        }

        /// <summary>
        /// 转到选中文档所在的文件夹
        /// </summary>
        public event Folder_GotoSelectFolder GotoSelectFolder
        {
            add { gotoSelectFolder += value; }
            remove { gotoSelectFolder -= value; }
        }

        private void lsvDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, so the event is
            // raised only while at least one item is selected. It carries SelectedDocument.
            if (lsvDocument.SelectedItems.Count > 0 && afterSelect != null)
            {
                afterSelect(sender, new ElementEventArgs(SelectedDocument));
            }
        }

        private void cMnuLocalDoc_Opening(object sender, CancelEventArgs e)
        {
            // Re-evaluated each time the menu opens: remove, export to desktop and go to folder
            // need a selection, and select all needs at least one item in the list.
            bool selected = lsvDocument.SelectedItems.Count > 0;
            mnuRemoveDoc.Enabled = selected;
            mnuDocOutSF_Desktop.Enabled = selected;
            mnuGotoFolder.Enabled = selected;
            mnuSelectAll.Enabled = lsvDocument.Items.Count > 0;
        }

        /// <summary>
        /// 列出索引模板供选择索引视图
        /// </summary>
        private void btnShowType_DropDownOpening(object sender, EventArgs e)
        {
            // The list is rebuilt on every opening. Old entries are cleared so they don't pile up,
            // and templates are fetched again from IndexTemplateProxy so current ones are shown.
            // Each item stores its template ID in Name.
            mnuIndexInfo.DropDownItems.Clear();
            IndexTemplateList indexTemplateList = IndexTemplateProxy.GetAllIndexTemplates();
            for (int i = 0; i < indexTemplateList.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Name = indexTemplateList[i].ID;
                item.Text = indexTemplateList[i].Name;
                // Only the current template gets a check mark. For example, with templates A and B
                // and indexTemplateId equal to B's ID, only B's item is checked.
                item.Checked = indexTemplateList[i].ID == indexTemplateId;
                item.Click += new EventHandler(IndexTemplateMenuItem_Click);
                mnuIndexInfo.DropDownItems.Add(item);
            }
        }

        private void btnDocRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedDocument();
        }

        private void btnDocView_Click(object sender, EventArgs e)
        {
            OpenDocument();
        }

        private void btnDocEmail_Click(object sender, EventArgs e)
        {
            SendEmail();
        }

        private void btnDocOutSF_Click(object sender, EventArgs e)
        {
            OutputDocument();
        }

        private void btnDocOutPDF_Click(object sender, EventArgs e)
        {
            OutputPDFDocument();
        }

        private void btnDocOutJPG_Click(object sender, EventArgs e)
        {
            OutputJPGDocument();
        }

        private void btnDocPro_Click(object sender, EventArgs e)
        {
            ShowProperty();
        }

        /// <summary>
        /// 转到选中文档所在的文件夹
        /// </summary>
        private void btnGotoFolder_Click(object sender, EventArgs e)
        {
            // With nothing selected it warns and stops. With several items selected only the first
            // one is used, and its parent ID then its own ID go to subscribers. Without
            // subscribers nothing happens.
            if (lsvDocument.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要归入目录的文档。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DocumentProperty document = (DocumentProperty)lsvDocument.SelectedItems[0].Tag;
            if (gotoSelectFolder != null)
            {
                gotoSelectFolder(document.ParentID, document.ID);
            }
        }
    }
}
