/*
 * A modal folder picker: the caller builds it with a root folder id, shows it, then reads
 * SelectedFolder and SaveFileType after it closes. The constructor docks a folder tree in the
 * lower split panel and hooks its AfterSelect event. That handler turns the save button on or off
 * based on the selected element's type. The Save and Exit click handlers store or clear the chosen
 * folder and then close the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using Telerik.WinControls.UI;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.EventArgs;

namespace SeldeNor.Control.Folder
{
    public class dlgScanCommitFolderView : RadForm
    {
        private FolderProperty folderProperty_0;
        private IContainer icontainer_0;
        private ImageList imageList_0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTitle;
        private Panel panel1;
        private System.Windows.Forms.RadioButton rbPDF;
        private System.Windows.Forms.RadioButton rbTiff;
        private SplitContainer scMain;
        private IContainer components;
        protected RadButton btnOK;
        private RadButton btnExit;
        protected CO_FolderTreeView ucFolderTreeView1;

        public dlgScanCommitFolderView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only this overload creates the tree view; the parameterless constructor leaves
        /// ucFolderTreeView1 unset.
        /// </summary>
        public dlgScanCommitFolderView(string rootFolderId)
        {
            this.InitializeComponent();
            this.ucFolderTreeView1 = new CO_FolderTreeView(rootFolderId, true);
            this.scMain.Panel2.SuspendLayout();
            this.scMain.Panel2.Controls.Add(this.ucFolderTreeView1);
            this.ucFolderTreeView1.Dock = DockStyle.Fill;
            this.ucFolderTreeView1.Location = new System.Drawing.Point(1, 40);
            this.ucFolderTreeView1.Name = "FolderTreeView";
            this.ucFolderTreeView1.Size = new System.Drawing.Size(0x1c4, 0x122);
            this.ucFolderTreeView1.TabIndex = 0;
            this.ucFolderTreeView1.ShowOperateMenu = false;
            this.ucFolderTreeView1.ShowFolderDocument = true;
            this.ucFolderTreeView1.AfterSelect += new Folder_AfterSelect(this.ucFolderTreeView1_AfterSelect);
            this.scMain.Panel2.ResumeLayout(false);
            // Save starts disabled and stays so until AfterSelect reports a File element.
            this.btnOK.Enabled = false;
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Clearing the field makes SelectedFolder return null after Exit, so callers can tell
            // a cancel from a confirm.
            this.folderProperty_0 = null;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The tree's current selection is copied here, at click time, before the form closes.
            this.folderProperty_0 = this.ucFolderTreeView1.SelectedFolder;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.icontainer_0 != null))
            {
                this.icontainer_0.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(dlgScanCommitFolderView));
            this.imageList_0 = new ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.scMain = new SplitContainer();
            this.panel1 = new Panel();
            this.rbPDF = new System.Windows.Forms.RadioButton();
            this.rbTiff = new System.Windows.Forms.RadioButton();
            this.btnOK = new RadButton();
            this.btnExit = new RadButton();
            ((ISupportInitialize)this.scMain).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.btnOK).BeginInit();
            ((ISupportInitialize)this.btnExit).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            base.SuspendLayout();
            this.imageList_0.ImageStream = (ImageListStreamer)manager.GetObject("imageList_0.ImageStream");
            this.imageList_0.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_0.Images.SetKeyName(0, "TJ_Report.png");
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 6;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(9, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(113, 12);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "选择目录：";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.scMain.Dock = DockStyle.Fill;
            this.scMain.FixedPanel = FixedPanel.Panel1;
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.scMain.Panel1.Controls.Add(this.label1);
            this.scMain.Panel1.Controls.Add(this.rbPDF);
            this.scMain.Panel1.Controls.Add(this.rbTiff);
            this.scMain.Panel1.Controls.Add(this.lblTitle);
            this.scMain.Panel1Collapsed = true;
            this.scMain.Size = new System.Drawing.Size(0x1c6, 0x1a7);
            this.scMain.SplitterDistance = 0x20;
            this.scMain.TabIndex = 5;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 0x1a7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x1c6, 0x26);
            this.panel1.TabIndex = 4;
            this.rbPDF.AutoSize = true;
            this.rbPDF.Location = new System.Drawing.Point(0xb5, 9);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.Size = new System.Drawing.Size(41, 0x10);
            this.rbPDF.TabIndex = 5;
            this.rbPDF.Text = "pdf";
            this.rbPDF.UseVisualStyleBackColor = true;
            this.rbTiff.AutoSize = true;
            this.rbTiff.Checked = true;
            this.rbTiff.Location = new System.Drawing.Point(0x80, 9);
            this.rbTiff.Name = "rbTiff";
            this.rbTiff.Size = new System.Drawing.Size(0x2f, 0x10);
            this.rbTiff.TabIndex = 4;
            this.rbTiff.TabStop = true;
            this.rbTiff.Text = "tiff";
            this.rbTiff.UseVisualStyleBackColor = true;
            this.btnOK.Location = new System.Drawing.Point(0x7f, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x55, 0x20);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "保存";
            this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.ThemeName = "TelerikMetroTouch";
            this.btnOK.Image = Properties.Resources.TJ_save;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(0xf3, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(0x55, 0x20);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.btnExit.Image = Properties.Resources.TJ_delete;
            this.btnExit.Click += new EventHandler(this.btnCancle_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1c6, 0x1cd);
            base.Controls.Add(this.scMain);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "dlgModuleSelect";
            this.RootElement.ApplyShapeToControl = true;
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Text = "dlgModuleSelect";
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel1.PerformLayout();
            ((ISupportInitialize)this.scMain).EndInit();
            this.scMain.ResumeLayout(false);
            base.ThemeName = "TelerikMetroTouch";
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.btnOK).EndInit();
            ((ISupportInitialize)this.btnExit).EndInit();
            ((ISupportInitialize)this).EndInit();
            base.ResumeLayout(false);
        }

        private void ucFolderTreeView1_AfterSelect(object sender, ElementEventArgs e)
        {
            // Choosing any element whose ObjectType is not File disables Save again.
            this.btnOK.Enabled = e.ElementObject.ObjectType == enmObjectType.File;
        }

        /// <summary>
        /// Panel1, which holds both radio buttons, is collapsed in InitializeComponent. Because
        /// rbTiff starts checked, this returns eTiff unless rbPDF gets checked.
        /// </summary>
        public ScanCommitFileType SaveFileType
        {
            get
            {
                ScanCommitFileType eTiff;
                if (this.rbTiff.Checked)
                {
                    eTiff = ScanCommitFileType.eTiff;
                }
                else
                {
                    eTiff = ScanCommitFileType.ePDF;
                }
                return eTiff;
            }
        }

        /// <summary>
        /// Null until Save is clicked, and reset to null by Exit.
        /// </summary>
        public FolderProperty SelectedFolder
        {
            get
            {
                return this.folderProperty_0;
            }
        }
    }
}
