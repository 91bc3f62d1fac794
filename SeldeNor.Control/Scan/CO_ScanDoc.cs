/*
 * A document scanning panel that shows a document's pages above a scanner control and adds newly
 * scanned images to that document. Scanner events arrive in a fixed order: StartScan records where
 * pages go and how thumbnails are handled, ScannedPage saves each bitmap as a JPEG and adds or
 * inserts a page, and ScanFinish re-sorts or reloads the page list and raises ScanFinish. The
 * fields scanType, insertIndex, scanFastType and hasModify carry state between these handlers. The
 * control stays disabled until a non-null Document is assigned, and hiding the scan panel closes
 * the TWAIN session and raises CloseScanPanel.
 */
using SeldeNor.Entity;
using ZALRAREX.Imaging;
using ZALRAREX.TwainFast;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SeldeNor.Control.Scan
{
    public class CO_ScanDoc : UserControl
    {
        /// <summary>
        /// Set to true when a scan starts or a page is deleted; nothing in this control sets it
        /// back to false, so callers reset it through HasModify.
        /// </summary>
        private bool hasModify;

        private CloseScanPanelEvent closeScanPanelHandler;

        /// <summary>
        /// Chooses in both scan handlers whether pages are appended or inserted at insertIndex.
        /// </summary>
        private enmScanType scanType;

        private IContainer components;

        /// <summary>
        /// Next position for inserted pages. StartScan sets it to the selected page, each inserted
        /// page moves it on by one, and ScanFinish resets it to 0.
        /// </summary>
        private int insertIndex;

        private ScanFinishEvent scanFinishHandler;

        private SplitContainer scMain;

        private CO_ImageOp ucImageOp1;
        private CO_ImagePages CO_ImagePages1;
        private CO_Scan2 ucScan;

        /// <summary>
        /// Public accessors forward to the private eCloseScanPanel, which stores subscribers in
        /// closeScanPanelHandler, the field that ShowScanPanel invokes.
        /// </summary>
        public event CloseScanPanelEvent CloseScanPanel
        {
            [DebuggerNonUserCode]
            add
            {
                eCloseScanPanel+=value;
            }
            [DebuggerNonUserCode]
            remove
            {
                eCloseScanPanel-=value;
            }
        }

        private event CloseScanPanelEvent eCloseScanPanel
        {
            [DebuggerNonUserCode]
            add
            {
                // The compare-exchange loop retries until no other thread has replaced the
                // delegate between the read and the write, so concurrent subscriptions are not
                // lost.
                CloseScanPanelEvent scanPanelEvent = closeScanPanelHandler;
                CloseScanPanelEvent scanPanelEvent1;
                do
                {
                    scanPanelEvent1 = scanPanelEvent;
                    scanPanelEvent = Interlocked.CompareExchange<CloseScanPanelEvent>(ref closeScanPanelHandler, (CloseScanPanelEvent)Delegate.Combine(scanPanelEvent1, value), scanPanelEvent1);
                }
                while (scanPanelEvent != scanPanelEvent1);
            }
            [DebuggerNonUserCode]
            remove
            {
                CloseScanPanelEvent scanPanelEvent = closeScanPanelHandler;
                CloseScanPanelEvent scanPanelEvent1;
                do
                {
                    scanPanelEvent1 = scanPanelEvent;
                    scanPanelEvent = Interlocked.CompareExchange<CloseScanPanelEvent>(ref closeScanPanelHandler, (CloseScanPanelEvent)Delegate.Remove(scanPanelEvent1, value), scanPanelEvent1);
                }
                while (scanPanelEvent != scanPanelEvent1);
            }
        }

        /// <summary>
        /// Stores subscribers in scanFinishHandler, which ucScan_ScanFinish invokes after each
        /// scan; this uses the same lock-free retry loop as eCloseScanPanel.
        /// </summary>
        private event ScanFinishEvent eScanFinish
        {
            [DebuggerNonUserCode]
            add
            {
                ScanFinishEvent scanFinishEvent = scanFinishHandler;
                ScanFinishEvent scanFinishEvent1;
                do
                {
                    scanFinishEvent1 = scanFinishEvent;
                    scanFinishEvent = Interlocked.CompareExchange<ScanFinishEvent>(ref scanFinishHandler, (ScanFinishEvent)Delegate.Combine(scanFinishEvent1, value), scanFinishEvent1);
                }
                while (scanFinishEvent != scanFinishEvent1);
            }
            [DebuggerNonUserCode]
            remove
            {
                ScanFinishEvent scanFinishEvent = scanFinishHandler;
                ScanFinishEvent scanFinishEvent1;
                do
                {
                    scanFinishEvent1 = scanFinishEvent;
                    scanFinishEvent = Interlocked.CompareExchange<ScanFinishEvent>(ref scanFinishHandler, (ScanFinishEvent)Delegate.Remove(scanFinishEvent1, value), scanFinishEvent1);
                }
                while (scanFinishEvent != scanFinishEvent1);
            }
        }

        public event ScanFinishEvent ScanFinish
        {
            [DebuggerNonUserCode]
            add
            {
                eScanFinish+=value;
            }
            [DebuggerNonUserCode]
            remove
            {
                eScanFinish-=value;
            }
        }

        /// <summary>
        /// Taken from the scanner at each StartScan; FAST means pages were added without thumbnails
        /// and must be reloaded when the scan finishes.
        /// </summary>
        private enmScanFastType scanFastType = enmScanFastType.SLOW;

        public CO_ScanDoc()
        {
            InitializeComponent();
            // Starts disabled because no document is loaded yet; the Document setter enables it.
            this.Enabled=false;
        }

        /// <summary>
        /// Goes through ShowScanPanel, so exiting also closes TWAIN and raises CloseScanPanel.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            ShowScanPanel=false;
        }

        private void btnExit_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor=Cursors.Hand;
        }

        private void btnExit_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor=Cursors.Default;
        }

        /// <summary>
        /// Releases the pages and the TWAIN session, then disables the control; assigning a
        /// non-null Document is needed before it can be used again.
        /// </summary>
        public void Close()
        {
            CO_ImagePages1.ClosePages();
            this.ucScan.CloseTwain();
            this.Enabled=false;
        }

        public bool DeletePage()
        {
            // The modified flag is set before deletion and stays set even if DeletePage returns
            // false.
            hasModify=true;
            return this.CO_ImagePages1.DeletePage();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose call (disposing true), not during
            // finalization.
            bool flag=(!disposing ? false : components != null);
            if (flag)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void Image_FitToScreen()
        {
            this.CO_ImagePages1.Image_FitToScreen();
        }

        /// <summary>
        /// The scanner event wiring here connects the three scan handlers; the bottom panel is
        /// fixed so resizing only changes the page viewer, and the image-operation control starts
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.scMain=new SplitContainer();
            this.CO_ImagePages1=new CO_ImagePages();
            this.ucScan=new CO_Scan2();
            this.ucImageOp1=new CO_ImageOp();
            ((ISupportInitialize)this.scMain).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.SuspendLayout();
            //
            // scMain
            //
            this.scMain.Dock=DockStyle.Fill;
            this.scMain.Location=new Point(0,0);
            this.scMain.Name="scMain";
            this.scMain.Orientation=Orientation.Horizontal;
            //
            // scMain.Panel1
            //
            this.scMain.Panel1.Controls.Add(this.CO_ImagePages1);
            this.scMain.Panel1.Controls.Add(this.ucImageOp1);
            //
            // scMain.Panel2
            //
            this.scMain.Panel2.Controls.Add(this.ucScan);
            this.scMain.Size=new Size(775,590);
            this.scMain.TabIndex=0;
            this.scMain.SplitterDistance=479;
            this.scMain.FixedPanel=FixedPanel.Panel2;
            //
            // CO_ScanDoc
            //
            this.Controls.Add(this.scMain);
            this.Name="CO_ScanDoc";
            this.Size=new Size(775,590);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.scMain).EndInit();
            this.scMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.AutoScaleMode=AutoScaleMode.Font;
            this.AutoScaleDimensions=new SizeF(6f,12f);
            //
            // CO_ImagePages1
            //
            this.CO_ImagePages1.Dock=DockStyle.Fill;
            this.CO_ImagePages1.Location=new Point(0,0);
            this.CO_ImagePages1.Name="CO_ImagePages1";
            this.CO_ImagePages1.Size=new Size(775,479);
            this.CO_ImagePages1.TabIndex=0;
            //
            // ucScan
            //
            this.ucScan.Cursor=Cursors.Default;
            this.ucScan.Dock=DockStyle.Fill;
            this.ucScan.Location=new Point(0,0);
            this.ucScan.Name="ucScan";
            this.ucScan.ScanFinish+=new ZALRAREX.TwainFast.ScanFinishEvent(ucScan_ScanFinish);
            this.ucScan.ScannedPage+=new ZALRAREX.TwainFast.ScannedPageEvent(ucScan_ScannedPage);
            this.ucScan.Size=new Size(775,107);
            this.ucScan.TabIndex=0;
            this.ucScan.StartScan+=new ZALRAREX.TwainFast.StartScanEvent(this.ucScan_StartScan);
            //
            // ucImageOp1
            //
            this.ucImageOp1.BackColor=SystemColors.ActiveCaption;
            this.ucImageOp1.Location=new Point(72,204);
            this.ucImageOp1.Name="ucImageOp1";
            this.ucImageOp1.Size=new Size(36,37);
            this.ucImageOp1.TabIndex=1;
            this.ucImageOp1.Visible=false;
        }

        /// <summary>
        /// Called once before any page of a scan arrives.
        /// </summary>
        private void ucScan_StartScan()
        {
            ZALRAREX.TwainFast.Utility.ReadRegistry("started");
            if (this.scanType==enmScanType.eInsertScan)
            {
                // Inserted pages start at the selected page; for example, with page 3 selected,
                // two scanned pages go to positions 3 and 4.
                this.insertIndex=this.CO_ImagePages1.SelectPageIndex;
            }
            hasModify=true;
            this.CO_ImagePages1.NotShowImageThumb=true;
            // Thumbnails are suppressed only when fast mode is chosen and the scanner is of driver
            // type; every other combination scans in SLOW mode with thumbnails shown.
            if (this.ucScan.ScanFastType==enmScanFastType.FAST && ucScan.ScannerType==enmScannerType.SCANDRIVERTYPE)
            {
                scanFastType=enmScanFastType.FAST;
            }
            else
            {
                scanFastType=enmScanFastType.SLOW;
                this.CO_ImagePages1.NotShowImageThumb=false;
            }
            this.CO_ImagePages1.Refresh();
        }

        /// <summary>
        /// Runs for each batch of bitmaps from the scanner; each bitmap is written to the page's
        /// folder and then disposed once the page is added.
        /// </summary>
        private void ucScan_ScannedPage(Bitmap[] bitmaps)
        {
            string empty=string.Empty;
            FRM_ScanState fRMScanState=new FRM_ScanState();
            try
            {
                this.Cursor=Cursors.WaitCursor;
                fRMScanState.InitShowMsg(empty);
                // A null or empty batch adds no pages and only shows a message.
                if ((bitmaps==null ? true : bitmaps.Length==0))
                {
                    MessageBox.Show("無掃描到圖片,您在掃描時設定為使用饋紙器!","訊息",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                }
                else
                {
                    Bitmap[] bitmapArray=bitmaps;
                    for (int i=0; i<bitmapArray.Length; i++)
                    {
                        Bitmap bitmap=bitmapArray[i];
                        // The page's DocumentID comes from the loaded document's name, and its ID,
                        // as set by Page, names both its folder and its image file.
                        Page page=new Page()
                        {
                            DocumentID = this.CO_ImagePages1.Document.DocumentName
                        };

                        Page page1=page;
                        string pageRootPath=ScanFileManager.GetPageRootPath(page1.DocumentID,page1.ID);
                        ScanFileManager.CreateFolder(pageRootPath);
                        bool flag=ImageProcess.SaveToJpeg(ScanFileManager.GetPageImagePath(page1.DocumentID,page1.ID),bitmap,98L,200);
                        if (!flag)
                        {
                            MessageBox.Show("儲存掃描檔到檔案系統有誤!","訊息",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                        }
                        // In FAST mode the NotCreateThumb variants are used, leaving thumbnails to
                        // the reload in ucScan_ScanFinish.
                        if (scanFastType==enmScanFastType.FAST)
                        {
                            if (scanType!=enmScanType.eInsertScan)
                            {
                                this.CO_ImagePages1.AddPageNotCreateThumb(page1);
                            }
                            else
                            {
                                // The post-increment keeps the pages of a batch in scan order;
                                // inserting at 3 then 4 keeps the pages in that order.
                                this.CO_ImagePages1.InsertPageNotCreateThumb(this.insertIndex++,page1);
                            }
                        }
                        else if (scanType!=enmScanType.eInsertScan)
                        {
                            this.CO_ImagePages1.AddPage(page1,true);
                        }
                        else
                        {
                            this.CO_ImagePages1.InsertPage(this.insertIndex++,page1);
                        }
                        if (bitmap!=null)
                        {
                            bitmap.Dispose();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("無掃描到圖片!","訊息",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                SeldeNor.Utility.Log.AddErrorLog("scanSave.txt","CO_ScanDoc","CO_ScanDoc_StartScanedPage",exception.Message);
            }
            finally
            {
                this.Refresh();
                this.Cursor=Cursors.Default;
            }
        }

        /// <summary>
        /// Runs after the last page; the ScanFinish event is raised even when no document is
        /// loaded.
        /// </summary>
        private void ucScan_ScanFinish()
        {
            bool hasDocument=this.CO_ImagePages1.Document!=null;
            this.insertIndex=0;
            if (hasDocument)
            {
                this.CO_ImagePages1.NotShowImageThumb=false;
                bool pagesCount=this.CO_ImagePages1.Document.PagesCount!=0;
                if (pagesCount)
                {
                    // A reload is needed when thumbnails were skipped (FAST) or when SameWay
                    // sorting changes the page order; reloading keeps the current selection.
                    bool needReload=this.scanFastType==enmScanFastType.FAST || this.ucScan.SortType==enmSortType.SameWay;
                    if (needReload)
                    {
                        if (this.ucScan.SortType==enmSortType.SameWay)
                        {
                            // The sort index is saved right after re-sorting so the stored order
                            // matches what the reload shows.
                            this.CO_ImagePages1.ReSortPagesForBooks();
                            this.CO_ImagePages1.Document.SaveSortIndex();
                        }
                        this.CO_ImagePages1.ReLoadPageList(this.CO_ImagePages1.SelectPageIndex);
                    }
                }
            }
            if (this.scanFinishHandler!=null)
            {
                this.scanFinishHandler.Invoke();
            }
        }

        public void PrintDocument(bool isAll)
        {
            this.CO_ImagePages1.PrintAllPage(isAll);
        }

        /// <summary>
        /// The setter swallows and logs exceptions; if LoadPages throws, the document is already
        /// assigned but Enabled keeps its previous value.
        /// </summary>
        public Document Document
        {
            get
            {
                return this.CO_ImagePages1.Document;
            }
            set
            {
                try
                {
                    this.CO_ImagePages1.Document=value;
                    if (value==null)
                    {
                        this.Enabled=false;
                    }
                    else
                    {
                        // A non-null document loads its pages and enables the control; null
                        // disables it without loading anything.
                        this.CO_ImagePages1.LoadPages();
                        this.Enabled=true;
                    }
                }
                catch (Exception exception)
                {
                    SeldeNor.Utility.Log.AddErrorLog("ERROR_SeldeNorLogs.txt","CO_ScanDoc","CO_ScanDoc_SetDocument",exception.Message);
                }
            }
        }

        public bool HasModify
        {
            get
            {
                return this.hasModify;
            }
            set
            {
                this.hasModify=value;
            }
        }

        public enmScanType ScanType
        {
            get
            {
                return this.scanType;
            }
            set
            {
                this.scanType=value;
            }
        }

        /// <summary>
        /// Read-only; the selection belongs to the page viewer.
        /// </summary>
        public int SelectPageIndex
        {
            get
            {
                return this.CO_ImagePages1.SelectPageIndex;
            }
        }

        /// <summary>
        /// Visible means the bottom split panel is not collapsed.
        /// </summary>
        public bool ShowScanPanel
        {
            get
            {
                return !this.scMain.Panel2Collapsed;
            }
            set
            {
                bool flag=!value;
                this.scMain.Panel2Collapsed=!value;
                // Only hiding has side effects: the TWAIN session closes and CloseScanPanel
                // subscribers are called; showing just expands the panel.
                if (flag)
                {
                    this.ucScan.CloseTwain();
                    if (this.closeScanPanelHandler!=null)
                    {
                        this.closeScanPanelHandler();
                    }
                }
                // Repaints the split container after the panel is collapsed or expanded.
                this.scMain.Invalidate();
            }
        }
    }
}
