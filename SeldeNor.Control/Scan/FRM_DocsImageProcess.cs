/*
 * Shows the pages of one Document as a thumbnail list beside an image-editing control, so the user
 * can step through pages and save an edited page back to disk. The caller sets Doc before the form
 * loads. On Load, LoadPages builds one thumbnail and one page-number combo entry per page and
 * selects the first page. The list selection is the shared state: selecting an item loads that
 * page into the editor and syncs the combo, while the combo and the previous/next buttons work by
 * selecting list items. Saving writes the editor's changed image over the page file, regenerates
 * its thumbnail file and moves to the next page when there is one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SeldeNor.Utility;
using SeldeNor.Entity;
using ZALRAREX.Imaging;
using ZALRAREX.TwainFast;

namespace SeldeNor.Control.Scan
{
    public class FRM_DocsImageProcess : RadForm
    {
        private ToolStripButton btnNextPage;
        private ToolStripButton btnPrePage;
        private ToolStripComboBox cboPageNum;
        private ColumnHeader columnHeaderPage;
        /// <summary>
        /// Backing field of Doc; the Load handler loads pages only when this is non-null.
        /// </summary>
        private Document document;
        private IContainer components = null;
        private IContainer container;
        /// <summary>
        /// Holds one square thumbnail per loaded page; the index returned by AddThumbnail becomes
        /// the list item's image index.
        /// </summary>
        private ImageList imageListPages;
        private ToolStripStatusLabel labDesc;
        private ToolStripStatusLabel lblCmpName;
        private ToolStripStatusLabel lblDocPageList;
        private ToolStripStatusLabel lblstate1;
        private ListView lstPages;
        private SplitContainer scDocs;
        private StatusStrip ssMain;
        private ToolStrip tlBill;
        private ToolStripLabel toolStripLabel2;
        private CO_ImageProcess ucImageProcess1;

        public FRM_DocsImageProcess()
        {
            this.InitializeComponent();
            // Detaches the list from the designer's 16x16 image list before that list is disposed
            // and replaced.
            this.lstPages.LargeImageList = null;
            // The designer sets Details view; LargeIcon is needed for the thumbnails to show.
            this.lstPages.View = View.LargeIcon;
            if (this.imageListPages != null)
            {
                this.imageListPages.Dispose();
                this.imageListPages = null;
            }
            this.imageListPages = new ImageList();
            this.imageListPages.ColorDepth = ColorDepth.Depth24Bit;
            // Thumbnails are square, DocumentSettings.ImageThumbSize on each side, matching the
            // canvas AddThumbnail draws.
            this.imageListPages.ImageSize = new Size(DocumentSettings.ImageThumbSize, DocumentSettings.ImageThumbSize);
            this.lstPages.LargeImageList = this.imageListPages;
            this.lstPages.Items.Clear();
            this.ucImageProcess1.IsShowCloseButton = false;
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            bool flag = this.lstPages.SelectedIndices.Count > 0;
            // Moves only when a page is selected and it is not the last one; with 5 pages and
            // index 4 selected, Next is disabled instead.
            if ((flag && (this.lstPages.SelectedIndices[0] > -1)) && (this.lstPages.SelectedIndices[0] < (this.lstPages.Items.Count - 1)))
            {
                // Selecting the item raises ItemSelectionChanged, which displays the page and
                // updates the combo.
                this.lstPages.Items[this.lstPages.SelectedIndices[0] + 1].Selected = true;
                this.lstPages.Refresh();
                this.lstPages.SelectedItems[0].EnsureVisible();
                // Having moved off the first page, Previous becomes usable again.
                this.btnPrePage.Enabled = true;
            }
            else
            {
                this.btnNextPage.Enabled = false;
            }
        }

        private void btnPrePage_Click(object sender, EventArgs e)
        {
            bool flag = this.lstPages.SelectedIndices.Count > 0;
            // Moves back only when the selected index is above 0; on the first page Previous is
            // disabled.
            if ((flag && (this.lstPages.SelectedIndices[0] > 0)) && (this.lstPages.SelectedIndices[0] < this.lstPages.Items.Count))
            {
                this.lstPages.Items[this.lstPages.SelectedIndices[0] - 1].Selected = true;
                this.lstPages.Refresh();
                this.lstPages.SelectedItems[0].EnsureVisible();
                this.btnNextPage.Enabled = true;
            }
            else
            {
                this.btnPrePage.Enabled = false;
            }
        }

        private void cboPageNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = 0;
            string text = this.cboPageNum.Text;
            if (this.cboPageNum.Text != "")
            {
                // Combo entries are 1-based page numbers, so "3" maps to list index 2.
                index = Convert.ToInt16(this.cboPageNum.Text);
                // Drives the list only once the combo has an entry for every list item, and only
                // when the list is not already on that page. This stops a loop, because the list's
                // selection handler sets the combo index in turn.
                if ((this.cboPageNum.Items.Count == this.lstPages.Items.Count) && ((this.lstPages.SelectedIndices.Count == 0) || (index - 1 != this.lstPages.SelectedIndices[0])))
                {
                    this.lstPages.Items[index - 1].Selected = true;
                    this.lstPages.Refresh();
                    this.lstPages.SelectedItems[0].EnsureVisible();
                }
                // With 5 pages, page 1 disables Previous and page 5 disables Next.
                this.btnPrePage.Enabled = !(index == 1);
                this.btnNextPage.Enabled = !(index == this.cboPageNum.Items.Count);
            }
            else
            {
                this.btnPrePage.Enabled = false;
                this.btnNextPage.Enabled = false;
            }
        }

        private void cboPageNum_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container field before the base form disposes itself.
            if (disposing && (this.container != null))
            {
                this.container.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FRM_DocsImageProcess_Load(object sender, EventArgs e)
        {
            // Doc must be assigned before the form is shown; otherwise the page list stays empty.
            if (this.document != null)
            {
                this.LoadPages();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scDocs = new System.Windows.Forms.SplitContainer();
            this.ucImageProcess1 = new ZALRAREX.Imaging.CO_ImageProcess();
            this.lstPages = new System.Windows.Forms.ListView();
            this.columnHeaderPage = new System.Windows.Forms.ColumnHeader();
            this.tlBill = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnPrePage = new System.Windows.Forms.ToolStripButton();
            this.cboPageNum = new System.Windows.Forms.ToolStripComboBox();
            this.btnNextPage = new System.Windows.Forms.ToolStripButton();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.lblstate1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDocPageList = new System.Windows.Forms.ToolStripStatusLabel();
            this.labDesc = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCmpName = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListPages = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)this.scDocs).BeginInit();
            this.scDocs.Panel1.SuspendLayout();
            this.scDocs.Panel2.SuspendLayout();
            this.scDocs.SuspendLayout();
            this.tlBill.SuspendLayout();
            this.ssMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            base.SuspendLayout();
            // 
            // scDocs
            // 
            this.scDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scDocs.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scDocs.Location = new System.Drawing.Point(0, 0);
            this.scDocs.Name = "scDocs";
            // 
            // scDocs.Panel1
            // 
            this.scDocs.Panel1.Controls.Add(this.ucImageProcess1);
            // 
            // scDocs.Panel2
            // 
            this.scDocs.Panel2.Controls.Add(this.lstPages);
            this.scDocs.Panel2.Controls.Add(this.tlBill);
            this.scDocs.Size = new System.Drawing.Size(1016, 578);
            this.scDocs.SplitterDistance = 821;
            this.scDocs.TabIndex = 0;
            // 
            // ucImageProcess1
            // 
            this.ucImageProcess1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucImageProcess1.IsShowCloseButton = false;
            this.ucImageProcess1.Location = new System.Drawing.Point(0, 0);
            this.ucImageProcess1.Name = "ucImageProcess1";
            this.ucImageProcess1.Size = new System.Drawing.Size(821, 578);
            this.ucImageProcess1.TabIndex = 0;
            this.ucImageProcess1.SaveImageView += new ZALRAREX.Imaging.ImageProcess_Save(this.SaveImage);
            // 
            // lstPages
            // 
            this.lstPages.AllowDrop = true;
            this.lstPages.BackColor = System.Drawing.SystemColors.Window;
            this.lstPages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstPages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPage});
            this.lstPages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lstPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPages.FullRowSelect = true;
            this.lstPages.HideSelection = false;
            this.lstPages.Location = new System.Drawing.Point(0, 31);
            this.lstPages.MultiSelect = false;
            this.lstPages.Name = "lstPages";
            this.lstPages.ShowItemToolTips = true;
            this.lstPages.Size = new System.Drawing.Size(191, 547);
            this.lstPages.TabIndex = 8;
            this.lstPages.UseCompatibleStateImageBehavior = false;
            this.lstPages.View = System.Windows.Forms.View.Details;
            this.lstPages.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstPages_ItemSelectionChanged);
            // 
            // columnHeaderPage
            // 
            this.columnHeaderPage.Text = "页面";
            this.columnHeaderPage.Width = 200;
            // 
            // tlBill
            // 
            this.tlBill.Dock = System.Windows.Forms.DockStyle.None;
            this.tlBill.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlBill.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.btnPrePage,
            this.cboPageNum,
            this.btnNextPage});
            this.tlBill.Location = new System.Drawing.Point(0, 0);
            this.tlBill.Name = "tlBill";
            this.tlBill.Size = new System.Drawing.Size(191, 31);
            this.tlBill.TabIndex = 7;
            this.tlBill.Text = "工具栏";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(44, 28);
            this.toolStripLabel2.Text = "页面：";
            // 
            // btnPrePage
            // 
            this.btnPrePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrePage.Image = global::SeldeNor.Control.Properties.Resources.TJ_previous;
            this.btnPrePage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrePage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Size = new System.Drawing.Size(28, 28);
            this.btnPrePage.Text = "上一页";
            this.btnPrePage.ToolTipText = "上一页";
            this.btnPrePage.Click += new System.EventHandler(this.btnPrePage_Click);
            // 
            // cboPageNum
            // 
            this.cboPageNum.AutoSize = false;
            this.cboPageNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPageNum.Name = "cboPageNum";
            this.cboPageNum.Size = new System.Drawing.Size(50, 25);
            this.cboPageNum.ToolTipText = "页面号";
            this.cboPageNum.SelectedIndexChanged += new System.EventHandler(this.cboPageNum_SelectedIndexChanged);
            this.cboPageNum.TextChanged += new System.EventHandler(this.cboPageNum_TextChanged);
            // 
            // btnNextPage
            // 
            this.btnNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNextPage.Image = global::SeldeNor.Control.Properties.Resources.TJ_next;
            this.btnNextPage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(28, 28);
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.ToolTipText = "下一页";
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblstate1,
            this.lblDocPageList,
            this.labDesc,
            this.lblCmpName});
            this.ssMain.Location = new System.Drawing.Point(0, 578);
            this.ssMain.Name = "ssMain";
            this.ssMain.Size = new System.Drawing.Size(1016, 22);
            this.ssMain.TabIndex = 22;
            this.ssMain.Text = "状态栏";
            // 
            // lblstate1
            // 
            this.lblstate1.Name = "lblstate1";
            this.lblstate1.Size = new System.Drawing.Size(59, 17);
            this.lblstate1.Text = "当前目录";
            // 
            // lblDocPageList
            // 
            this.lblDocPageList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblDocPageList.Name = "lblDocPageList";
            this.lblDocPageList.Size = new System.Drawing.Size(104, 17);
            this.lblDocPageList.Text = "资料浏览[浏览]";
            this.lblDocPageList.ToolTipText = "资料浏览";
            this.lblDocPageList.Click += new System.EventHandler(this.lblDocPageList_Click);
            this.lblDocPageList.MouseEnter += new System.EventHandler(this.lblDocPageList_MouseEnter);
            this.lblDocPageList.MouseLeave += new System.EventHandler(this.lblDocPageList_MouseLeave);
            // 
            // labDesc
            // 
            this.labDesc.Name = "labDesc";
            this.labDesc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.labDesc.Size = new System.Drawing.Size(782, 17);
            this.labDesc.Spring = true;
            this.labDesc.Text = "? - 凭证管理";
            // 
            // lblCmpName
            // 
            this.lblCmpName.Name = "lblCmpName";
            this.lblCmpName.Size = new System.Drawing.Size(56, 17);
            this.lblCmpName.Text = "现代会计";
            // 
            // imageListPages
            // 
            this.imageListPages.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListPages.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListPages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FRM_DocsImageProcess
            // 
            base.RootElement.ApplyShapeToControl = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 600);
            this.Controls.Add(this.scDocs);
            this.Controls.Add(this.ssMain);
            this.Name = "FRM_DocsImageProcess";
            base.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "图像处理";
            this.ThemeName = "TelerikMetroTouch";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            base.Load += new System.EventHandler(this.FRM_DocsImageProcess_Load);
            this.scDocs.Panel1.ResumeLayout(false);
            this.scDocs.Panel2.ResumeLayout(false);
            this.scDocs.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.scDocs).EndInit();
            this.scDocs.ResumeLayout(false);
            this.tlBill.ResumeLayout(false);
            this.tlBill.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            base.ResumeLayout(false);
            this.PerformLayout();
        }

        private void lblDocPageList_Click(object sender, EventArgs e)
        {
            // Tag works as a toggle flag: "" means the page panel is shown and "1" means it is
            // collapsed. A null Tag counts as "", so the first click collapses the panel.
            if (this.lblDocPageList.Tag == null)
            {
                this.lblDocPageList.Tag = "";
            }
            bool flag = this.lblDocPageList.Tag.ToString() == "";
            if (flag)
            {
                this.scDocs.Panel2Collapsed = true;
                this.lblDocPageList.Tag = "1";
            }
            else
            {
                this.scDocs.Panel2Collapsed = false;
                this.lblDocPageList.Tag = "";
            }
        }

        private void lblDocPageList_MouseEnter(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Hand;
        }

        private void lblDocPageList_MouseLeave(object sender, EventArgs e)
        {
            base.Cursor = Cursors.Default;
        }

        private void lstPages_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event also fires for the item being deselected; only the newly selected item is
            // handled.
            bool isSelected = e.IsSelected;
            if (isSelected)
            {
                this.ShowSelectedPage();
                // Setting the combo index raises its handler, which finds the list already on that
                // page and only updates the buttons.
                if (this.cboPageNum.Items.Count == this.lstPages.Items.Count)
                {
                    try
                    {
                        this.cboPageNum.SelectedIndex = this.lstPages.SelectedIndices[0];
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void ShowSelectedPage()
        {
            bool flag = false;
            Page page = null;
            Bitmap image = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                flag = this.lstPages.SelectedItems.Count > 0;
                if (flag)
                {
                    // Tag holds the Page object that LoadPages attached to the item.
                    page = (Page)this.lstPages.SelectedItems[0].Tag;
                    if (page != null)
                    {
                        image = (Bitmap)Bitmap.FromFile(ScanFileManager.GetPageImagePath(page.DocumentID, page.ID));
                    }
                }
                if (image != null)
                {
                    // Works on a copy and disposes the bitmap loaded from the file, so GDI+ no
                    // longer keeps the file locked and SaveImage can overwrite it.
                    this.ucImageProcess1.SourceImage = new Bitmap(image);
                    image.Dispose();
                    image = null;
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("显示图像过程出错", "显示图像Click", "显示图像", exception.Message);
                // After logging, the exception is rethrown to the selection handler.
                throw exception;
            }
            finally
            {
                base.Cursor = Cursors.Default;
            }
        }

        private void LoadPages()
        {
            int index = 0;
            string str = "";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Only the combo is cleared here; the list items are emptied in the constructor.
                this.cboPageNum.Items.Clear();
                while (index < this.Doc.PagesCount)
                {
                    str = ScanFileManager.GetPageThumbPath(this.Doc[index].DocumentID, this.Doc[index].ID);
                    // The following FromFile reads this thumbnail path, so a missing thumbnail is
                    // first generated from the full page image.
                    if (!File.Exists(str))
                    {
                        ImageProcess.CreateThumbnailImage(ScanFileManager.GetPageImagePath(this.Doc[index].DocumentID, this.Doc[index].ID));
                    }
                    Image image = Image.FromFile(str);
                    // Copies the thumbnail so the file-loaded image can be disposed at once,
                    // freeing the file.
                    Image image2 = new Bitmap(image);
                    if (image != null)
                    {
                        image.Dispose();
                        image = null;
                    }
                    if (image2 != null)
                    {
                        // Item text is the 1-based page number, its image is the thumbnail's
                        // index, and its Tag is the Page used for display and saving.
                        this.lstPages.Items.Add(Convert.ToString(index + 1), this.AddThumbnail(image2)).Tag = this.Doc[index];
                        image2.Dispose();
                        image2 = null;
                    }
                    int num3 = index + 1;
                    // Keeps the combo entry at the same position as its list item, e.g. index 0
                    // gives "1".
                    this.cboPageNum.Items.Add(num3.ToString());
                    index++;
                }
                bool flag = this.lstPages.Items.Count > 0;
                if (flag)
                {
                    // Selecting the first page raises ItemSelectionChanged, which shows it in the
                    // editor.
                    this.lstPages.SelectedIndices.Add(0);
                    this.lstPages.Refresh();
                    this.lstPages.SelectedItems[0].EnsureVisible();
                }
            }
            catch (Exception exception)
            {
                // Pages added before the failure stay in the list and combo.
                MessageBox.Show("载入资料图像过程出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("载入资料图像", "观看Form图像Load", "载入图像", exception.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private int AddThumbnail(Image sourceImage)
        {
            Bitmap image = new Bitmap(DocumentSettings.ImageThumbSize, DocumentSettings.ImageThumbSize);
            Graphics graphics = Graphics.FromImage(image);
            // Centers the image on the square canvas without scaling. With a size of 120, a 100x80
            // image is drawn at (10, 20). An image larger than the canvas gets a negative offset
            // and is cropped.
            graphics.DrawImage(sourceImage, (DocumentSettings.ImageThumbSize - sourceImage.Width) / 2, (DocumentSettings.ImageThumbSize - sourceImage.Height) / 2, sourceImage.Width, sourceImage.Height);
            this.imageListPages.Images.Add(image);
            graphics.Dispose();
            // The caller's image is disposed here, so callers must not use it after this call.
            sourceImage.Dispose();
            // The new image is last in the list, so its index is Count - 1.
            return (this.imageListPages.Images.Count - 1);
        }

        private void ResetCursor(object sender, EventArgs e)
        {
            try
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void CloseViewer(object sender, EventArgs e)
        {
            // Closes the editor and clears the thumbnails and list items before closing the form.
            this.ucImageProcess1.Close();
            this.imageListPages.Images.Clear();
            this.lstPages.Items.Clear();
            base.Close();
        }

        /// <summary>
        /// Runs when the editor raises SaveImageView.
        /// </summary>
        private void SaveImage()
        {
            bool flag = false;
            Page page = null;
            string pageImagePath = null;
            bool flag2 = false;
            bool flag3 = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The editor exposes a non-null ChangedImage only when there is a processed image
                // to save.
                flag = this.ucImageProcess1.ChangedImage != null;
                if (this.lstPages.SelectedItems.Count < 1)
                {
                    MessageBox.Show("不能确定需要保存的文件：没有选择适当的页面！", "保存文件过程");
                }
                else if (!flag)
                {
                    MessageBox.Show("没有进行任何图像处理过程！", "保存文件过程", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                else
                {
                    page = (Page)this.lstPages.SelectedItems[0].Tag;
                    pageImagePath = ScanFileManager.GetPageImagePath(page.DocumentID, page.ID);
                    // Overwrites the selected page's image file, which ShowSelectedPage does not
                    // hold open.
                    ImageProcess.SaveToJpeg(pageImagePath, this.ucImageProcess1.ChangedImage, 100L);
                    // Regenerates the thumbnail file on disk; the thumbnail already in
                    // imageListPages is not replaced here.
                    ImageProcess.CreateThumbnailImage(pageImagePath);
                    if (this.lstPages.SelectedItems.Count > 0)
                    {
                        // Advances only when the saved page is not the last one.
                        flag2 = this.lstPages.SelectedItems[0].Index < (this.lstPages.Items.Count - 1);
                        if (flag2)
                        {
                            // When Next is disabled, the next item is selected directly. Otherwise
                            // the Next handler does it, which also scrolls the item into view and
                            // enables Previous.
                            flag3 = !this.btnNextPage.Enabled;
                            if (flag3)
                            {
                                this.lstPages.Items[this.lstPages.SelectedItems[0].Index + 1].Selected = true;
                            }
                            else
                            {
                                this.btnNextPage_Click(null, null);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("保存图像过程出错：" + exception.Message, "保存文件过程", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("保存图像", "显示图像Click", "保存图像", exception.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Document whose PagesCount and indexed pages LoadPages reads; set it before the form
        /// loads.
        /// </summary>
        public Document Doc
        {
            get
            {
                return this.document;
            }
            set
            {
                this.document = value;
            }
        }
    }
}
