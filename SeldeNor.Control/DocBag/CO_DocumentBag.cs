/*
 * Shows the document bags as a tree with one root node and one child node per bag, and lets the
 * user add, delete and edit bags from a context menu. InitUserControl loads the bags through
 * DocumentBagProxy and builds the tree. Each child node keeps its DocumentBag in Tag, and
 * SelectedDocumentBag reads the bag back from there. The menu items and the public methods
 * AddDocBag, DeleteDocBag and ShowProperty open dialogs and then patch the tree in place. Callers
 * are notified through AfterAdd, AfterDelete and AfterSelect.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Control.Properties;
using SeldeNor.Control.PropertyForm;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.EventArgs;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;
#endregion

namespace SeldeNor.Control.DocBag
{
    /// <summary>
    /// 文件夹及文档的显示树
    /// </summary>
    public class CO_DocumentBag : SeldeNor.Control.Pane.BasePane
    {

        #region 变量
        private System.Windows.Forms.TreeView trvDocBags;
        private System.Windows.Forms.ContextMenuStrip cMnuFolders;
        private System.Windows.Forms.ToolStripMenuItem mnuAddDocBag;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteDocBag;
        private System.Windows.Forms.ToolStripMenuItem mnuDocBagPro;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ImageList imgDocBags;
        /// <summary>
        /// Container for the image list and context menu, which are both constructed with it;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tree root that holds every bag node; it is only assigned in InitUserControl, so that
        /// must run before AddDocBag.
        /// </summary>
        private System.Windows.Forms.TreeNode rootNode;
        
        #endregion
  
        #region 事件

        /// <summary>
        /// 添加子节点后触发
        /// </summary>
        public event DocBag_AfterAdd AfterAdd;
        /// <summary>
        /// 删除子节点之后触发
        /// </summary>
        public event DocBag_AfterDelete AfterDelete;
        /// <summary>
        /// 当选择节点之后触发
        /// </summary>
        public event DocBag_AfterSelect AfterSelect;
        #endregion

        // Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        public CO_DocumentBag()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the property dialog in new mode on an empty DocumentBag; the tree is only changed
        /// when the dialog reports IsUpdated.
        /// </summary>
        public void AddDocBag()
        {
            bool tmpUpdated;
            int num;
            try
            {
                ReturnMessage returnMessage = new ReturnMessage();
                DocumentBag tmpDocBag = new DocumentBag();

                FRM_DocBagProperty tmpProperty = new FRM_DocBagProperty(tmpDocBag, eShowElementCommonProperty.eNew);

                tmpProperty.ShowDialog();

                tmpUpdated = tmpProperty.IsUpdated;
                if (tmpUpdated)
                {
                    // AfterAdd is raised before the node exists, so a handler that reads
                    // SelectedDocumentBag still sees the previous selection.
                    if (this.AfterAdd != null)
                        this.AfterAdd(null, new ElementEventArgs(tmpDocBag));
                    
                    this.Cursor = Cursors.WaitCursor;

                    // Image index is the numeric bag type plus one, because index 0 is the root's
                    // image; a type with value 1 uses image 2.
                    num = (int)tmpDocBag.DocBagType + 1;
                    TreeNode tmpNode = new TreeNode(tmpDocBag.Name, num, num);

                    tmpNode.Tag = tmpDocBag;
                    // If InitUserControl has not run, rootNode is null here; the resulting
                    // exception is logged and shown by the catch block.
                    this.rootNode.Nodes.Add(tmpNode);
                    this.trvDocBags.SelectedNode = tmpNode;

                    trvDocBags.Refresh();

                    return;
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("增加文档节点的菜单事件！", "响应增加文件夹菜单事件", "尝试增加文档节点", exception.Message);
                MessageBox.Show("增加文档节点的菜单时发生错误:" + exception.Message, "失败提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// After this runs, Add and Properties are enabled exactly when a bag node is selected.
        /// Delete is enabled when a bag node whose type is not 消息 is selected. Selecting the root
        /// leaves all three disabled because its Tag is null.
        /// </summary>
        private void cMnuFolders_Opening(object sender, CancelEventArgs e)
        {
            bool tmpHasSelect;
            this.mnuAddDocBag.Enabled = false;

            if (SelectedDocumentBag != null)
            {
                if (SelectedDocumentBag.DocBagType != enmDocumentBagType.消息)
                {
                    this.mnuAddDocBag.Enabled = false;
                    this.mnuDeleteDocBag.Enabled = true;
                }
                else
                    this.mnuDeleteDocBag.Enabled = false;
            }
            else
                this.mnuDeleteDocBag.Enabled = false;


            tmpHasSelect = SelectedDocumentBag != null;

            this.mnuDocBagPro.Enabled = false;

            // These assignments come last, so they decide the final state of the Add item
            // regardless of the earlier branches.
            if (tmpHasSelect)
            {
                this.mnuAddDocBag.Enabled = true;
                this.mnuDocBagPro.Enabled = true;
            }
        }
        /// <summary>
        /// 删除文件文件夹的菜单响应事件
        /// </summary>
        public void DeleteDocBag()
        {
            bool IsMsg;
            ReturnMessage returnMessage;
            bool temp;
            try
            {
                // CanOperate shows its own message and returns false for no selection or any type
                // other than 公共, so only those bags reach the confirmation.
                if (this.CanOperate(SelectedDocumentBag))
                {
                    IsMsg = MessageBox.Show("你确定要删除 " + SelectedDocumentBag.Name + " 此文档箱吗?", "确认", MessageBoxButtons.YesNo) == DialogResult.Yes;
                    if (!IsMsg)
                        return;

                    // The tree is left untouched unless the proxy reports success; on failure its
                    // message is shown and nothing else happens.
                    returnMessage = DocumentBagProxy.DeleteDocumentBag(this.SelectedDocumentBag);

                    temp = returnMessage.ReturnResult;
                    if (!temp)
                    {
                        MessageBox.Show(returnMessage.Message);
                        return;
                    }

                    // Captured before removal, because once the node is removed
                    // SelectedDocumentBag no longer returns this bag.
                    DocumentBag tmpDeletedBag = SelectedDocumentBag;
                    // The parent is the root node, so selection falls back to the root after the
                    // delete.
                    TreeNode tmpNode = trvDocBags.SelectedNode.Parent;
                    trvDocBags.SelectedNode.Remove();
                    trvDocBags.SelectedNode = tmpNode;
                    trvDocBags.Refresh();
                    if (this.AfterDelete != null)
                        this.AfterDelete(null, new ElementEventArgs(tmpDeletedBag));
                }

            }
            catch (Exception exception)
            {
                Log.AddErrorLog("执行删除动作时发生错误！", "响应文档箱目标菜单的删除事件", "删除文档箱", exception.Message);

                MessageBox.Show("执行删除动作时发生错误！"+exception.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }



        /// <summary>
        /// 清理组件
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when called from Dispose(); the base call runs
            // in both cases.
            if (disposing)
            {
                if (this.components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image list keys must stay in this order, since node images are picked by bag type
        /// plus one. Setting the tree's child index to 0 after the caption places it in front of
        /// the caption.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CO_DocumentBag));
            this.components = new Container();
            this.trvDocBags = new TreeView();
            this.imgDocBags = new ImageList(this.components);
            this.cMnuFolders = new ContextMenuStrip(this.components);
            this.mnuAddDocBag = new ToolStripMenuItem();
            this.mnuDeleteDocBag = new ToolStripMenuItem();
            this.mnuDocBagPro = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.cMnuFolders.SuspendLayout();
            this.SuspendLayout();
            this.trvDocBags.AllowDrop = true;
            this.trvDocBags.BorderStyle = BorderStyle.None;
            this.trvDocBags.CausesValidation = false;
            this.trvDocBags.ContextMenuStrip = this.cMnuFolders;
            this.trvDocBags.Dock = DockStyle.Fill;
            this.trvDocBags.FullRowSelect = true;
            this.trvDocBags.HideSelection = false;
            this.trvDocBags.ImageIndex = 0;
            this.trvDocBags.ImageList = this.imgDocBags;
            this.trvDocBags.Location = new System.Drawing.Point(1, 21);
            this.trvDocBags.Name = "trvDocBags";
            this.trvDocBags.SelectedImageIndex = 0;
            this.trvDocBags.Size = new Size(267, 293);
            this.trvDocBags.TabIndex = 3;
            this.trvDocBags.ShowNodeToolTips = true;
            this.trvDocBags.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.trvDocBags_NodeMouseClick);
            this.imgDocBags.ImageStream = ((ImageListStreamer)resources.GetObject("imageList_0.ImageStream"));
            this.imgDocBags.TransparentColor = Color.Transparent;
            this.imgDocBags.Images.SetKeyName(0, "box.ico");
            this.imgDocBags.Images.SetKeyName(1, "pubbox.ico");
            this.imgDocBags.Images.SetKeyName(2, "msgbox.png");
            this.cMnuFolders.Font = new Font("微软雅黑", 10F);
            this.cMnuFolders.ImageScalingSize = new Size(20, 20);
            this.cMnuFolders.Items.AddRange(new ToolStripItem[] {this.mnuAddDocBag, this.mnuDeleteDocBag, this.toolStripMenuItem1, this.mnuDocBagPro});
            this.cMnuFolders.Name = "cMnuFolders";
            this.cMnuFolders.Size = new Size(185, 110);
            this.cMnuFolders.Opening += new CancelEventHandler(this.cMnuFolders_Opening);
            this.mnuAddDocBag.Image = Properties.Resources.TJ_add;
            this.mnuAddDocBag.Name = "mnuAddDocBag";
            this.mnuAddDocBag.Size = new Size(184, 26);
            this.mnuAddDocBag.Text = "添加文档箱(&B)";
            this.mnuAddDocBag.Click += new EventHandler(this.mnuAddDocBag_Click);
            this.mnuDeleteDocBag.Image = Properties.Resources.TJ_Delete_doc;
            this.mnuDeleteDocBag.Name = "mnuDeleteDocBag";
            this.mnuDeleteDocBag.Size = new Size(184, 26);
            this.mnuDeleteDocBag.Text = "删除文档箱(&D)";
            this.mnuDeleteDocBag.Click += new EventHandler(this.mnuDeleteDocBag_Click);
            this.mnuDocBagPro.Image = Properties.Resources.TJ_edit;
            this.mnuDocBagPro.Name = "mnuDocBagPro";
            this.mnuDocBagPro.Size = new Size(184, 26);
            this.mnuDocBagPro.Text = "属性(&R)";
            this.mnuDocBagPro.Click += new EventHandler(this.mnuDocBagPro_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(181, 6);
            this.caption.Size = new Size(267, 20);
            this.caption.Text = "文档箱";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CaptionText = "文档箱";
            this.Controls.Add(this.trvDocBags);
            this.Name = "CO_DocumentBag";
            this.Size = new Size(269, 315);
            this.Controls.SetChildIndex(this.caption, 0);
            this.Controls.SetChildIndex(this.trvDocBags, 0);
            this.cMnuFolders.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// 初加载的时候，要显示出文档箱组织，返回文档箱信息不包括里面的文档
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                // A TreeView image index and a TreeNode are reused for each bag in the loop below.
                int imageIndex;
                TreeNode node;
                this.Cursor = Cursors.WaitCursor;
                List<DocumentBag> docBagInfoNoContainDocs = DocumentBagProxy.GetAllDocBagInfoNoContainDocs();

                // The root uses image 0 and has no Tag, which is why SelectedDocumentBag returns
                // null when it is selected.
                rootNode = new TreeNode("文档箱", 0, 0);
                

                int num2 = 0;
                while (num2 < docBagInfoNoContainDocs.Count)
                {
                    // Same type-to-image mapping as in AddDocBag; the bag's Description becomes
                    // the node tooltip.
                    imageIndex = (int)docBagInfoNoContainDocs[num2].DocBagType + 1;
                    node = new TreeNode(docBagInfoNoContainDocs[num2].Name, imageIndex, imageIndex);
                    node.ToolTipText = docBagInfoNoContainDocs[num2].Description;
                    node.Tag = docBagInfoNoContainDocs[num2];
                    this.rootNode.Nodes.Add(node);
                    num2++;
                }
                // Expanding before the root is attached shows all bag nodes once the tree displays
                // it.
                this.rootNode.ExpandAll();
                this.trvDocBags.Nodes.Add(this.rootNode);

            }
            catch (Exception exception)
            {
                Log.AddErrorLog("初使化文档箱列表发生错误！", "初使化文档箱列表", "读取文档箱信息发生错误", exception.Message);

                MessageBox.Show("初使化文档箱列表发生错误！" + exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 确定是否应该响应菜单事件
        /// </summary>
        /// <param name="documentBag"></param>
        /// <returns></returns>
        private bool CanOperate(DocumentBag documentBag)
        {
            // Returns true only for a non-null bag of type 公共; every other case shows a prompt and
            // returns false.
            bool tmpresult = false;
            if (documentBag != null)
            {
                if (documentBag.DocBagType != enmDocumentBagType.公共)
                    MessageBox.Show("消息箱为系统箱，此文件箱不能删除！");
                else
                {
                    tmpresult = true;

                }
            }
            else
                MessageBox.Show("请选择一个文件箱！");
            return tmpresult;
        }
        /// <summary>
        /// The three menu handlers only forward to the public methods, so callers can trigger the
        /// same actions without the menu.
        /// </summary>
        private void mnuAddDocBag_Click(object sender, EventArgs e)
        {
            AddDocBag();
        }

        private void mnuDeleteDocBag_Click(object sender, EventArgs e)
        {
            DeleteDocBag();
        }

        private void mnuDocBagPro_Click(object sender, EventArgs e)
        {
            ShowProperty();
        }

        /// <summary>
        /// 显示文档箱属性菜单
        /// </summary>
        public void ShowProperty()
        {
            // Opens the dialog in view mode for a 公共 bag.
            bool IsTrue;
            FRM_DocBagProperty tmpFormDocBagPro;

            if (SelectedDocumentBag != null)
            {
                ReturnMessage returnMessage = new ReturnMessage();
                IsTrue = this.CanOperate(SelectedDocumentBag);
                if (IsTrue)
                {
                    tmpFormDocBagPro = new FRM_DocBagProperty(SelectedDocumentBag, eShowElementCommonProperty.eView);
                    tmpFormDocBagPro.ShowDialog();
                    IsTrue = tmpFormDocBagPro.IsUpdated;
                    if (IsTrue)
                    {
                        // On update, the node's text and Tag are replaced by the dialog's
                        // UpdatedDocBag, so later reads of SelectedDocumentBag return the edited
                        // bag.
                        this.trvDocBags.SelectedNode.Text = tmpFormDocBagPro.UpdatedDocBag.Name;
                        this.trvDocBags.SelectedNode.Tag = tmpFormDocBagPro.UpdatedDocBag;
                        trvDocBags.Refresh();
                    }

                    // The dialog is disposed whether or not it reported an update.
                    tmpFormDocBagPro.Dispose();
                }
            }
        }

        /// <summary>
        /// Selects the clicked node and reports the selection through AfterSelect.
        /// </summary>
        private void trvDocBags_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            bool hasRow;
            TreeView tmpTreeview = sender as TreeView;
            // Hit-testing the current cursor position lets a right click move the selection first,
            // so the context menu then acts on the node under the pointer.
            Point tmpPoint = tmpTreeview.PointToClient(Cursor.Position);

            TreeViewHitTestInfo tmpHitRslt = tmpTreeview.HitTest(tmpPoint.X, tmpPoint.Y);
            TreeNode tmpNode = tmpHitRslt.Node;
            if (tmpNode != null && MouseButtons.Right == e.Button)
            {
                tmpTreeview.SelectedNode = tmpNode;
            }
            else
                this.trvDocBags.SelectedNode = e.Node;
            // Any button except the middle one raises AfterSelect when there is a subscriber.
            // Clicking the root passes a null bag.
            hasRow = e.Button != MouseButtons.Middle && this.AfterSelect != null;
            if (hasRow)
            {
                ElementEventArgs tmpMasterRowEventArgs = new ElementEventArgs(this.SelectedDocumentBag);
                this.AfterSelect(sender, tmpMasterRowEventArgs);
            }
        }
        #region 属性
        /// <summary>
        /// 选择的文档信息
        /// </summary>
        public DocumentBag SelectedDocumentBag
        {
            // Returns null when nothing is selected or the selected node has no Tag, as with the
            // root; otherwise the Tag is cast to DocumentBag.
            get
            {
                DocumentBag result = null;
                if (this.trvDocBags.SelectedNode != null)
                {
                    bool temp = this.trvDocBags.SelectedNode.Tag != null;
                    if (temp)
                        result = (DocumentBag)this.trvDocBags.SelectedNode.Tag;
                }
                return result;
            }
       }

        #endregion
   
    }
}
