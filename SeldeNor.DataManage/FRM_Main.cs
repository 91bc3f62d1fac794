/*
 * A WinForms data-maintenance window that backs up the database and document store, restores them
 * from a chosen backup, wipes documents or folders, and copies the whole application folder to a
 * removable drive. Backup, restore and drive copy each stop the processes named in
 * Kill_SynoRixClient_Process first. They then set str111 and str222 and start th3 on
 * CopyDirectory1, which walks the tree recursively. The worker thread reaches the UI only through
 * Invoke calls to pBar11, once per file or subfolder, and pBar10 at the end. Because th3 is
 * shared, each handler returns early while a copy is still running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Telerik.WinControls.UI;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.DataBase;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;
using SeldeNor.Control;
using System.Diagnostics;
using SeldeNor.OperateProxy.Rau;

namespace SeldeNor.DataManage
{
    public class FRM_Main : Telerik.WinControls.UI.RadForm
    {
          /// <summary>
          /// Loads every path line from AppINI.dat in the startup folder into the restore list,
          /// keeping only folders that still hold both SeldeNor.mdb and an FMS subfolder. A missing
          /// or unreadable file shows a notice, and the list starts empty.
          /// </summary>
          public FRM_Main()
        {
            // th3 is created here but not started, so the IsAlive checks in the handlers and in
            // FormClosing have a non-null thread that reports false before any copy has run.
            th3 = new Thread(new ThreadStart(this.CopyDirectory1));
            InitializeComponent();
            this.tsState.Visible = false;
            try
            {
                string path = Application.StartupPath;
                iniPath = Path.Combine(path, "AppINI.dat");

                //读取已经备份过的目录项
                using (StreamReader sr = new StreamReader(iniPath))
                {
                    while (!sr.EndOfStream)
                    {
                        string backupPath = sr.ReadLine();
                        string dbPath = Path.Combine(backupPath, "SeldeNor.mdb");
                        string docPath = Path.Combine(backupPath, "FMS");
                        if (File.Exists(dbPath) && Directory.Exists(docPath))
                        {
                            this.lstRevertPath.Items.Add(backupPath);
                        }
                    }

                    //关闭释放资源.
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化已备份目录项时出错，请手动选择正确的备份文件夹！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Each operation replaces it with a fresh thread; a finished thread cannot be started
        /// again.
        /// </summary>
        Thread th3;        //启用的线程
        string iniPath;   //标记ini文件的路径
        /// <summary>
        /// str111 and str222 carry the source and destination from the UI thread to CopyDirectory1,
        /// so they must be assigned before th3.Start.
        /// </summary>
        string str111 = "";    //拷贝的源目录
        string str222 = "";    //拷贝的目标目录
        /// <summary>
        /// Count of files that CopyDirectory failed to copy; reset by CopyDirectory1 at the start
        /// of each run.
        /// </summary>
        int shibai = 0;
        /// <summary>
        /// 数据备份按扭事件
        /// </summary>
        private void btnDataBackup_Click(object sender, EventArgs e)
        {
            if (th3.IsAlive)
                return;
            try
            {
                tsState.Visible = true;
                string backupPath = this.txtBackupPath.Text.Trim();
                if (backupPath == "")
                {
                    MessageBox.Show("请选择备份保存的路径！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (!Kill_SynoRixClient_Process())
                    {
                        return;
                    }
                    // The progress maximum starts at the document count. If the copy produces more
                    // ticks than that, pBar11 grows the maximum.
                    pBar.Maximum = Convert.ToInt32(DocumentProxy.GetDocumentCount());
                    // Each backup goes into a subfolder named by year, month, day and hour digits,
                    // so two backups in the same hour share and overwrite one folder.
                    backupPath = Path.Combine(backupPath, DateTime.Now.ToString("yyyyMMddhh") + Path.DirectorySeparatorChar);
                    // The database is backed up first; the document copy starts only when that
                    // succeeds.
                    ReturnMessage rt = DataBaseProxy.BackupDataBase(backupPath);
                    if (rt.ReturnResult)
                    {
                        string doclPath = FileManager.GetDocumentDefaultStorePath();
                        // Creating the store folder first keeps Directory.GetFiles in
                        // CopyDirectory from throwing when no documents have been stored yet.
                        FileManager.CreateFolder(doclPath);
                        str111 = doclPath;
                        str222 = Path.Combine(backupPath, "FMS" + Path.DirectorySeparatorChar);
                        th3 = new Thread(new ThreadStart(this.CopyDirectory1));
                        th3.Start();
                    }
                    else
                    {
                        MessageBox.Show(rt.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    //把备份的目录项记录下来
                    using (StreamWriter sw = new StreamWriter(iniPath, true))
                    {
                        sw.WriteLine(backupPath);
                        sw.Flush();
                        sw.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("Exception", "FRM_DataManage", "btnDataBackup_Click", ex.Message);
                MessageBox.Show("执行数据备份时出错:\r\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
 
            }
        }

        /// <summary>
        /// 数据初始化整理按钮事件
        /// </summary>
        private void btnDataClear_Click(object sender, EventArgs e)
        {
            if (th3.IsAlive)
                return;
            try
            {
                // Unlike backup and restore, this runs synchronously on the UI thread, so the
                // progress values below are fixed milestones rather than file counts.
                tsState.Visible = true;
                this.Cursor = Cursors.WaitCursor;
                pBar.Maximum = 100;
                if (chkClearFolders.Checked)
                {
                    // A failed folder delete returns at once; the finally block still hides the
                    // progress strip and resets the cursor.
                    if (FolderProxy.DeleteAllFolderFromDB() == false)
                    {
                        MessageBox.Show("删除所有目录(包括文件)失败！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                pBar.Value = 20;
                pBar.Focus();
                //清空文件时做的操作
                if (chkClearDocs.Checked || chkClearFolders.Checked)
                {
                    if (DocumentProxy.DeleteAllDocumentFromDB())
                    {
                        //清空物理文件夹中的内容
                        pBar.Value = 40;
                        pBar.Focus();
                        string path = FileManager.GetDocumentDefaultStorePath();
                        FileManager.DeleteFolder(path);
                        pBar.Value = 80;
                        pBar.Focus();
                        FileManager.CreateFolder(path);
                        pBar.Value = 90;
                        pBar.Focus();
                    }
                }
                pBar.Value = pBar.Maximum;
                pBar.Focus();

                MessageBox.Show("执成完毕！", this.Text, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("Exception", "CO_SearchPanel", "btnDataClear_Click", ex.Message);
                MessageBox.Show("执行数据管理时出错:\r\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.tsState.Visible = false;
                pBar.Value = 0;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 数据还原按扭事件
        /// </summary>
        private void btnDataRevert_Click(object sender, EventArgs e)
        {
            if (th3.IsAlive)
                return;
            try
            {
                // Restore needs a selected list entry, and that folder is checked again here
                // because it may have changed since it was listed.
                if (lstRevertPath.SelectedItem == null)
                {
                    MessageBox.Show("请选择已备份的目录项！", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string path = lstRevertPath.SelectedItem.ToString();
                string revertPath = path;
                string dbPath = Path.Combine(path, "SeldeNor.mdb");
                string docPath = Path.Combine(path, "FMS");
                if (File.Exists(dbPath) && Directory.Exists(docPath))
                {
                    if (MessageBox.Show("执行数据恢复操作将会删除现有的系统数据，请问是否继续？", "提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Information)
                        == DialogResult.Yes)
                    {
                        if (!Kill_SynoRixClient_Process())
                        {
                            return;
                        }
                        tsState.Visible = true;
                        pBar.Maximum = 100;
                        // The database is restored from the backup before any files are touched.
                        // If that fails, the current document store is left as it is.
                        ReturnMessage rt = DataBaseProxy.RevertDataBase(Path.Combine(revertPath, "SeldeNor.mdb"));
                        if (rt.ReturnResult)
                        {
                            pBar.Value = 2;
                            tsState.Refresh();
                            string doclPath = FileManager.GetDocumentDefaultStorePath();
                            //物理文件的操作
                            FileManager.DeleteFolder(doclPath);
                            revertPath = Path.Combine(path, "FMS" + Path.DirectorySeparatorChar);
                            str111 = revertPath;
                            str222 = doclPath;
                            th3 = new Thread(new ThreadStart(this.CopyDirectory1));
                            th3.Start();
                        }
                        else
                        {
                            MessageBox.Show(rt.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // This runs right after the thread starts, so the bar shows full while
                        // copying. From then on, each pBar11 call raises Maximum by one along with
                        // Value.
                        pBar.Value = pBar.Maximum;
                    }
                }
                else
                {
                    MessageBox.Show("用户选择的文件夹检查不到系统备份的数据，请重新选择正确的备份文件夹！",
                                  "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("Exception", "FRM_DataManage", "btnDataRevert_Click", ex.Message);
                MessageBox.Show("执行数据恢复时出错：" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 数据备份中选择路径的按扭事件
        /// </summary>
        private void btnSelectBackupPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialogHelper fbd = new FolderBrowserDialogHelper();
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                this.txtBackupPath.Text = fbd.DirectoryPath;
            }
            else
            {
                txtBackupPath.Text = "";
            }
        }

        /// <summary>
        /// 数据还原选择目录项的按扭事件
        /// </summary>
        private void btnSelectRevertPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialogHelper fbd = new FolderBrowserDialogHelper();
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                string dbPath = Path.Combine(fbd.DirectoryPath, "SeldeNor.mdb");
                string docPath = Path.Combine(fbd.DirectoryPath, "FMS");
                // Folders chosen here are added to the list and selected, but they are not written
                // to AppINI.dat. The same folder can be added more than once.
                if (File.Exists(dbPath) && Directory.Exists(docPath))
                {
                    this.lstRevertPath.SelectedIndex = this.lstRevertPath.Items.Add(fbd.DirectoryPath);
                }
                else
                {
                    MessageBox.Show("用户选择的文件夹检查不到系统备份的数据，请重新选择正确的备份文件夹！",
                                   "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        //拷贝整个文件夹
        public void CopyDirectory(string srcdir,string desdir)   
          {   
              // Only a newly created destination folder takes the source folder's attributes; an
              // existing one keeps its own.
              if (!Directory.Exists(desdir)) 
                { 
                   Directory.CreateDirectory(desdir); //目的目录下创建同名目录  
                   File.SetAttributes(desdir,File.GetAttributes(srcdir));  //设置目录的属性  
                } 
              // A trailing separator is ensured because the file and subfolder paths below are
              // built by plain string concatenation.
              if(desdir[desdir.Length-1] != Path.DirectorySeparatorChar)
                    desdir +=Path.DirectorySeparatorChar;   


              string[]   file=Directory.GetFiles(srcdir);   
              foreach(string   f   in   file)   
              { 
                  try
                  {
                      // Existing files are overwritten. Resetting attributes to Normal clears
                      // read-only flags, so a later overwrite or delete of the copy is not
                      // refused.
                      File.Copy(f,desdir+Path.GetFileName(f),true);  //拷贝文件 
                      File.SetAttributes(desdir+Path.GetFileName(f),FileAttributes.Normal);  //设置文件属性
                  }
                  catch
                  {
                      // A failing file is counted and skipped, and the copy goes on. The progress
                      // tick below still runs for that file.
                      shibai++;
                  }
                MethodInvoker method = new MethodInvoker(pBar11);
                this.Invoke(method);
              }
              // Errors from listing files or directories are not caught here; they end the whole
              // copy and reach CopyDirectory1.
              string[]   dir=Directory.GetDirectories(srcdir);   
              foreach(string   d   in   dir)   
              {
                  MethodInvoker method = new MethodInvoker(pBar11);
                    this.Invoke(method);
                  CopyDirectory(d,desdir+Path.GetFileName(d)); //递归拷贝目录  
              }
          }

        /// <summary>
        /// Thread entry point for every copy. It reads the shared paths, runs the recursive copy,
        /// resets the UI through pBar10 on both success and error, and then reports the result. For
        /// example, three skipped files give the message with a failure count of 3.
        /// </summary>
        public void CopyDirectory1()   
        { 
            string srcdir = str111; 
            string desdir = str222; 
            shibai = 0;
            try
            {
                CopyDirectory(srcdir, desdir);
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("Exception", "FRM_Main", "CopyDirectory1", ex.Message);
                this.Invoke(new MethodInvoker(pBar10));
                MessageBox.Show("执行拷贝时出错:\r\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MethodInvoker method = new MethodInvoker(pBar10);
            this.Invoke(method);
            if (shibai==0)
                MessageBox.Show("拷贝完毕！", this.Text, MessageBoxButtons.OK);
            else
                MessageBox.Show("拷贝完毕！其中失败" + shibai.ToString() + "个文件。", this.Text, MessageBoxButtons.OK);
        }

        //进度条后设置函数(线程中直接设置主线程中对象的静态值发生警告，最好用委托)
        public void pBar10()
        { 
            this.tsState.Visible = false;
            pBar.Value = 0;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Advances the bar by one and shows "value//maximum", for example "5//120". When the bar
        /// is already full, Maximum is raised first, because a Value above Maximum is rejected by
        /// the progress bar.
        /// </summary>
        public void pBar11()
        {            
            if (pBar.Value < pBar.Maximum)
            {
                pBar.Value = pBar.Value + 1;
                this.tsState.Refresh();
                pBar.Focus();
                this.toolStripLabel1.Text = pBar.Value.ToString() + "//" + pBar.Maximum.ToString();
            }
            else
            {
                pBar.Maximum = pBar.Maximum + 1;
                pBar.Value = pBar.Value + 1;
                this.tsState.Refresh();
                pBar.Focus();
                this.toolStripLabel1.Text = pBar.Value.ToString() + "//" + pBar.Maximum.ToString();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scans all running processes and kills those whose lowercased name plus ".exe" matches
        /// either of the two names below. The user is told before the first kind is killed; the
        /// second is killed silently. The method returns true when nothing matched or every kill
        /// succeeded. The first failure stops the scan and returns false, and the callers then
        /// cancel their operation.
        /// </summary>
        public static bool Kill_SynoRixClient_Process()
        {
            bool isKilledSuccessed = true;
            try
            {
                string SynoRixClientProcessName = "SeldeNor.Office.exe";
                string FullTextOCRProcessName = "SeldeNor.Office.Service.exe";

                Process[] myprocess = Process.GetProcesses();
                foreach (Process process in myprocess)
                {
                    string processName;
                    try
                    {
                        processName = process.ProcessName.ToLower() + ".exe";
                    }
                    catch (InvalidOperationException)
                    {
                        // A process that exits between the listing and the name read is skipped.
                        continue;   //进程已经退出
                    }
                    if (processName == SynoRixClientProcessName.ToLower())
                    {
                        MessageBox.Show("检测到【办公文件管理系统】正在运行，将关闭【办公文件管理系统】。", "提醒");
                        try
                        {
                            for (int i = 0; i < process.Threads.Count; i++)
                            {
                                process.Threads[i].Dispose();
                            }

                            process.Kill();
                        }
                        catch (Exception ex)
                        {
                            Log.AddErrorLog("Exception", "FRM_Main", "Kill_SynoRixClient_Process", ex.Message);
                            MessageBox.Show("退出程序错误,请重启电脑再重试，原因：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isKilledSuccessed = false;
                            break;
                        }
                    }
                    else if (processName == FullTextOCRProcessName.ToLower())
                    {
                        try
                        {
                            for (int i = 0; i < process.Threads.Count; i++)
                            {
                                process.Threads[i].Dispose();
                            }

                            process.Kill();
                        }
                        catch (Exception ex)
                        {
                            Log.AddErrorLog("Exception", "FRM_Main", "Kill_SynoRixClient_Process", ex.Message);
                            MessageBox.Show("退出全文索引服务错误,请重启电脑再重试，原因：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            isKilledSuccessed = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog("Exception", "FRM_Main", "Kill_SynoRixClient_Process", ex.Message);
                MessageBox.Show("进程检测错误,请重启电脑再重试，原因：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                isKilledSuccessed = false;
            }

            return isKilledSuccessed;
        }

        #region Code
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Builds the layout. comboBox1 and button1 start disabled until Upan is checked, and the
        /// constructor hides tsState once this method returns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_Main));
            this.chkClearDocs = new System.Windows.Forms.CheckBox();
            this.chkClearFolders = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtBackupPath = new System.Windows.Forms.TextBox();
            this.btnSelectBackupPath = new System.Windows.Forms.Button();
            this.btnSelectRevertPath = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDataBackup = new System.Windows.Forms.Button();
            this.btnDataClear = new System.Windows.Forms.Button();
            this.btnDataRevert = new System.Windows.Forms.Button();
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.groupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.groupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.lstRevertPath = new System.Windows.Forms.ListBox();
            this.tsState = new System.Windows.Forms.ToolStrip();
            this.tsLabFolder = new System.Windows.Forms.ToolStripLabel();
            this.pBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.groupBox4 = new Telerik.WinControls.UI.RadGroupBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.Upan = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.telerikMetroTouchTheme1 = new Telerik.WinControls.Themes.TelerikMetroTouchTheme();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tsState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // chkClearDocs
            // 
            this.chkClearDocs.AutoSize = true;
            this.chkClearDocs.Location = new System.Drawing.Point(27, 36);
            this.chkClearDocs.Name = "chkClearDocs";
            this.chkClearDocs.Size = new System.Drawing.Size(96, 16);
            this.chkClearDocs.TabIndex = 3;
            this.chkClearDocs.Text = "删除所有文件";
            this.chkClearDocs.UseVisualStyleBackColor = true;
            // 
            // chkClearFolders
            // 
            this.chkClearFolders.AutoSize = true;
            this.chkClearFolders.Location = new System.Drawing.Point(188, 36);
            this.chkClearFolders.Name = "chkClearFolders";
            this.chkClearFolders.Size = new System.Drawing.Size(144, 16);
            this.chkClearFolders.TabIndex = 4;
            this.chkClearFolders.Text = "删除所有目录包括文件";
            this.chkClearFolders.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "请选择数据库要备份到的目录：";
            // 
            // txtBackupPath
            // 
            this.txtBackupPath.BackColor = System.Drawing.Color.White;
            this.txtBackupPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBackupPath.Location = new System.Drawing.Point(8, 36);
            this.txtBackupPath.Multiline = true;
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.ReadOnly = true;
            this.txtBackupPath.Size = new System.Drawing.Size(585, 55);
            this.txtBackupPath.TabIndex = 7;
            // 
            // btnSelectBackupPath
            // 
            this.btnSelectBackupPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectBackupPath.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectBackupPath.Image = global::SeldeNor.DataManage.Properties.Resources.btnSelectBackupPathe;
            this.btnSelectBackupPath.Location = new System.Drawing.Point(592, 20);
            this.btnSelectBackupPath.Name = "btnSelectBackupPath";
            this.btnSelectBackupPath.Size = new System.Drawing.Size(71, 32);
            this.btnSelectBackupPath.TabIndex = 8;
            this.btnSelectBackupPath.Text = " 选择";
            this.btnSelectBackupPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectBackupPath.UseVisualStyleBackColor = true;
            this.btnSelectBackupPath.Click += new System.EventHandler(this.btnSelectBackupPath_Click);
            // 
            // btnSelectRevertPath
            // 
            this.btnSelectRevertPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectRevertPath.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectRevertPath.Image = global::SeldeNor.DataManage.Properties.Resources.btnSelectRevertPathe;
            this.btnSelectRevertPath.Location = new System.Drawing.Point(592, 37);
            this.btnSelectRevertPath.Name = "btnSelectRevertPath";
            this.btnSelectRevertPath.Size = new System.Drawing.Size(71, 31);
            this.btnSelectRevertPath.TabIndex = 12;
            this.btnSelectRevertPath.Text = " 选择";
            this.btnSelectRevertPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectRevertPath.UseVisualStyleBackColor = true;
            this.btnSelectRevertPath.Click += new System.EventHandler(this.btnSelectRevertPath_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "请选择数据库已备份好的目录项：";
            // 
            // btnDataBackup
            // 
            this.btnDataBackup.BackColor = System.Drawing.SystemColors.Control;
            this.btnDataBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDataBackup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDataBackup.Image = global::SeldeNor.DataManage.Properties.Resources.btnDataBackupe;
            this.btnDataBackup.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDataBackup.Location = new System.Drawing.Point(594, 62);
            this.btnDataBackup.Margin = new System.Windows.Forms.Padding(150, 3, 3, 3);
            this.btnDataBackup.Name = "btnDataBackup";
            this.btnDataBackup.Size = new System.Drawing.Size(71, 32);
            this.btnDataBackup.TabIndex = 19;
            this.btnDataBackup.Text = " 执行";
            this.btnDataBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDataBackup.UseVisualStyleBackColor = false;
            this.btnDataBackup.Click += new System.EventHandler(this.btnDataBackup_Click);
            // 
            // btnDataClear
            // 
            this.btnDataClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDataClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDataClear.Image = global::SeldeNor.DataManage.Properties.Resources.btnDataCleare;
            this.btnDataClear.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDataClear.Location = new System.Drawing.Point(600, 25);
            this.btnDataClear.Margin = new System.Windows.Forms.Padding(150, 3, 3, 3);
            this.btnDataClear.Name = "btnDataClear";
            this.btnDataClear.Size = new System.Drawing.Size(71, 32);
            this.btnDataClear.TabIndex = 20;
            this.btnDataClear.Text = " 执行";
            this.btnDataClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDataClear.UseVisualStyleBackColor = false;
            this.btnDataClear.Click += new System.EventHandler(this.btnDataClear_Click);
            // 
            // btnDataRevert
            // 
            this.btnDataRevert.BackColor = System.Drawing.SystemColors.Control;
            this.btnDataRevert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDataRevert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDataRevert.Image = global::SeldeNor.DataManage.Properties.Resources.btnDataReverte;
            this.btnDataRevert.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDataRevert.Location = new System.Drawing.Point(592, 74);
            this.btnDataRevert.Margin = new System.Windows.Forms.Padding(150, 3, 3, 3);
            this.btnDataRevert.Name = "btnDataRevert";
            this.btnDataRevert.Size = new System.Drawing.Size(71, 32);
            this.btnDataRevert.TabIndex = 21;
            this.btnDataRevert.Text = " 执行";
            this.btnDataRevert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDataRevert.UseVisualStyleBackColor = false;
            this.btnDataRevert.Click += new System.EventHandler(this.btnDataRevert_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.chkClearFolders);
            this.groupBox1.Controls.Add(this.chkClearDocs);
            this.groupBox1.Controls.Add(this.btnDataClear);
            this.groupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.groupBox1.HeaderText = "数据初始化整理";
            this.groupBox1.Location = new System.Drawing.Point(12, 337);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(683, 74);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据初始化整理";
            this.groupBox1.ThemeName = "TelerikMetroTouch";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox2.Controls.Add(this.txtBackupPath);
            this.groupBox2.Controls.Add(this.btnDataBackup);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnSelectBackupPath);
            this.groupBox2.HeaderText = "数据备份";
            this.groupBox2.Location = new System.Drawing.Point(6, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(669, 99);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据备份";
            this.groupBox2.ThemeName = "TelerikMetroTouch";
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox3.Controls.Add(this.lstRevertPath);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btnDataRevert);
            this.groupBox3.Controls.Add(this.btnSelectRevertPath);
            this.groupBox3.HeaderText = "数据还原";
            this.groupBox3.Location = new System.Drawing.Point(6, 123);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(669, 110);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "数据还原";
            this.groupBox3.ThemeName = "TelerikMetroTouch";
            // 
            // lstRevertPath
            // 
            this.lstRevertPath.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstRevertPath.FormattingEnabled = true;
            this.lstRevertPath.ItemHeight = 14;
            this.lstRevertPath.Location = new System.Drawing.Point(8, 37);
            this.lstRevertPath.Name = "lstRevertPath";
            this.lstRevertPath.Size = new System.Drawing.Size(578, 46);
            this.lstRevertPath.TabIndex = 22;
            // 
            // tsState
            // 
            this.tsState.AutoSize = false;
            this.tsState.Dock = System.Windows.Forms.DockStyle.None;
            this.tsState.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabFolder,
            this.pBar,
            this.toolStripLabel1});
            this.tsState.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsState.Location = new System.Drawing.Point(12, 419);
            this.tsState.Name = "tsState";
            this.tsState.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsState.Size = new System.Drawing.Size(686, 36);
            this.tsState.TabIndex = 25;
            this.tsState.Text = "toolStrip1";
            // 
            // tsLabFolder
            // 
            this.tsLabFolder.Name = "tsLabFolder";
            this.tsLabFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsLabFolder.Size = new System.Drawing.Size(59, 33);
            this.tsLabFolder.Text = "执行进度:";
            // 
            // pBar
            // 
            this.pBar.AutoSize = false;
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(500, 30);
            this.pBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(27, 33);
            this.toolStripLabel1.Text = "0/0";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.groupBox4.HeaderText = "数据备份与还原";
            this.groupBox4.Location = new System.Drawing.Point(14, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(681, 239);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "数据备份与还原";
            this.groupBox4.ThemeName = "TelerikMetroTouch";
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.comboBox1);
            this.radGroupBox1.Controls.Add(this.Upan);
            this.radGroupBox1.Controls.Add(this.button1);
            this.radGroupBox1.GroupBoxStyle = Telerik.WinControls.UI.RadGroupBoxStyle.Office;
            this.radGroupBox1.HeaderText = "拷贝整个软件和数据到U盘/移动硬盘";
            this.radGroupBox1.Location = new System.Drawing.Point(12, 253);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(683, 81);
            this.radGroupBox1.TabIndex = 22;
            this.radGroupBox1.TabStop = false;
            this.radGroupBox1.Text = "拷贝整个软件和数据到U盘/移动硬盘";
            this.radGroupBox1.ThemeName = "TelerikMetroTouch";
            // 
            // comboBox1
            // 
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(171, 37);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(118, 20);
            this.comboBox1.TabIndex = 76;
            // 
            // Upan
            // 
            this.Upan.AutoSize = true;
            this.Upan.Location = new System.Drawing.Point(28, 39);
            this.Upan.Name = "Upan";
            this.Upan.Size = new System.Drawing.Size(132, 16);
            this.Upan.TabIndex = 75;
            this.Upan.Text = "选择U盘/移动硬盘：";
            this.Upan.UseVisualStyleBackColor = true;
            this.Upan.CheckedChanged += new System.EventHandler(this.Upan_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Enabled = false;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Image = global::SeldeNor.DataManage.Properties.Resources.btnDataCleare;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button1.Location = new System.Drawing.Point(600, 27);
            this.button1.Margin = new System.Windows.Forms.Padding(150, 3, 3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 32);
            this.button1.TabIndex = 20;
            this.button1.Text = " 执行";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FRM_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 461);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tsState);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_Main";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件管理系统-数据管理";
            this.ThemeName = "TelerikMetroTouch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FRM_Main_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tsState.ResumeLayout(false);
            this.tsState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls. pBar and toolStripLabel1 are updated from the copy thread
        /// only through pBar10 and pBar11.
        /// </summary>
        private System.Windows.Forms.Button btnDataBackup;
        private System.Windows.Forms.Button btnDataClear;
        private System.Windows.Forms.Button btnDataRevert;
        private System.Windows.Forms.Button btnSelectBackupPath;
        private System.Windows.Forms.Button btnSelectRevertPath;
        private System.Windows.Forms.CheckBox chkClearDocs;
        private System.Windows.Forms.CheckBox chkClearFolders;
        private RadGroupBox groupBox1;
        private RadGroupBox groupBox2;
        private RadGroupBox groupBox3;
        private RadGroupBox groupBox4;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lstRevertPath;
        private System.Windows.Forms.ToolStripProgressBar pBar;
        private System.Windows.Forms.ToolStripLabel tsLabFolder;
        private System.Windows.Forms.ToolStrip tsState;
        private RadGroupBox radGroupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox Upan;
        private System.Windows.Forms.TextBox txtBackupPath;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private Telerik.WinControls.Themes.TelerikMetroTouchTheme telerikMetroTouchTheme1;
        private void Upan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Upan.Checked)
            {
                this.comboBox1.Enabled = true;
                this.button1.Enabled = true;
                comboBox1.Items.Clear();
                // A null first entry is taken to mean no USB drive was found; null or empty
                // entries further on are skipped when the list is filled.
                string[] cdr = cReg.GetDrivers(false);      //获取USB盘符
                if (cdr[0] == null)
                {
                    MessageBox.Show("没有检测到USB存储设备，请插入U盘/移动硬盘");
                    // Unchecking raises CheckedChanged again, and the else branch then disables
                    // comboBox1 as well.
                    this.Upan.Checked = false;
                    this.button1.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < cdr.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(cdr[i]))
                        {
                            comboBox1.Items.Add(cdr[i]);
                        }
                    }
                    // With exactly one drive it is preselected, so the copy can start without
                    // choosing.
                    if (comboBox1.Items.Count == 1)
                        comboBox1.SelectedIndex = 0;
                }
            }
            else
            {
                comboBox1.Enabled = false;
                button1.Enabled = false;
            }
        }

        //拷贝整个文件夹
        private void button1_Click(object sender, EventArgs e)
        {
            if (th3.IsAlive)
                return;

            try
            {
                tsState.Visible = true;
                string backupFilePath = this.comboBox1.Text.Trim();  //文件备份路径
                if (backupFilePath == "")
                {
                    MessageBox.Show("请选择备份保存的路径！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The application is copied into a fixed folder on the chosen drive; the user is
                // asked before copying into one that already exists.
                backupFilePath = Path.Combine(backupFilePath, "天健文件管理系统" + Path.DirectorySeparatorChar);
                if (Directory.Exists(backupFilePath))
                {
                    if (MessageBox.Show("检查到文件夹" + backupFilePath + "已经存在，是否复制到该文件夹？", "提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Information)
                        == DialogResult.No)
                    {
                        return;
                    }
                }
                if (!Kill_SynoRixClient_Process())
                {
                    return;
                }
                // The maximum combines the document count with the application's own files. pBar11
                // stretches it if the actual count is higher.
                pBar.Maximum = Convert.ToInt32(DocumentProxy.GetDocumentCount()
                                                + 186);          //软件文件数为186
                // The source is the whole startup folder, copied with the same worker as backup
                // and restore.
                string srcdir = Application.StartupPath + Path.DirectorySeparatorChar;  //被复制路径
                str111 = srcdir;
                str222 = backupFilePath;
                th3 = new Thread(new ThreadStart(this.CopyDirectory1));
                th3.Start();
            }
             catch (Exception ex)
            {
                Log.AddErrorLog("Exception", "FRM_DataManage", "btnDataBackup_Click", ex.Message);
                MessageBox.Show("执行数据拷贝时出错:\r\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
 
            }
        }

        /// <summary>
        /// A running copy is aborted on close so the worker does not go on calling Invoke on a form
        /// that is being closed.
        /// </summary>
        private void FRM_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (th3.IsAlive)
                th3.Abort();
        }
    }
}
