/*
 * Lets the user set a new order for the direct children of a folder. The caller assigns
 * RootFolder, and when the form is first shown, LoadSubFolders fills the left list with the
 * children's names in indexer order. The user moves names one at a time between the left list and
 * the right list with the two arrow buttons, and the right list's top-to-bottom order becomes the
 * new order. Saving walks the right list, gives each child with a matching name its position as
 * SortIndex, and writes that value through FolderProxy.UpdateFoderSortIndex. Children still in the
 * left list keep their old SortIndex.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity;

namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 文件夹排序窗体
    /// </summary>
    public class FRM_FolderSortSet : RadForm
    {
        private RadButton btnAdd;
        private RadButton btnRemove;
        private System.Windows.Forms.ColumnHeader columnHeaderSource;
        private System.Windows.Forms.ColumnHeader columnHeaderNew;
        /// <summary>
        /// The folder whose children are listed and reordered. It is set through RootFolder and
        /// read by the Shown handler, LoadSubFolders and btnSave_Click, so it must be assigned
        /// before the form is shown.
        /// </summary>
        private FolderProperty rootFolder;
        private System.ComponentModel.IContainer container;
        /// <summary>
        /// Both lists share this image list, so an item moved from one list to the other keeps its
        /// icon index.
        /// </summary>
        private System.Windows.Forms.ImageList imageListIcons;
        private RadLabel label1;
        private RadLabel label2;
        /// <summary>
        /// Right-hand list holding the chosen order; on save, each item's position becomes a
        /// SortIndex value.
        /// </summary>
        private System.Windows.Forms.ListView lstNew;
        private System.ComponentModel.IContainer components = null;
        private RadButton btnOK;
        private RadButton btnExit;
        /// <summary>
        /// Left-hand list of children that have not yet been placed in the new order.
        /// </summary>
        private System.Windows.Forms.ListView lstSource;

        /// <summary>
        /// Initializes a new instance of the <see cref="FRM_FolderSortSet"/> class.
        /// </summary>
        public FRM_FolderSortSet ( )
        {
            // Only builds the controls; the list is filled later by the Shown handler, once
            // RootFolder has been set.
            this.InitializeComponent ();
        }

        /// <summary>
        /// Handles the Click event of the btnAdd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAdd_Click ( object sender, EventArgs e )
        {
            // Nothing is selected in the left list, so a warning is shown and both lists stay
            // unchanged.
            if ( this.lstSource.SelectedItems.Count <= 0 )
            {
                MessageBox.Show ( "请选择一个文件夹" , @"提示" , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                return;
            }
            // MultiSelect is off, so the first selected item is the only one.
            int index = this.lstSource.SelectedItems[ 0 ].Index;
            if ( index > -1 && index < this.lstSource.Items.Count )
            {
                // A ListViewItem can belong to only one ListView, so a clone is added to the end
                // of the right list and the original is then removed from the left list.
                this.lstNew.Items.Add ( ( ListViewItem ) this.lstSource.SelectedItems[ 0 ].Clone () );
                this.lstSource.Items.Remove ( this.lstSource.SelectedItems[ 0 ] );
                // Keeps a selection in the left list so repeated clicks move successive items.
                // With A, B, C and B (index 1) moved, C slides into index 1 and is selected. With
                // C (index 2) moved, index 2 is past the end of A, B, so index 1 (B) is selected.
                // Once the list is empty, nothing is selected.
                if ( ( this.lstSource.Items.Count > 0 ) && ( index < this.lstSource.Items.Count ) )
                {
                    this.lstSource.Items[ index ].Selected = true;
                }
                else if ( ( this.lstSource.Items.Count > 0 ) && ( index >= this.lstSource.Items.Count ) )
                {
                    this.lstSource.Items[ index - 1 ].Selected = true;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnExit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnExit_Click ( object sender, EventArgs e )
        {
            // Closes without saving, and any order built in the lists is discarded.
            this.Close ();
        }

        /// <summary>
        /// Handles the Click event of the btnRemove control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnRemove_Click ( object sender, EventArgs e )
        {
            // Nothing is selected in the right list, so a warning is shown and both lists stay
            // unchanged.
            if ( this.lstNew.SelectedItems.Count <= 0 )
            {
                MessageBox.Show ( "请选择一个文件夹" , @"提示" , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                return;
            }
            int index = this.lstNew.SelectedItems[ 0 ].Index;
            if ( index > -1 && index < this.lstNew.Items.Count )
            {
                // The item goes back to the end of the left list, not to its original position
                // there.
                this.lstSource.Items.Add ( ( ListViewItem ) this.lstNew.SelectedItems[ 0 ].Clone () );
                this.lstNew.Items.Remove ( this.lstNew.SelectedItems[ 0 ] );
                // Applies the same selection rule as btnAdd_Click, this time to the right list.
                if ( ( this.lstNew.Items.Count > 0 ) && ( index < this.lstNew.Items.Count ) )
                {
                    this.lstNew.Items[ index ].Selected = true;
                }
                else if ( ( this.lstNew.Items.Count > 0 ) && ( index >= this.lstNew.Items.Count ) )
                {
                    this.lstNew.Items[ index - 1 ].Selected = true;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnSave_Click ( object sender, EventArgs e )
        {
            // Set to false when any update call returns false. The loop still continues, so every
            // remaining item is attempted.
            bool allSaved = true;
            // Example: if the right list holds X then Y, the child named X gets SortIndex 0 and Y
            // gets 1. An empty right list saves nothing and still reports success.
            for ( int i = 0 ; i < this.lstNew.Items.Count ; i++ )
            {
                // Items are matched to children by display name, so list position i becomes the
                // SortIndex of the child whose Name equals text.
                string text = this.lstNew.Items[ i ].Text;
                // Searches every child for this name. A successful update stops the search, so
                // with duplicate names only the first child that saves gets index i. A failed
                // update does not stop the search, so a later child with the same name may still
                // be updated.
                for ( int j = 0 ; j < this.rootFolder.SubFoldersCount ; j++ )
                {
                    if ( text == this.rootFolder[ j ].Name )
                    {
                        // SortIndex is changed in memory before the update call, so it stays
                        // changed even when the update returns false.
                        this.rootFolder[ j ].SortIndex = i;
                        if ( FolderProxy.UpdateFoderSortIndex ( this.rootFolder[ j ].ID , this.rootFolder[ j ].SortIndex ) )
                        {
                            break;
                        }
                        allSaved = false;
                    }
                }
            }
            // On any failure the form stays open, so the user can try to save again.
            if ( !allSaved )
            {
                MessageBox.Show ( "文件夹排序保存失败" , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Exclamation );
                return;
            }
            MessageBox.Show ( "文件夹排序保存成功" , "提示" );
            // The form closes only after every update call has returned true.
            this.Close ();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose ( bool disposing )
        {
            // Managed resources are released only when disposing is true; base.Dispose runs in
            // both cases.
            if ( disposing && ( this.container != null ) )
            {
                this.container.Dispose ();
            }
            base.Dispose ( disposing );
        }

        /// <summary>
        /// Handles the Shown event of the FRM_FolderSortSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FRM_FolderSortSet_Shown ( object sender, EventArgs e )
        {
            // Reads rootFolder.Name, so RootFolder must already be set; the title names the folder
            // whose children are being ordered.
            this.Text = @"将 " + this.rootFolder.Name + @" 的子文件夹排序";
            // Loading here instead of in the constructor lets the caller set RootFolder after
            // construction.
            this.LoadSubFolders ();
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent ()
        {
            // Used only to load the image stream of imageListIcons from the form's resources.
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager ( typeof ( FRM_FolderSortSet ) );
            this.components = new System.ComponentModel.Container ();
            this.lstSource = new System.Windows.Forms.ListView ();
            this.columnHeaderSource = new System.Windows.Forms.ColumnHeader ();
            this.columnHeaderNew = new System.Windows.Forms.ColumnHeader ();
            this.btnOK = new RadButton ();
            this.btnExit = new RadButton ();
            // Created with components so that container owns the image list.
            this.imageListIcons = new System.Windows.Forms.ImageList ( this.components );
            this.lstNew = new System.Windows.Forms.ListView ();
            this.label1 = new RadLabel ();
            this.label2 = new RadLabel ();
            this.btnAdd = new RadButton ();
            this.btnRemove = new RadButton ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btnOK ) ).BeginInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btnExit ) ).BeginInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.label1 ) ).BeginInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.label2 ) ).BeginInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btnAdd ) ).BeginInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btnRemove ) ).BeginInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this ) ).BeginInit ();
            // Layout is suspended while all the properties below are set, then resumed at the end.
            this.SuspendLayout ();
            this.lstSource.Columns.AddRange ( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSource
            } );
            this.lstSource.FullRowSelect = true;
            // Keeps the selected row highlighted while focus is on a button, so the user can see
            // which item the next arrow click will move.
            this.lstSource.HideSelection = false;
            this.lstSource.Location = new System.Drawing.Point ( 12 , 38 );
            // Single selection is what lets the add and remove handlers rely on SelectedItems[0].
            this.lstSource.MultiSelect = false;
            this.lstSource.Name = "lstSource";
            this.lstSource.Size = new System.Drawing.Size ( 210 , 407 );
            this.lstSource.SmallImageList = this.imageListIcons;
            this.lstSource.TabIndex = 29;
            this.lstSource.UseCompatibleStateImageBehavior = false;
            this.lstSource.View = System.Windows.Forms.View.Details;
            this.columnHeaderSource.Text = "待选文件夹名称";
            this.columnHeaderSource.Width = 200;
            this.btnOK.Location = new System.Drawing.Point ( 146 , 455 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size ( 85 , 32 );
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "保存";
            this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.ThemeName = "TelerikMetroTouch";
            // The Save button is wired to btnSave_Click.
            this.btnOK.Click += new System.EventHandler ( this.btnSave_Click );
            this.btnOK.Image = ( System.Drawing.Image ) Properties.Resources.TJ_save;
            // When the form is shown modally, clicking this button gives the caller
            // DialogResult.Cancel.
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point ( 262 , 455 );
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size ( 85 , 32 );
            this.btnExit.TabIndex = 32;
            this.btnExit.Text = "退出";
            this.btnExit.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.btnExit.Click += new System.EventHandler ( this.btnExit_Click );
            this.btnExit.Image = ( System.Drawing.Image ) Properties.Resources.TJ_delete;
            // The image key names set below follow the order of this stream, and LoadSubFolders
            // relies on the images at indexes 0 and 2.
            this.imageListIcons.ImageStream = ( ( System.Windows.Forms.ImageListStreamer ) ( resourceManager.GetObject ( "imageList_0.ImageStream" ) ) );
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName ( 0 , "menu_font.png" );
            this.imageListIcons.Images.SetKeyName ( 1 , "menu_table.png" );
            this.imageListIcons.Images.SetKeyName ( 2 , "menu_image.png" );
            this.imageListIcons.Images.SetKeyName ( 3 , "menu_image_edit.png" );
            this.imageListIcons.Images.SetKeyName ( 4 , "menu_add.png" );
            this.imageListIcons.Images.SetKeyName ( 5 , "menu_delete.png" );
            this.lstNew.Columns.AddRange ( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNew
            } );
            this.lstNew.FullRowSelect = true;
            this.lstNew.HideSelection = false;
            this.lstNew.Location = new System.Drawing.Point ( 272 , 38 );
            this.lstNew.MultiSelect = false;
            this.lstNew.Name = "lstNew";
            this.lstNew.Size = new System.Drawing.Size ( 210 , 407 );
            this.lstNew.SmallImageList = this.imageListIcons;
            this.lstNew.TabIndex = 30;
            this.lstNew.UseCompatibleStateImageBehavior = false;
            this.lstNew.View = System.Windows.Forms.View.Details;
            this.columnHeaderNew.Text = "已选文件夹名称";
            this.columnHeaderNew.Width = 200;
            this.label1.Location = new System.Drawing.Point ( 265 , 12 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size ( 118 , 23 );
            this.label1.TabIndex = 2;
            this.label1.Text = "已选文件夹排序";
            this.label1.ThemeName = "TelerikBlueViolet";
            this.label2.Location = new System.Drawing.Point ( 3 , 12 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size ( 118 , 23 );
            this.label2.TabIndex = 3;
            this.label2.Text = "包含的下一级文件夹";
            this.label2.ThemeName = "TelerikMetroTouch";
            this.btnAdd.Location = new System.Drawing.Point ( 230 , 201 );
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size ( 32 , 32 );
            this.btnAdd.TabIndex = 25;
            this.btnAdd.Text = ">";
            this.btnAdd.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.ThemeName = "TelerikMetroTouch";
            // The ">" button moves the selected item from the left list to the right.
            this.btnAdd.Click += new System.EventHandler ( this.btnAdd_Click );
            this.btnAdd.Image = ( System.Drawing.Image ) Properties.Resources.TJ_previous;
            this.btnRemove.Location = new System.Drawing.Point ( 230 , 253 );
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size ( 32 , 32 );
            this.btnRemove.TabIndex = 26;
            this.btnRemove.Text = "<";
            this.btnRemove.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemove.ThemeName = "TelerikMetroTouch";
            // The "<" button moves the selected item from the right list back to the left.
            this.btnRemove.Click += new System.EventHandler ( this.btnRemove_Click );
            this.btnRemove.Image = ( System.Drawing.Image ) Properties.Resources.TJ_next;
            base.AutoScaleDimensions = new System.Drawing.SizeF ( 6F , 12F );
            // Scales the form by font size against the 6 by 12 base set above.
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size ( 492 , 492 );
            this.Controls.Add ( this.btnRemove );
            this.Controls.Add ( this.btnAdd );
            this.Controls.Add ( this.label2 );
            this.Controls.Add ( this.label1 );
            this.Controls.Add ( this.lstSource );
            this.Controls.Add ( this.btnOK );
            this.Controls.Add ( this.btnExit );
            this.Controls.Add ( this.lstNew );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_FolderSortSet";
            this.ShowIcon = false;
            // Centers the form on the parent window when it is opened.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文件夹排序";
            this.ThemeName = "TelerikMetroTouch";
            this.RootElement.ApplyShapeToControl = true;
            // Shown fires only the first time the form is displayed, so the list is loaded once.
            this.Shown += new System.EventHandler ( this.FRM_FolderSortSet_Shown );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btnOK ) ).EndInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btnExit ) ).EndInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.label1 ) ).EndInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.label2 ) ).EndInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btnAdd ) ).EndInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.btnRemove ) ).EndInit ();
            ( ( System.ComponentModel.ISupportInitialize ) ( this ) ).EndInit ();
            this.ResumeLayout ( false );
            // Applies the layout that was deferred while the controls were being set up.
            this.PerformLayout ();
        }

        /// <summary>
        /// Adds the items.
        /// </summary>
        private void LoadSubFolders ()
        {
            // Clears only the left list; the right list is left as it is.
            this.lstSource.Items.Clear ();
            int num = 0;
            while ( num < this.rootFolder.SubFoldersCount )
            {
                // Folders get icon index 0 and every other object type gets index 2 in
                // imageListIcons.
                if ( this.rootFolder[ num ].ObjectType == enmObjectType.enmFolder )
                {
                    // Only the name is stored in the item, and btnSave_Click later uses that name
                    // to find the child again.
                    this.lstSource.Items.Add ( this.rootFolder[ num ].Name , 0 );
                }
                else
                {
                    this.lstSource.Items.Add ( this.rootFolder[ num ].Name , 2 );
                }
                num++;
            }
        }

        /// <summary>
        /// 获取或设置根文件夹
        /// </summary>
        /// <value>The root folder.</value>
        /// <exception cref="Exception">设置的文件夹属性为空</exception>
        public FolderProperty RootFolder
        {
            get
            {
                // Returns null until a value has been assigned.
                return this.rootFolder;
            }
            set
            {
                // A null value is rejected with a plain Exception, so this setter never stores
                // null.
                if ( null == value )
                {
                    throw new Exception ( "设置的文件夹属性为空" );
                }
                this.rootFolder = value;
            }
        }
    }
}
