/*
 * Property accessors for the document bag list pane: one toggles the main toolbar between
 * icon-only and icon-plus-text buttons, others wrap the list view mode, toolbar caption and column
 * set, and one reads the selected document from the list view item's Tag.
 */
#region NameSpace

using System.Windows.Forms;
using SeldeNor.Control.Pane;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Pattern;

#endregion

namespace SeldeNor.Control.DocBag
{
    /// <summary>
    /// 文档筐在控制板本中的显示区窗口￠
    /// 文档筐的列表视图，此列表视图一般放在选项卡的列表视图窗口
    /// 显示图目录列表视图
    /// 显示图片缩略图视图
    /// </summary>
    public partial class CO_DocumentBagList2View : BasePane
    {
        /// <summary>
        /// 设置主工具栏的图标及文本显示状态￠
        /// </summary>
        public bool IsShowToolStripImageAndText
        {
            set
            {
                // 设置主工具栏的图标及文本显示状态
                foreach (ToolStripItem toolStripItem in tsMain.Items)
                {
                    // Only buttons and drop-down buttons are restyled; labels, separators and
                    // other toolbar items keep their current style.
                    if (toolStripItem is ToolStripButton || toolStripItem is ToolStripDropDownButton)
                    {
                        if (value)
                        {
                            toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        }
                        else
                        {
                            toolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        }

                        toolStripItem.Margin = new Padding(5, 1, 5, 2);
                    }
                }

                // In icon-only mode the remove menu item takes its caption from the global message
                // table; setting true later does not restore the previous caption.
                if (!value)
                {
                    mnuRemoveDoc.Text = SeldeNorConfig.GetGlobalMessage("DocBag.Document.LstView.ListCaption1");
                }
            }
        }

        /// <summary>
        /// SetView模式状态￠
        /// View模式,对文档筐操作无效￠
        /// </summary>
        public enmDocListView ListViewType
        {
            get { return listViewMode; }
            set { listViewMode = value; }
        }

        /// <summary>
        /// 当前选中的文档
        /// </summary>
        public DocumentProperty SelectedDocument
        {
            get
            {
                // Returns null when nothing is selected; when several items are selected, only the
                // first one is used.
                bool existSelectItem = lsvDocument.SelectedItems.Count > 0;
                DocumentProperty documentProperty = null;
                if (existSelectItem)
                {
                    // 获取当前文档图像对象数据
                    documentProperty = (DocumentProperty)lsvDocument.SelectedItems[0].Tag;
                    documentProperty.PathString = "DocumentBag://" + DocumentBagPro.Name + "/";
                }
                return documentProperty;
            }
        }

        /// <summary>
        /// 工具条图标caption￠
        /// </summary>
        public string ToolbarCaption
        {
            get { return lblToolCaption.Text; }
            set { lblToolCaption.Text = value; }
        }

        /// <summary>
        /// 列表视图列属性￠
        /// Document_ListView.ListViewColumnHeader
        /// </summary>
        public ColumnHeader[] ViewColumnHeader
        {
            // Write-only; keeps a reference to the caller's array in generalColumns.
            set { generalColumns = value; }
        }
    }
}
