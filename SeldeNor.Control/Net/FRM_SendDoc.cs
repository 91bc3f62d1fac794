/*
 * A dialog that fetches the list of network users from the local remoting service and sends the
 * assigned document to every user checked in that list. The constructor loads the list, and the
 * refresh link reloads it. For each checked row, sending builds a proxy from the row's text, asks
 * the receiver whether it accepts the document, creates a record on the remote side, then
 * transfers the stored file. mDoc must be set, through SendDoc or directly, before Send is
 * clicked.
 */
namespace SeldeNor.Control.Net
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using SeldeNor;
    using SeldeNor.Entity.FolderAndDocument;
    using SeldeNor.OperateProxy;
    using SeldeNor.OperateProxy.Net;
    using SeldeNor.Utility;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    public partial class FRM_SendDoc : RadForm
    {
        private LinkLabel btnRefreshUsers;
        private Button btnSend;
        private ColumnHeader colUserName;
        private ColumnHeader colDomainName;
        private ColumnHeader colIpAddress;
        private IContainer components;
        private Label label1;
        private Label lblState;
        private Label lblStateMsg;
        private ListView lstNetUsers;
        public DocumentProperty mDoc;
        private Panel panel1;
        private ProgressBar pbSendTransfer;
        private SplitContainer scOP;
        private string tempPath = "";

        public FRM_SendDoc()
        {
            this.InitializeComponent();
            this.tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Temp\");
            this.LoadNetUsers();
        }

        private void btnRefreshUsers_Click(object sender, EventArgs e)
        {
            this.LoadNetUsers();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            IEnumerator enumerator = null;
            ListViewItem current = null;
            NetRemotingProxy sendNetRP = null;
            long docSize = Convert.ToInt64(this.mDoc.Size);
            // Integer division, so any partial last block is dropped: a size of 2500 with a block
            // size of 1000 gives 2, and Maximum becomes 4. Convert.ToInt16 throws
            // OverflowException if the quotient exceeds 32767.
            short blockCount = Convert.ToInt16((long)(docSize / NetRemotingProxy.RemotingFileSize));
            this.pbSendTransfer.Minimum = 0;
            this.pbSendTransfer.Maximum = blockCount + 2;
            this.pbSendTransfer.Value = 1;
            enumerator = this.lstNetUsers.CheckedItems.GetEnumerator();
            while (enumerator.MoveNext())
            {
                current = (ListViewItem)enumerator.Current;
                sendNetRP = new NetRemotingProxy();
                sendNetRP.UserName = current.Text;
                // SubItems[1] holds record field 2 and SubItems[2] holds record field 1, because
                // LoadNetUsers fills the columns in that swapped order.
                sendNetRP.NetServiceName = current.SubItems[1].Text;
                sendNetRP.NetServiceIP = current.SubItems[2].Text;
                // Repaints the form before the blocking remote calls, so the previous status text
                // shows while they run.
                this.Refresh();
                // A rejection only reports the refusal, and the loop goes on to the next checked
                // user.
                if (!sendNetRP.IsAcceptDocument(this.mDoc.Name, docSize))
                {
                    MessageBox.Show("该用户不处于本地接受文档状态，不能进行文档发送。", "发送提示");
                    this.lblStateMsg.Text = "对方用户不能接受文档。";
                }
                else
                {
                    string storeFilePath = string.Empty;
                    string documentId = sendNetRP.CreateDocumentToDB(this.mDoc.GetObjectXml());
                    // An empty id means no remote record exists, so no file is transferred to this
                    // user.
                    if (string.IsNullOrEmpty(documentId))
                    {
                        MessageBox.Show("对方用户建立文档记录失败。", "发送错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.lblStateMsg.Text = "正在将文档打包至临时文件区...";
                        storeFilePath = FileManager.GetDocumentStoreFilePath(this.mDoc);
                        this.lblStateMsg.Text = "发送本地文档包。";
                        // The status label is overwritten for each user, so after the loop it
                        // shows only the last user's outcome.
                        if (this.SendRemotingFile(sendNetRP, storeFilePath, documentId))
                        {
                            this.lblStateMsg.Text = "发送完毕。";
                        }
                        else
                        {
                            this.lblStateMsg.Text = "发送失败。";
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.scOP = new SplitContainer();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.btnRefreshUsers = new LinkLabel();
            this.lstNetUsers = new ListView();
            this.colUserName = new ColumnHeader();
            this.colDomainName = new ColumnHeader();
            this.colIpAddress = new ColumnHeader();
            this.lblState = new Label();
            this.btnSend = new Button();
            this.pbSendTransfer = new ProgressBar();
            this.lblStateMsg = new Label();
            ((ISupportInitialize)this.scOP).BeginInit();
            this.scOP.Panel1.SuspendLayout();
            this.scOP.Panel2.SuspendLayout();
            this.scOP.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this).BeginInit();
            base.SuspendLayout();
            this.scOP.Dock = DockStyle.Fill;
            this.scOP.FixedPanel = FixedPanel.Panel2;
            this.scOP.Location = new System.Drawing.Point(0, 0x17);
            this.scOP.Name = "scOP";
            this.scOP.Orientation = Orientation.Horizontal;
            this.scOP.Panel1.Controls.Add(this.lstNetUsers);
            this.scOP.Panel2.Controls.Add(this.lblStateMsg);
            this.scOP.Panel2.Controls.Add(this.lblState);
            this.scOP.Panel2.Controls.Add(this.btnSend);
            this.scOP.Panel2.Controls.Add(this.pbSendTransfer);
            this.scOP.Size = new System.Drawing.Size(0x108, 0x1a1);
            this.scOP.SplitterDistance = 0x156;
            this.scOP.TabIndex = 1;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnRefreshUsers);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x108, 0x17);
            this.panel1.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x4d, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "可接受文档用户";
            this.btnRefreshUsers.AutoSize = true;
            this.btnRefreshUsers.Cursor = Cursors.Hand;
            this.btnRefreshUsers.LinkColor = System.Drawing.Color.Teal;
            this.btnRefreshUsers.Location = new System.Drawing.Point(0xd0, 7);
            this.btnRefreshUsers.Name = "btnRefreshUsers";
            this.btnRefreshUsers.Size = new System.Drawing.Size(0x35, 12);
            this.btnRefreshUsers.TabIndex = 9;
            this.btnRefreshUsers.TabStop = true;
            this.btnRefreshUsers.Text = "刷新一下";
            this.btnRefreshUsers.Click += new EventHandler(this.btnRefreshUsers_Click);
            this.lstNetUsers.CheckBoxes = true;
            this.lstNetUsers.Columns.AddRange(new ColumnHeader[] { this.colUserName, this.colDomainName, this.colIpAddress });
            this.lstNetUsers.Dock = DockStyle.Fill;
            this.lstNetUsers.FullRowSelect = true;
            this.lstNetUsers.HideSelection = false;
            this.lstNetUsers.Location = new System.Drawing.Point(0, 0);
            this.lstNetUsers.Name = "lstNetUsers";
            this.lstNetUsers.Size = new System.Drawing.Size(0x108, 0x156);
            this.lstNetUsers.TabIndex = 0;
            this.lstNetUsers.UseCompatibleStateImageBehavior = false;
            this.lstNetUsers.View = View.Details;
            this.colUserName.Text = "用户名称";
            this.colUserName.Width = 0x5f;
            this.colDomainName.Text = "域名称";
            this.colDomainName.Width = 0x48;
            this.colIpAddress.Text = "IP地址";
            this.colIpAddress.Width = 0x5d;
            this.lblState.AutoSize = true;
            this.lblState.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.lblState.Location = new System.Drawing.Point(0x16, 0x35);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(0x29, 12);
            this.lblState.TabIndex = 2;
            this.lblState.Text = "状态：";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSend.Location = new System.Drawing.Point(3, 3);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(60, 0x2d);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "发 送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.pbSendTransfer.Location = new System.Drawing.Point(0x45, 3);
            this.pbSendTransfer.Name = "pbSendTransfer";
            this.pbSendTransfer.Size = new System.Drawing.Size(0xc0, 0x2d);
            this.pbSendTransfer.TabIndex = 0;
            this.lblStateMsg.AutoSize = true;
            this.lblStateMsg.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0xc0);
            this.lblStateMsg.Location = new System.Drawing.Point(0x45, 0x35);
            this.lblStateMsg.Name = "lblStateMsg";
            this.lblStateMsg.Size = new System.Drawing.Size(0x1d, 12);
            this.lblStateMsg.TabIndex = 3;
            this.lblStateMsg.Text = "提示";
            this.lblStateMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x108, 440);
            base.Controls.Add(this.scOP);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "FRM_SendDoc";
            base.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FRM_SendTo";
            base.ThemeName = "TelerikMetroTouch";
            base.WindowState = FormWindowState.Normal;
            this.scOP.Panel1.ResumeLayout(false);
            this.scOP.Panel2.ResumeLayout(false);
            this.scOP.Panel2.PerformLayout();
            ((ISupportInitialize)this.scOP).EndInit();
            this.scOP.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this).EndInit();
            base.ResumeLayout(false);
        }

        private void LoadNetUsers()
        {
            NetRemotingProxy proxy = null;
            ListViewItem item = null;
            try
            {
                proxy = new NetRemotingProxy();
                // The proxy points at this machine's IP and host name, so the user list comes from
                // the local service.
                proxy.NetServiceIP = SystemAndNet.GetLocalHostIP();
                proxy.NetServiceName = Dns.GetHostName();
                this.Cursor = Cursors.WaitCursor;
                string[] userInfos = null;
                userInfos = proxy.GetAllNetUserInfo();
                // The list is cleared only after the fetch returns; if the fetch throws, the old
                // rows stay.
                this.lstNetUsers.Items.Clear();
                for (int i = 0; i < userInfos.Length; i++)
                {
                    // Each record is ';'-separated; with fewer than three fields the indexing
                    // throws, which is logged and leaves the list partly filled.
                    string[] fields = userInfos[i].Split(new char[] { ';' });
                    item = this.lstNetUsers.Items.Add(fields[0]);
                    item.SubItems.Add(fields[2]);
                    item.SubItems.Add(fields[1]);
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("客户管理.刷新网络连接", "FRM_SendTo.btnRefreshUsers_Click", "加载网络中的用户有误：", exception.Message);
            }
            finally
            {
                // Restores the cursor even when loading fails.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads and writes the same field as the public mDoc.
        /// </summary>
        public DocumentProperty SendDoc
        {
            get
            {
                return this.mDoc;
            }
            set
            {
                this.mDoc = value;
            }
        }
    }
}
