/*
 * A Telerik WinForms window for backing up, restoring, clearing and copying the application's
 * data. A backup calls RestoreDataBase with a folder named by the current hour, then copies the
 * folder from GetDBPath into that backup's FMS subfolder on a worker thread. A restore calls
 * RevertDataBase with a chosen backup's SeldeNor.mdb, clears the GetDBPath folder and copies the
 * backup's FMS folder back into it. The USB option copies the program's startup folder to a
 * removable drive. All three copies share th3, str111 and str222, which must be set before th3
 * starts, and each button does nothing while th3 is alive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.DataManage
{
    public class frmMain : RadForm
    {
        private Button btnDataBackup;
        private Button btnDataClear;
        private Button btnDataRevert;
        private Button btnSelectBackupPath;
        private Button btnSelectRevertPath;
        private CheckBox chkClearDocs;
        private CheckBox chkClearFolders;
        private FolderBrowserDialog folderBrowserDialog;
        private RadGroupBox groupBox1;
        private RadGroupBox groupBox2;
        private RadGroupBox groupBox3;
        private RadGroupBox groupBox4;
        private IContainer components;
        private Label label1;
        private Label label2;
        private ListBox lstRevertPath;
        private ToolStripProgressBar pBar;
        private ToolStripLabel tsLabFolder;
        private ToolStrip tsState;
        private RadGroupBox radGroupBox1;
        private Button button1;
        private ComboBox comboBox1;
        private CheckBox Upan;
        /// <summary>
        /// Set in the constructor to AppINI.dat beside the executable; each line is a backup folder
        /// appended by btnDataBackup_Click.
        /// </summary>
        private string iniFilePath = "";
        private TextBox txtBackupPath;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// The only worker thread; str111 and str222 must be assigned before a new one is started
        /// on CopyDirectory1.
        /// </summary>
        private Thread th3;
        /// <summary>
        /// Source folder read by CopyDirectory1.
        /// </summary>
        private string str111;
        /// <summary>
        /// Destination folder read by CopyDirectory1.
        /// </summary>
        private string str222;
        /// <summary>
        /// Number of files whose copy threw, written by the worker thread; CopyDirectory1 resets it
        /// to 0 at the start of each run.
        /// </summary>
        int shibai;

        public frmMain()
        {

            str111 = "";
            str222 = "";
            shibai = 0;

            // An unstarted thread makes th3.IsAlive false, so the button handlers and FormClosing
            // can test th3 before any copy has run.
            this.th3 = new Thread(new ThreadStart(this.CopyDirectory1));

            this.InitializeComponent();
            this.tsState.Visible = false;
            try
            {
                this.iniFilePath = Path.Combine(Application.StartupPath,
                    "AppINI.dat");
                // Any failure here, including a missing AppINI.dat, lands in the catch; folders
                // already added stay in the list.
                using (StreamReader reader = new StreamReader(this.iniFilePath))
                {
                    while (!reader.EndOfStream)
                    {
                        string path = reader.ReadLine();
                        string file = Path.Combine(path, "SeldeNor.mdb");
                        string text2 = Path.Combine(path, "FMS");
                        // Only folders holding both SeldeNor.mdb and an FMS subfolder are listed,
                        // so stale lines in AppINI.dat are skipped.
                        if (File.Exists(file) && Directory.Exists(text2))
                        {
                            this.lstRevertPath.Items.Add(path);
                        }
                    }
                    reader.Close();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("初始化已备份目录项时出错，请手动选择正确的备份文件夹！", "提醒",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }          
        }

        private void btnDataBackup_Click(object sender, EventArgs e)
        {
            // Returning here keeps str111 and str222 from changing under a running copy.
            if (th3.IsAlive)
            {
                return;
            }
            try
            {
                tsState.Visible = true;
                string backupPath = txtBackupPath.Text.Trim();
                if (backupPath == "")
                {
                    MessageBox.Show("请选择备份保存的路径！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // False when the user declines to close the office program or killing it
                    // fails; then nothing is backed up and no folder is recorded.
                    if (Kill_SynoRixClient_Process())
                    {
                        // The document count is only an estimate; when the bar reaches Maximum,
                        // pBar11 raises Maximum by one, so a larger real count just stretches the
                        // bar.
                        pBar.Maximum = Convert.ToInt32(OperationManager.DocumentManager.GetDocumentCount());
                        

                        // The folder name is year, month, day and 24-hour hour, so two backups
                        // made within the same hour go into the same folder and overwrite its
                        // files.
                        backupPath = Path.Combine(backupPath, DateTime.Now.ToString("yyyyMMddHH") + "\\");
                        DataResult dr = OperationManager.DataManager.RestoreDataBase(backupPath);
                        if (dr.ReturnResult)
                        {
                            string _DBPath = OperationManager.PathDefine.GetDBPath();  //原数据库位置
                            // The FMS subfolder is what the constructor, restore and folder picker
                            // test for, next to SeldeNor.mdb.
                            string _lastBasePath = Path.Combine(backupPath, "FMS\\"); //原文件地址
                            str111 = _DBPath;
                            str222 = _lastBasePath;
                            // A Thread cannot be restarted, so each run needs a new one; the
                            // handler returns at once and CopyDirectory1 reports the end.
                            th3 = new Thread(CopyDirectory1);
                            th3.Start();
                        }
                        else
                        {
                            MessageBox.Show(dr.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        // The folder is appended even when the database step failed; the
                        // constructor later drops folders that lack SeldeNor.mdb or FMS.
                        using (StreamWriter writer1 = new StreamWriter(this.iniFilePath, true))
                        {
                            writer1.WriteLine(backupPath);
                            writer1.Flush();
                            writer1.Close();
                        }
                    }
                }
                
            }
            catch (Exception exception)
            {
                Logs.recordErrorExp("Exception", "frmDataManage", "btnDataBackup_Click", exception.Message);
                MessageBox.Show("执行数据备份时出现不可预知的错误!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {

            }
        }     

        /// <summary>
        /// Runs on the UI thread, so the form does not repaint between the progress steps below.
        /// </summary>
        private void btnDataClear_Click(object sender, EventArgs e)
        {
            if (th3.IsAlive)
            {
                return;
            }
            try
            {
                tsState.Visible = true;
                Cursor = Cursors.WaitCursor;
                pBar.Maximum = 100;
                // With "delete folders" checked, a failed folder deletion stops the whole clear;
                // otherwise, documents are deleted next.
                if (chkClearFolders.Checked && !OperationManager.FolderManager.DeleteAllFolderFromDB())
                {
                    MessageBox.Show("删除所有目录(包括文件)失败！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    pBar.Value = 20;
                    pBar.Focus();
                    // Document deletion runs when either box is checked; the && short-circuit
                    // means nothing is deleted when neither is checked.
                    if ((chkClearDocs.Checked || chkClearFolders.Checked) && OperationManager.DocumentManager.DeleteAllDocumentFromDB())
                    {
                        pBar.Value = 40;
                        pBar.Focus();
                        string _DBPath = OperationManager.PathDefine.GetDBPath();  //原数据库位置
                        //删除所有的附件
                        OperationManager.PathDefine.ClearFolderByPath(_DBPath);
                        pBar.Value = 80;
                        pBar.Focus();
                        //新建附件文件夹
                        OperationManager.PathDefine.CreateFileFolder(_DBPath);
                        pBar.Value = 90;
                        pBar.Focus();
                    }
                    // The bar is filled and the done message shown even when no box was checked.
                    pBar.Value = pBar.Maximum;
                    pBar.Focus();
                    MessageBox.Show("执成完毕！", this.Text, MessageBoxButtons.OK);
                }
            }
            catch (Exception exception)
            {
                Logs.recordErrorExp("Exception", "UCSearchPanel", "btnDataClear_Click", exception.Message);
                MessageBox.Show("执行数据管理时出现不可预知的错误!", this.Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Always hides the status strip and resets the bar and cursor, also after an
                // exception.
                tsState.Visible = false;
                pBar.Value = 0;
                Cursor = Cursors.Default;
            }
        }

        private void btnDataRevert_Click(object sender, EventArgs e)
        {
            if (th3.IsAlive)
            {
                return;
            }
            try
            {
                // Restore needs a selected list item; items come from AppINI.dat or from
                // btnSelectRevertPath_Click.
                if (this.lstRevertPath.SelectedItem == null)
                {
                    MessageBox.Show("请选择已备份的目录项！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string path = this.lstRevertPath.SelectedItem.ToString();
                string file = Path.Combine(path, "SeldeNor.mdb");
                string text2 = Path.Combine(path, "FMS");
                // The folder is checked again because it may have changed since the list was
                // filled.
                if (File.Exists(file) && Directory.Exists(text2))
                {
                  
                    if (Kill_SynoRixClient_Process())
                    {
                        // The confirmation comes after the office processes are closed; answering
                        // No leaves the data untouched.
                        if (MessageBox.Show("执行数据恢复操作将会删除现有的系统数据，请问是否继续？", "提醒", MessageBoxButtons.YesNo,
                              MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            this.tsState.Visible = true;
                            this.pBar.Maximum = 100;
                            DataResult result = OperationManager.DataManager.RevertDataBase(Path.Combine(path, "SeldeNor.mdb"));
                            if (result.ReturnResult)
                            {
                                this.pBar.Value = 2;
                                tsState.Refresh();
                                string _DBPath = OperationManager.PathDefine.GetDBPath();  //原数据库位置
                                //删除所有的附件
                                OperationManager.PathDefine.ClearFolderByPath(_DBPath);
                                // Source and destination are the reverse of a backup: the backup's
                                // FMS folder is copied into the live path.
                                path = Path.Combine(path, "FMS\\"); //原文件地址
                                str111 = path;
                                str222 = _DBPath;
                                th3 = new Thread(CopyDirectory1);
                                th3.Start();
                            }
                            else
                            {
                                MessageBox.Show(result.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            // Runs right after the thread starts; from then on each pBar11 call
                            // finds Value equal to Maximum and grows both by one.
                            this.pBar.Value = this.pBar.Maximum;
                        }                
                    }
                }
                else
                {
                    MessageBox.Show("用户选择的文件夹检查不到系统备份的数据，请重新选择正确的备份文件夹！", "提醒",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                Logs.recordErrorExp("Exception", "frmDataManage", "btnDataRevert_Click", exception.Message);
                MessageBox.Show("执行数据恢复时出现不可预知的错误【错误类型：" +exception.Message+ "】!", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSelectBackupPath_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txtBackupPath.Text = this.folderBrowserDialog.SelectedPath;
            }
            else
            {
                // Cancelling the dialog clears the path, which makes the backup button refuse to
                // run.
                this.txtBackupPath.Text = "";
            }
        }

        private void btnSelectRevertPath_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                string file = Path.Combine(this.folderBrowserDialog.SelectedPath, "SeldeNor.mdb");
                string text2 = Path.Combine(this.folderBrowserDialog.SelectedPath, "FMS");
                if (File.Exists(file) && Directory.Exists(text2))
                {
                    // Items.Add returns the new index, so the picked folder becomes the selection
                    // that restore uses; it is not written to AppINI.dat.
                    this.lstRevertPath.SelectedIndex = 
                        this.lstRevertPath.Items.Add(this.folderBrowserDialog.SelectedPath);
                }
                else
                {
                    MessageBox.Show("用户选择的文件夹检查不到系统备份的数据，请重新选择正确的备份文件夹！", "提醒",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
       
        /// <summary>
        /// Recursive copy that overwrites existing files and ticks the progress bar once per copied
        /// file and once per subfolder. For example, a folder with 3 files and 2 subfolders holding
        /// 1 file each gives 3 + 2 + 2 = 7 ticks. Errors from listing files or folders are not
        /// caught here and end the whole copy in CopyDirectory1.
        /// </summary>
        public void CopyDirectory(String srcPath, String destPath)
        {
            //判断目标目录是否存在如果不存在则新建之
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
                // A newly made destination folder takes the source folder's attributes.
                File.SetAttributes(destPath, File.GetAttributes(srcPath));
            }

            //检查目标目录是否以目录分割字符结束如果不是则添加之
            if (destPath[destPath.Length - 1] != Path.DirectorySeparatorChar)
                destPath += Path.DirectorySeparatorChar;

            //得到源目录的文件列表
            string[] fileList = Directory.GetFiles(srcPath);
            //遍历所有的文件
            foreach (string file in fileList)
            {
                try
                {
                    // The final argument is true, so files already at the destination are
                    // overwritten.
                    File.Copy(file, destPath + Path.GetFileName(file), true);

                }
                catch
                {
                    // A file that fails to copy is counted and skipped, with no attribute change
                    // and no progress tick.
                    shibai = shibai + 1;
                    continue;
                }

                // Clearing attributes such as read-only lets a later copy with overwrite replace
                // this file.
                File.SetAttributes(destPath + Path.GetFileName(file), FileAttributes.Normal);

                MethodInvoker mi5 = new MethodInvoker(pBar11);

                // pBar belongs to the UI thread, so the tick is marshalled through Invoke, which
                // blocks this worker until the UI has run it.
                this.Invoke(mi5);
            }

            //递归
            foreach (string file in Directory.GetDirectories(srcPath))
            {
                MethodInvoker mi5 = new MethodInvoker(pBar11);

                this.Invoke(mi5);


                CopyDirectory(file, destPath + Path.GetFileName(file));
            }
        }

        /// <summary>
        /// Thread entry point: copies str111 into str222, then resets the progress UI and reports
        /// how many files failed.
        /// </summary>
        public void CopyDirectory1()
        {
            shibai = 0;
            try
            {
                CopyDirectory(str111, str222); //拷贝文件
            }
            catch (ThreadAbortException)
            {
                // Rethrown so that the Abort from frmMain_FormClosing is not reported as a copy
                // error.
                throw;
            }
            catch (Exception exception)
            {
                Logs.recordErrorExp("Exception", "frmDataManage", "CopyDirectory1", exception.Message);
                // The UI is reset before the message, so the bar does not stay visible after a
                // failed copy.
                this.Invoke(new MethodInvoker(pBar10));
                MessageBox.Show("执行数据拷贝时出现不可预知的错误!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            MethodInvoker mi4 = new MethodInvoker(pBar10);
            this.Invoke(mi4);
            // A zero count gives the plain done message; otherwise, the number of failed files is
            // shown.
            if (shibai == 0)
                MessageBox.Show("拷贝完毕！", this.Text, MessageBoxButtons.OK);
            else
                MessageBox.Show("拷贝完毕！其中失败" + shibai + "个文件。", this.Text, MessageBoxButtons.OK);
        }
        /// <summary>
        /// Resets the status strip and cursor; called on the UI thread through Invoke.
        /// </summary>
        public void pBar10()
        {
            tsState.Visible = false;
            pBar.Value = 0;
            Cursor = Cursors.Default;


        }
        /// <summary>
        /// Advances the bar by one and shows "value//maximum" in toolStripLabel1.
        /// </summary>
        public void pBar11()
        {
            if (pBar.Value < pBar.Maximum)
            {
                pBar.Value = pBar.Value + 1;
                tsState.Refresh();
                pBar.Focus();
                toolStripLabel1.Text = pBar.Value.ToString()+"//"+pBar.Maximum.ToString();
            }
            else
            {
                // At the limit, Maximum is raised first, so Value never passes it: with Maximum 5
                // and Value 5, both become 6.
                pBar.Maximum = pBar.Maximum + 1;
                pBar.Value = pBar.Value + 1;
                tsState.Refresh();
                pBar.Focus();
                toolStripLabel1.Text = pBar.Value.ToString() + "//" + pBar.Maximum.ToString();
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

        /// <summary>
        /// Builds the controls and wires the three execute buttons, both folder pickers, button1,
        /// the Upan CheckedChanged handler and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            this.chkClearDocs = new CheckBox();
            this.chkClearFolders = new CheckBox();
            this.label1 = new Label();
            this.txtBackupPath = new TextBox();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.btnSelectBackupPath = new Button();
            this.btnSelectRevertPath = new Button();
            this.label2 = new Label();
            this.btnDataBackup = new Button();
            this.btnDataClear = new Button();
            this.btnDataRevert = new Button();
            this.groupBox1 = new RadGroupBox();
            this.groupBox2 = new RadGroupBox();
            this.groupBox3 = new RadGroupBox();
            this.lstRevertPath = new ListBox();
            ((ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tsState = new ToolStrip();
            this.tsLabFolder = new ToolStripLabel();
            this.pBar = new ToolStripProgressBar();
            this.toolStripLabel1 = new ToolStripLabel();
            this.groupBox4 = new RadGroupBox();
            this.radGroupBox1 = new RadGroupBox();
            this.comboBox1 = new ComboBox();
            this.Upan = new CheckBox();
            this.button1 = new Button();
            this.tsState.SuspendLayout();
            ((ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this)).BeginInit();
            base.SuspendLayout();
            this.chkClearDocs.AutoSize = true;
            this.chkClearDocs.Location = new Point(0x1b, 0x24);
            this.chkClearDocs.Name = "chkClearDocs";
            this.chkClearDocs.Size = new Size(0x62, 0x11);
            this.chkClearDocs.TabIndex = 3;
            this.chkClearDocs.Text = "删除所有文件";
            this.chkClearDocs.UseVisualStyleBackColor = true;
            this.chkClearFolders.AutoSize = true;
            this.chkClearFolders.Location = new Point(0xbc, 0x24);
            this.chkClearFolders.Name = "chkClearFolders";
            this.chkClearFolders.Size = new Size(0x92, 0x11);
            this.chkClearFolders.TabIndex = 4;
            this.chkClearFolders.Text = "删除所有目录包括文件";
            this.chkClearFolders.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "请选择数据库要备份到的目录：";
            this.txtBackupPath.BackColor = System.Drawing.Color.White;
            this.txtBackupPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtBackupPath.Location = new Point(8, 36);
            this.txtBackupPath.Multiline = true;
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.ReadOnly = true;
            this.txtBackupPath.Size = new Size(580, 0x37);
            this.txtBackupPath.TabIndex = 7;
            this.btnSelectBackupPath.Cursor = Cursors.Hand;
            this.btnSelectBackupPath.FlatStyle = FlatStyle.Popup;
            this.btnSelectBackupPath.Image = global::Properties.Resources.btnSelectBackupPathe;
            this.btnSelectBackupPath.Location = new Point(0x250, 20);
            this.btnSelectBackupPath.Name = "btnSelectBackupPath";
            this.btnSelectBackupPath.Size = new Size(0x47, 0x20);
            this.btnSelectBackupPath.TabIndex = 8;
            this.btnSelectBackupPath.Text = " 选择";
            this.btnSelectBackupPath.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelectBackupPath.UseVisualStyleBackColor = true;
            this.btnSelectBackupPath.Click += new EventHandler(this.btnSelectBackupPath_Click);
            this.btnSelectRevertPath.Cursor = Cursors.Hand;
            this.btnSelectRevertPath.FlatStyle = FlatStyle.Popup;
            this.btnSelectRevertPath.Image = global::Properties.Resources.btnSelectRevertPathe;
            this.btnSelectRevertPath.Location = new Point(0x250, 0x11);
            this.btnSelectRevertPath.Name = "btnSelectRevertPath";
            this.btnSelectRevertPath.Size = new Size(0x47, 30);
            this.btnSelectRevertPath.TabIndex = 12;
            this.btnSelectRevertPath.Text = " 其他";
            this.btnSelectRevertPath.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSelectRevertPath.UseVisualStyleBackColor = true;
            this.btnSelectRevertPath.Click += new EventHandler(this.btnSelectRevertPath_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(187, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "请选择数据库已备份好的目录项：";
            this.btnDataBackup.BackColor = SystemColors.Control;
            this.btnDataBackup.Cursor = Cursors.Hand;
            this.btnDataBackup.FlatStyle = FlatStyle.Popup;
            this.btnDataBackup.Image = global::Properties.Resources.btnDataBackupe;
            this.btnDataBackup.ImageAlign = ContentAlignment.TopCenter;
            this.btnDataBackup.Location = new Point(592, 58);
            this.btnDataBackup.Margin = new Padding(150, 3, 3, 3);
            this.btnDataBackup.Name = "btnDataBackup";
            this.btnDataBackup.Size = new Size(0x47, 0x20);
            this.btnDataBackup.TabIndex = 19;
            this.btnDataBackup.Text = " 执行";
            this.btnDataBackup.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDataBackup.UseVisualStyleBackColor = false;
            this.btnDataBackup.Click += new EventHandler(this.btnDataBackup_Click);
            this.btnDataClear.BackColor = SystemColors.ButtonFace;
            this.btnDataClear.FlatStyle = FlatStyle.Popup;
            this.btnDataClear.Image = global::Properties.Resources.btnDataCleare;
            this.btnDataClear.ImageAlign = ContentAlignment.TopCenter;
            this.btnDataClear.Location = new Point(600, 0x19);
            this.btnDataClear.Margin = new Padding(150, 3, 3, 3);
            this.btnDataClear.Name = "btnDataClear";
            this.btnDataClear.Size = new Size(0x47, 0x20);
            this.btnDataClear.TabIndex = 20;
            this.btnDataClear.Text = " 执行";
            this.btnDataClear.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDataClear.UseVisualStyleBackColor = false;
            this.btnDataClear.Click += new EventHandler(this.btnDataClear_Click);
            this.btnDataRevert.BackColor = SystemColors.Control;
            this.btnDataRevert.Cursor = Cursors.Hand;
            this.btnDataRevert.FlatStyle = FlatStyle.Popup;
            this.btnDataRevert.Image = global::Properties.Resources.btnDataReverte;
            this.btnDataRevert.ImageAlign = ContentAlignment.TopCenter;
            this.btnDataRevert.Location = new Point(592, 0x35);
            this.btnDataRevert.Margin = new Padding(150, 3, 3, 3);
            this.btnDataRevert.Name = "btnDataRevert";
            this.btnDataRevert.Size = new Size(0x47, 0x20);
            this.btnDataRevert.TabIndex = 0x15;
            this.btnDataRevert.Text = " 执行";
            this.btnDataRevert.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDataRevert.UseVisualStyleBackColor = false;
            this.btnDataRevert.Click += new EventHandler(this.btnDataRevert_Click);
            this.groupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.chkClearFolders);
            this.groupBox1.Controls.Add(this.chkClearDocs);
            this.groupBox1.Controls.Add(this.btnDataClear);
            this.groupBox1.HeaderText = "数据初始化整理";
            this.groupBox1.Location = new Point(12, 0x151);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2ab, 0x4a);
            this.groupBox1.TabIndex = 0x16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据初始化整理";
            this.groupBox2.AccessibleRole = AccessibleRole.Grouping;
            this.groupBox2.Controls.Add(this.txtBackupPath);
            this.groupBox2.Controls.Add(this.btnDataBackup);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnSelectBackupPath);
            this.groupBox2.HeaderText = "数据备份";
            this.groupBox2.Location = new Point(6, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x29d, 0x61);
            this.groupBox2.TabIndex = 0x17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据备份";
            this.groupBox3.AccessibleRole = AccessibleRole.Grouping;
            this.groupBox3.Controls.Add(this.lstRevertPath);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btnDataRevert);
            this.groupBox3.Controls.Add(this.btnSelectRevertPath);
            this.groupBox3.HeaderText = "数据还原";
            this.groupBox3.Location = new Point(6, 0x7b);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x29d, 0x62);
            this.groupBox3.TabIndex = 0x18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "数据还原";
            this.lstRevertPath.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lstRevertPath.FormattingEnabled = true;
            this.lstRevertPath.ItemHeight = 14;
            this.lstRevertPath.Location = new Point(8, 0x25);
            this.lstRevertPath.Name = "lstRevertPath";
            this.lstRevertPath.Size = new Size(0x242, 0x2e);
            this.lstRevertPath.TabIndex = 0x16;
            this.tsState.AutoSize = false;
            this.tsState.Dock = DockStyle.None;
            this.tsState.GripStyle = ToolStripGripStyle.Hidden;
            this.tsState.Items.AddRange(new ToolStripItem[] { this.tsLabFolder, this.pBar, this.toolStripLabel1 });
            this.tsState.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsState.Location = new Point(12, 0x1a1);
            this.tsState.Name = "tsState";
            this.tsState.RenderMode = ToolStripRenderMode.System;
            this.tsState.RightToLeft = RightToLeft.No;
            this.tsState.Size = new Size(0x2ae, 0x1f);
            this.tsState.TabIndex = 0x19;
            this.tsState.Text = "toolStrip1";
            this.tsLabFolder.Name = "tsLabFolder";
            this.tsLabFolder.RightToLeft = RightToLeft.No;
            this.tsLabFolder.Size = new Size(0x49, 0x1c);
            this.tsLabFolder.Text = "执行进度:";
            this.pBar.AutoSize = false;
            this.pBar.Name = "pBar";
            this.pBar.Size = new Size(0x203, 0x1c);
            this.pBar.Style = ProgressBarStyle.Marquee;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(30, 0x1c);
            this.toolStripLabel1.Text = "0/0";
            this.groupBox4.AccessibleRole = AccessibleRole.Grouping;
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.HeaderText = "数据备份与还原";
            this.groupBox4.Location = new Point(14, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0x2a9, 0xe8);
            this.groupBox4.TabIndex = 0x1a;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "数据备份与还原";
            this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.comboBox1);
            this.radGroupBox1.Controls.Add(this.Upan);
            this.radGroupBox1.Controls.Add(this.button1);
            this.radGroupBox1.HeaderText = "拷贝整个软件和数据到U盘/移动硬盘";
            this.radGroupBox1.Location = new Point(12, 250);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new Size(0x2ab, 0x51);
            this.radGroupBox1.TabIndex = 0x16;
            this.radGroupBox1.TabStop = false;
            this.radGroupBox1.Text = "拷贝整个软件和数据到U盘/移动硬盘";
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(0xab, 0x25);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x76, 20);
            this.comboBox1.TabIndex = 0x4c;
            this.Upan.AutoSize = true;
            this.Upan.Location = new Point(0x1c, 0x27);
            this.Upan.Name = "Upan";
            this.Upan.Size = new Size(0x87, 0x11);
            this.Upan.TabIndex = 0x4b;
            this.Upan.Text = "选择U盘/移动硬盘：";
            this.Upan.UseVisualStyleBackColor = true;
            this.Upan.CheckedChanged += new EventHandler(this.Upan_CheckedChanged);
            this.button1.BackColor = SystemColors.ButtonFace;
            this.button1.Enabled = false;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Image = global::Properties.Resources.btnDataCleare;
            this.button1.ImageAlign = ContentAlignment.TopCenter;
            this.button1.Location = new Point(600, 0x1b);
            this.button1.Margin = new Padding(150, 3, 3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x47, 0x20);
            this.button1.TabIndex = 20;
            this.button1.Text = " 执行";
            this.button1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(707, 0x1cd);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.tsState);
            base.Controls.Add(this.radGroupBox1);
            base.Controls.Add(this.groupBox1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmMain";
            base.RootElement.ApplyShapeToControl = true;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "文件管理系统-数据管理";
            base.ThemeName = "Windows8";
            base.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            ((ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tsState.ResumeLayout(false);
            this.tsState.PerformLayout();
            ((ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((ISupportInitialize)(this)).EndInit();
            base.ResumeLayout(false);
        }
        /// <summary>
        /// 删除进程
        /// </summary>
        public static bool Kill_SynoRixClient_Process()
        {
            // Stays true when no matching process is found, so callers go on.
            bool flag = true;
            try
            {

                string str = "SeldeNor.Office.exe";
                string str2 = "SeldeNor.Office.Service.exe";
                foreach (Process process in Process.GetProcesses())
                {
                    // ProcessName has no extension, so ".exe" is appended and both sides are
                    // lower-cased for a case-insensitive match.
                    if (process.ProcessName.ToLower() + ".exe" == str.ToLower())
                    {
                        // The user is asked separately for each running office process.
                        if (MessageBox.Show("检查到【办公文件管理系统】正在运行，是否关闭【办公文件管理系统】？",
                            "提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            try
                            {
                                for (int i = 0; i < process.Threads.Count; i++)
                                {
                                    process.Threads[i].Dispose();
                                }
                                process.Kill();
                                flag = true;
                            }
                            catch
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                        // A refusal or failed kill ends the loop, leaves the remaining processes
                        // unchecked and makes the method return false.
                        if (!flag)
                        {
                            break;
                        }
                        continue;
                    }
                    // Service processes are killed without asking, but only while no refusal has
                    // happened; errors from killing them are ignored.
                    if (flag)
                    {
                        try
                        {
                            if ((process.ProcessName.ToLower() + ".exe") == str2.ToLower())
                            {
                                for (int j = 0; j < process.Threads.Count; j++)
                                {
                                    process.Threads[j].Dispose();
                                }
                                process.Kill();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
                // A failure outside the per-process handling, such as listing processes, returns
                // false.
                flag = false;
            }
            return flag;
        }

        private void SetHandCursor(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void SetDefaultCursor(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void Upan_CheckedChanged(object sender, EventArgs e)
        {
            if (Upan.Checked == true)
            {
                comboBox1.Enabled = true;
                button1.Enabled = true;
                comboBox1.Items.Clear(); 
                // A null first element is treated as "no USB drive"; empty entries further on are
                // skipped below.
                string[] p_strSaveInfo = OperationManager.FileManager.CheckUpanDetail(false);
                if (p_strSaveInfo[0] == null)
                {
                    MessageBox.Show("没有检测到USB存储设备，请插入U盘/移动硬盘");
                    // Unchecking raises this handler again, which takes the else branch and
                    // disables the combo box and button.
                    Upan.Checked = false;
                    button1.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < p_strSaveInfo.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(p_strSaveInfo[i]))
                        {
                            this.comboBox1.Items.Add(p_strSaveInfo[i]);
                        }
                    }
                    // With exactly one drive found, it is selected so the user can press execute
                    // at once.
                    if (this.comboBox1.Items.Count == 1) 
                    comboBox1.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox1.Enabled = false;
                button1.Enabled = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)   
        {
            // One copy at a time, as in the other handlers, because th3, str111 and str222 are
            // shared.
            if (th3.IsAlive)
            {
                return;
            }
            try
            {
                tsState.Visible = true;
                string backupPath = comboBox1.Text.Trim();
                if (backupPath == "")
                {
                    MessageBox.Show("请选择备份保存的路径！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // The program is copied into a fixed subfolder at the chosen drive path.
                    backupPath = Path.Combine(backupPath, "示例文件管理系统\\");
                    
                    // An existing target folder is reused only after the user agrees; answering No
                    // returns before any process is closed.
                    if (Directory.Exists(backupPath) && MessageBox.Show("检查到文件夹"+ backupPath + "已经存在，是否复制到该文件夹？", "提醒",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    {
                        return;
                    }

                    if (Kill_SynoRixClient_Process())    //Kill FMS系统
                    {
                        // The maximum is the document count plus 186; pBar11 extends it if more
                        // items are copied.
                        pBar.Maximum = Convert.ToInt32(OperationManager.DocumentManager.GetDocumentCount()+186);
                        // The source is the program's startup folder, copied with all its
                        // subfolders.
                        string _tempBugPath = Application.StartupPath + "\\";  //程序所在位置
                        str111 = _tempBugPath;
                        str222 = backupPath;
                        th3 = new Thread(CopyDirectory1);
                        th3.Start();
                    }
                }

            }
            catch (Exception exception)
            {
                Logs.recordErrorExp("Exception", "frmDataManage", "btnDataBackup_Click", exception.Message);
                MessageBox.Show("执行数据拷贝时出现不可预知的错误!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {

            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Aborting stops the copy thread from calling Invoke on a form that is closing;
            // CopyDirectory1 rethrows the abort exception.
            if (th3.IsAlive)
                th3.Abort();

        }
    }
}
