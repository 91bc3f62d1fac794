/*
 * Lets the user build an explicit order for the documents of one folder. When the form is first
 * shown, the folder's documents fill lstSource. btnAdd and btnRemove move the selected row between
 * lstSource and lstNew. Saving gives each document in lstNew a SortIndex equal to its row
 * position, writes each one through DocumentProxy, then closes the form. RootFolder must be set
 * before the form is shown, because both the Shown handler and the save read it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Telerik.WinControls.UI;
using System.Windows.Forms;

using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;

namespace SeldeNor.Control.Doc
{
    public class FRM_DocSortSet : RadForm
    {
        private RadButton btnAdd;
        private RadButton btnRemove;
        private ColumnHeader colSourceName;
        private ColumnHeader colNewName;
        private FolderDocumentProperty rootFolder;
        private IContainer ownedComponents;
        private ImageList imageList;
        private RadLabel label1;
        private RadLabel label2;
        private ListView lstNew;
        private IContainer components;
        private RadButton btnOK;
        private RadButton btnExit;
        private ListView lstSource;

        public FolderDocumentProperty RootFolder
        {
            get
            {
                return rootFolder;
            }
            set
            {
                // The value is stored before the null check, so a null assignment throws only
                // after rootFolder has already been cleared.
                rootFolder = value;
                if (rootFolder == null)
                {
                    throw new Exception("根文件夹对象不应该为空!");
                }
            }
        }

        public FRM_DocSortSet()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int num = 0;
            if (lstSource.SelectedItems.Count > 0)
            {
                // A ListViewItem can belong to only one ListView, so a clone goes into lstNew
                // before the original is removed from lstSource.
                lstNew.Items.Add((ListViewItem)lstSource.SelectedItems[0].Clone());
                num = lstSource.SelectedItems[0].Index;
                lstSource.Items.Remove(lstSource.SelectedItems[0]);
                // Keeps a selection after removal: the row that slid into the removed position, or
                // the new last row when the last one was taken. For example, removing index 2 of 3
                // leaves 2 items, so index 1 is selected; nothing is selected once the list is
                // empty.
                if (num > -1 && num < lstSource.Items.Count)
                {
                    lstSource.Items[num].Selected = true;
                }
                else if (num >= lstSource.Items.Count && lstSource.Items.Count > 0)
                {
                    lstSource.Items[num - 1].Selected = true;
                }
                return;
            }
            MessageBox.Show("请选择一个选项", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int num = 0;
            if (lstNew.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择一个选项", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Mirror of btnAdd_Click in the other direction; the returned row is appended at
                // the end of lstSource, not at its earlier place.
                lstSource.Items.Add((ListViewItem)lstNew.SelectedItems[0].Clone());
                num = lstNew.SelectedItems[0].Index;
                lstNew.Items.Remove(lstNew.SelectedItems[0]);
                if (num > -1 && num < lstNew.Items.Count)
                {
                    lstNew.Items[num].Selected = true;
                }
                else if (num >= lstNew.Items.Count && lstNew.Items.Count > 0)
                {
                    lstNew.Items[num - 1].Selected = true;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Row position in lstNew becomes SortIndex, e.g. the third row gets 2. Matching is by
            // name and stops at the first hit, so when two documents share a name only the first
            // is updated. Documents left in lstSource keep their stored SortIndex. A failed update
            // is reported and the loop continues, and the form closes either way.
            for (int i = 0; i < lstNew.Items.Count; i++)
            {
                string text = lstNew.Items[i].Text;
                for (int j = 0; j < rootFolder.DocumentsCount; j++)
                {
                    if (text == rootFolder[j].Name)
                    {
                        rootFolder[j].SortIndex = i;
                        if (!DocumentProxy.UpdateDocumentSortIndex(rootFolder[j].ID, rootFolder[j].SortIndex))
                        {
                            MessageBox.Show("修改排序失败!", "错误");
                        }
                        break;
                    }
                }
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ownedComponents != null)
            {
                ownedComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FRM_DocSortSet_Shown(object sender, EventArgs e)
        {
            // Titles the window with the folder name before the list is filled.
            base.Text = "文档“" + rootFolder.Name + "”设置排序";
            LoadDocuments();
        }

        /// <summary>
        /// Besides placing controls, this wires btnOK to btnSave_Click and Shown to
        /// FRM_DocSortSet_Shown, and gives both lists imageList for their icons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new Telerik.WinControls.UI.RadLabel();
            imageList = new System.Windows.Forms.ImageList(components);
            lstNew = new System.Windows.Forms.ListView();
            colNewName = new System.Windows.Forms.ColumnHeader();
            btnAdd = new Telerik.WinControls.UI.RadButton();
            btnOK = new Telerik.WinControls.UI.RadButton();
            btnExit = new Telerik.WinControls.UI.RadButton();
            label2 = new Telerik.WinControls.UI.RadLabel();
            btnRemove = new Telerik.WinControls.UI.RadButton();
            lstSource = new System.Windows.Forms.ListView();
            colSourceName = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnRemove)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(274, 4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(118, 23);
            label1.TabIndex = 2;
            label1.Text = "当前文档排序显示列表:";
            label1.ThemeName = "Breeze";
            // 
            // imageList
            // 
            imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            imageList.ImageSize = new System.Drawing.Size(32, 32);
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstNew
            // 
            lstNew.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colNewName });
            lstNew.UseCompatibleStateImageBehavior = false;
            lstNew.Location = new System.Drawing.Point(8, 29);
            lstNew.View = System.Windows.Forms.View.Details;
            lstNew.FullRowSelect = true;
            lstNew.HideSelection = false;
            lstNew.MultiSelect = false;
            lstNew.Name = "lstNew";
            lstNew.TabIndex = 30;
            lstNew.Size = new System.Drawing.Size(210, 407);
            lstNew.SmallImageList = imageList;
            // 
            // colNewName
            // 
            colNewName.Text = "文档名称";
            colNewName.Width = 200;
            // 
            // btnAdd
            // 
            btnAdd.Location = new System.Drawing.Point(232, 201);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(32, 32);
            btnAdd.TabIndex = 25;
            btnAdd.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            btnAdd.Image = Properties.Resources.TJ_previous;
            btnAdd.ThemeName = "Breeze";
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(152, 448);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(76, 32);
            btnOK.TabIndex = 31;
            btnOK.Text = "保存";
            btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            btnOK.Image = Properties.Resources.TJ_save;
            btnOK.ThemeName = "Breeze";
            btnOK.Click += new System.EventHandler(btnSave_Click);
            // 
            // btnExit
            // 
            btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnExit.Location = new System.Drawing.Point(263, 449);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(83, 32);
            btnExit.TabIndex = 32;
            btnExit.Text = "退出";
            btnExit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            btnExit.Image = Properties.Resources.TJ_delete;
            btnExit.ThemeName = "Breeze";
            btnExit.Click += new System.EventHandler(btnExit_Click);
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(3, 4);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(118, 23);
            label2.TabIndex = 3;
            label2.Text = "未定义排序的文档列表:";
            label2.ThemeName = "Breeze";
            // 
            // btnRemove
            // 
            btnRemove.Location = new System.Drawing.Point(232, 253);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(32, 32);
            btnRemove.TabIndex = 26;
            btnRemove.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            btnRemove.Image = Properties.Resources.TJ_next;
            btnRemove.ThemeName = "Breeze";
            btnRemove.Click += new System.EventHandler(btnRemove_Click);
            // 
            // lstSource
            // 
            lstSource.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colSourceName });
            lstSource.FullRowSelect = true;
            lstSource.UseCompatibleStateImageBehavior = false;
            lstSource.Location = new System.Drawing.Point(277, 31);
            lstSource.View = System.Windows.Forms.View.Details;
            lstSource.HideSelection = false;
            lstSource.MultiSelect = false;
            lstSource.Name = "lstSource";
            lstSource.TabIndex = 29;
            lstSource.Size = new System.Drawing.Size(210, 407);
            lstSource.SmallImageList = imageList;
            // 
            // colSourceName
            // 
            colSourceName.Text = "文档名称";
            colSourceName.Width = 200;
            // 
            // FRM_DocSortSet
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(498, 492);
            Controls.Add(lstSource);
            Controls.Add(btnRemove);
            Controls.Add(label2);
            Controls.Add(btnExit);
            Controls.Add(btnOK);
            Controls.Add(btnAdd);
            Controls.Add(lstNew);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FRM_DocSortSet";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ShowIcon = false;
            ThemeName = "TelerikMetroTouch";
            Text = "文档排序设置";
            RootElement.ApplyShapeToControl = true;
            Shown += new EventHandler(FRM_DocSortSet_Shown);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnRemove)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        private void LoadDocuments()
        {
            try
            {
                // Icons are loaded only while imageList is empty; GetDocSmallListIconIndex then
                // maps each document type to an index in it.
                if (imageList.Images.Count == 0)
                {
                    GeneralFunction.FillIDocSmallListIcon(ref imageList);
                }
                lstSource.Items.Clear();
                if (rootFolder.DocumentsCount > 0)
                {
                    int rowCounter = 0;
                    for (int i = 0; i < rootFolder.DocumentsCount; i++)
                    {
                        int iconIndex = GeneralFunction.GetDocSmallListIconIndex(ref imageList, rootFolder[i].DocumentType);
                        ListViewItem listViewItem = new ListViewItem(rootFolder[i].Name, iconIndex);
                        // Tag keeps the document object, although saving matches rows by their
                        // text.
                        listViewItem.Tag = rootFolder[i];
                        lstSource.Items.Add(listViewItem);
                        // rowCounter alternates 0 and 1, shading every second row: rows 0 and 2
                        // stay plain, rows 1 and 3 get WhiteSmoke.
                        if (rowCounter == 1)
                        {
                            rowCounter = 0;
                            listViewItem.BackColor = Color.WhiteSmoke;
                        }
                        else
                        {
                            rowCounter++;
                        }
                    }
                }
                lstSource.Refresh();
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, leaving lstSource holding whatever rows were added
                // before the failure.
                MessageBox.Show("显示文档信息拼接列表时发生错误:\r\n" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("FRM_DocInfoMerge", "FRM_DocInfoMerge()", "", ex.Message);
            }
        }
    }
}
