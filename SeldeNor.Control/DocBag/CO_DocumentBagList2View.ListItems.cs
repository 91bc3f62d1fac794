/*
 * Fills the document list view of a document-bag viewer in one of three modes: large thumbnails,
 * general detail columns, or columns taken from a chosen index template. method_show picks the
 * mode from the last view type saved in the registry, then rebuilds the columns, image lists,
 * items and caption for that mode. Choosing an index template from the menu saves that template
 * and mode to the registry before reloading the bag. Thumbnails are built one page at a time from
 * the pager's start index and page size, and each is added to an image list whose positions the
 * list items refer to.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Utility;
using SeldeNor.OperateProxy;
using SeldeNor.Entity.Template;

namespace SeldeNor.Control.DocBag
{
    /// <summary>
    /// 档案袋查看
    /// </summary>
    public partial class CO_DocumentBagList2View : SeldeNor.Control.Pane.BasePane
    {
        /// <summary>
        /// Double-clicking an item hands off to OpenDocument.
        /// </summary>
        private void lsvDocument_DoubleClick(object sender, EventArgs e)
        {
            this.OpenDocument();
        }

        private void method_0()
        {
        }
        /// <summary>
        /// 按索引方案初始化列表的列
        /// </summary>
        /// <param name="templateId">索引方案标识</param>
        private void SetIndexViewColumns(string templateId)
        {
            // If no template is found for the id, the existing columns are left untouched.
            IndexTemplate currentindexTemplate = IndexTemplateProxy.GetIndexTemplate(templateId);
            if (currentindexTemplate != null)
            {
                int num = currentindexTemplate.FieldsCount;
                // The first column always holds the document name at width 200, followed by one
                // 150-wide column per template field. A template with 3 fields gives 4 columns.
                lsvDocument.Columns.Clear();
                lsvDocument.Columns.Add("文档名", 200);
                for (int i = 0; i < num; i++)
                {
                    lsvDocument.Columns.Add(currentindexTemplate[i].Name, 150);
                }
            }
        }
        /// <summary>
        /// 填充档案袋中文档对象的索引方案
        /// </summary>
        /// <param name="bag">文档袋</param>
        private void LoadDocumentIndexTemplates(DocumentBag bag)
        {
            // Makes one proxy call per document, fetching the template by that document's ID and
            // storing it on the document. The thumbnail tooltips later read this stored template.
            for (int i = 0; i < bag.DocumentsCount; i++)
            {
                bag[i].IndexTemplate = ObjectIndexTemplateProxy.GetObjectIndexTemplate(bag[i].ID);
            }
        }
        /// <summary>
        /// 索引更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndexTemplateMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is restored in finally, so it is reset even if the registry
                // write or the reload throws.
                this.Cursor = Cursors.WaitCursor;

                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                // The menu item's Name is used as the template id and its Text as the display
                // name, and both go into the caption in index-template mode.
                indexTemplateId = item.Name;
                indexTemplateName = item.Text;
                item.Checked = true;

                //写入注册表
                SystemAndNet.WriteRegistry(Coordinator.RJReg.CO_DocumentBagList2View.ViewType, enmDocListView.eIndexTemplate.ToString());
                // The view type is saved as eIndexTemplate together with the template id and name.
                // The next method_show therefore reads back this mode.
                SystemAndNet.WriteRegistry(Coordinator.RJReg.CO_DocumentBagList2View.IndexTemplateName, indexTemplateId);
                SystemAndNet.WriteRegistry(Coordinator.RJReg.CO_DocumentBagList2View.ViewHeadName, indexTemplateName);

                //显示相应的记录信息
                mnuIndexInfo.Checked = true;
                // Only one view menu entry stays checked, and index info is the one marked here.
                mnuLargeIcon.Checked = false;
                mnuGeneralInfo.Checked = false;
                this.LoadDocumentBag();
            }
            catch (Exception exception)
            {
                Log.AddErrorLog(Coordinator.RJLog.System.System, Coordinator.RJLog.System.Control, Coordinator.RJLog.Control.CO_DocumentBagList2View.WListView, exception.Message);
                MessageBox.Show(Coordinator.RJError.Content.SetIndexView + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 展示函数
        /// </summary>
        /// <param name="currentSource"></param>
        private void method_show(object currentSource)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //获取最近一次的显示方式
                string viewtype = SystemAndNet.ReadRegistry(Coordinator.RJReg.CO_DocumentBagList2View.ViewType);
                // A missing or unrecognized registry value leaves listViewMode as it was, so the
                // current mode carries over.
                if (viewtype != null)
                {
                    bool sw1 = viewtype == enmDocListView.eLargeIcon.ToString();
                    bool sw2 = viewtype == enmDocListView.eIndexTemplate.ToString();
                    if (sw1)
                    {
                        listViewMode = enmDocListView.eLargeIcon;
                    }
                    else if (sw2)
                    {
                        listViewMode = enmDocListView.eIndexTemplate;
                    }
                    else if (viewtype == enmDocListView.eGeneralIndex.ToString())
                    {
                        listViewMode = enmDocListView.eGeneralIndex;
                    }
                }

                // Items are cleared in every mode before the switch, so each mode refills the list
                // from empty.
                lsvDocument.Items.Clear();
                enmDocListView mode = listViewMode;
                switch (mode)
                {
                    case enmDocListView.eLargeIcon:
                        // The list view is detached from the old image list before that list is
                        // disposed. Only after that is a new list made and attached, so the view
                        // never holds a disposed list.
                        lsvDocument.LargeImageList = null;
                        if (thumbnailImages != null)
                        {
                            thumbnailImages.Dispose();
                            thumbnailImages = null;
                        }
                        thumbnailImages = new ImageList();
                        thumbnailImages.ColorDepth = ColorDepth.Depth24Bit;
                        // Thumbnails are square, with each side DocumentSettings.ImageThumbSize.
                        // AddThumbnail draws into bitmaps of this same size.
                        thumbnailImages.ImageSize = new Size(DocumentSettings.ImageThumbSize, DocumentSettings.ImageThumbSize);
                        lsvDocument.LargeImageList = thumbnailImages;
                        lsvDocument.View = View.LargeIcon;
                        this.FillPageThumbnails();
                        CaptionText = Coordinator.RJResult.Document.List.LargeIconTitle;
                        break;
                    case enmDocListView.eGeneralIndex:
                        lsvDocument.Columns.Clear();
                        lsvDocument.Columns.AddRange(generalColumns);
                        lsvDocument.View = View.Details;
                        this.EnsureSmallIcons();
                        // currentSource must be a List<object>. Any other type throws on the cast,
                        // and the catch below logs the error and shows a message.
                        LoadLargeLargeIconList((List<object>)currentSource);
                        CaptionText = Coordinator.RJResult.Document.List.Title;
                        break;
                    case enmDocListView.eIndexTemplate:
                        SetIndexViewColumns(indexTemplateId);
                        lsvDocument.View = View.Details;
                        this.EnsureSmallIcons();
                        LoadLargeListFilterByOrder((List<object>)currentSource);
                        CaptionText = Coordinator.RJResult.Document.List.IndexTitle + indexTemplateName + Coordinator.RJResult.Document.List.IndexTitleEnd;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog(Coordinator.RJLog.System.System, Coordinator.RJLog.System.Control, Coordinator.RJLog.Control.CO_DocumentBagList2View.WListView, exception.Message);
                MessageBox.Show(Coordinator.RJError.Content.Show + exception.Message, "档案袋", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 获取文档的显示名称，已签出的文档加上标记
        /// </summary>
        /// <param name="document">文档属性</param>
        /// <returns>文档显示名称</returns>
        private String GetDocumentDisplayName(DocumentProperty document)
        {
            string retStr = "";
            // A document whose state is 已签出 gets the AuditOutDoc text placed before its name.
            // Every other state shows the plain name.
            bool sw = document.DocumentState == enmDocumentState.已签出;
            if (sw)
            {
                retStr = Coordinator.RJResult.Document.List.AuditOutDoc + document.Name;
            }
            else
            {
                retStr = document.Name;
            }
            return retStr;
        }
        /// <summary>
        /// 按当前页填充文档缩图
        /// </summary>
        private void FillPageThumbnails()
        {
            try
            {
                int num = ucPagerControl21.StartIndex;
                // Fills only the current page. With StartIndex 20, PageSize 10 and 25 documents,
                // the loop adds documents 20 through 24 and then stops at the end of the bag.
                if ((documentBag.DocumentsCount > 0) && (num < documentBag.DocumentsCount))
                do
                {
                    Image image = DocumentHelper.GetThumbnailImageForDoc(documentBag[num]);
                    // A document without a thumbnail falls back to image index 0, the first image
                    // in thumbnailImages.
                    int num2 = 0;
                    if (image != null)
                    {
                        num2 = AddThumbnail(ref image);
                    }
                    ListViewItem item = new ListViewItem(GetDocumentDisplayName(documentBag[num]), num2);
                    item.Tag = documentBag[num];
                    item.ToolTipText = GetItemText(documentBag[num].IndexTemplate);
                    lsvDocument.Items.Add(item);
                    // After each item is added, the optional delegate ac is invoked with no
                    // arguments.
                    if (ac != null)
                    {
                        ac.DynamicInvoke(new object[0]);
                    }
                    num++;
                }
                while (((documentBag.DocumentsCount > 0) && (num < documentBag.DocumentsCount)) && (num < (ucPagerControl21.StartIndex + ucPagerControl21.PageSize)));
            }
            catch (Exception exception)
            {
                // Items added before a failure stay in the list, because the catch only logs the
                // error and reports it.
                Log.AddErrorLog(Coordinator.RJLog.System.System, Coordinator.RJLog.System.Control, Coordinator.RJLog.Control.CO_DocumentBagList2View.WLargeIcon, exception.Message);
                MessageBox.Show(Coordinator.RJError.Content.ShowLargeIcon + exception.Message, Coordinator.RJResult.Document.List.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 将缩图加入到imageList1中, 返回该缩图的位置
        /// </summary>
        /// <param name="sourceImage">指向的图片</param>
        /// <returns>返回该缩图的位置</returns>
        private int AddThumbnail(ref Image sourceImage)
        {
            int num2;
            // The source is drawn centered in a square bitmap. With ImageThumbSize 96, a 64x48
            // image is drawn at (16,24). An image larger than 96 gets negative offsets, so its
            // edges are cut off.
            Bitmap image = new Bitmap(DocumentSettings.ImageThumbSize, DocumentSettings.ImageThumbSize);
            Graphics graphics = Graphics.FromImage(image);
            try
            {
                graphics.DrawImage(sourceImage, (DocumentSettings.ImageThumbSize - sourceImage.Width) / 2, (DocumentSettings.ImageThumbSize - sourceImage.Height) / 2, sourceImage.Width, sourceImage.Height);
                thumbnailImages.Images.Add(image);
                // The new image is appended last, so Count - 1 is its index. ListViewItem uses
                // this index as its image index.
                num2 = thumbnailImages.Images.Count - 1;
            }
            finally
            {
                graphics.Dispose();
                // The caller's image is disposed here, so the caller must not use it after this
                // call returns.
                sourceImage.Dispose();
            }
            return num2;
        }
        /// <summary>
        /// 加载小图标列表
        /// </summary>
        private void EnsureSmallIcons()
        {
            // The small icons are loaded only while the list is empty, so switching between detail
            // modes again and again does not fill it twice.
            if (smallImageList.Images.Count == 0)
            {
                GeneralFunction.FillIDocSmallListIcon(ref smallImageList);
            }
        }

    }
}
