using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using SeldeNor.Office;
using SeldeNor.Office.Properties;
using SeldeNor.Utility;
using Ionic.Zip;

namespace SeldeNor.Office
{
    //UI初始化View
    public class FRM_InitView : Form
    {
        private IContainer components;
        private Label lblCopyright;
        /// <summary>
        /// Public, unlike the other two labels, so code outside the form can write status text to
        /// it.
        /// </summary>
        public Label lblInitInfo;
        private Label lblVersion;

        public FRM_InitView()
        {
            InitializeComponent();
            // Any failure while creating the shortcut is swallowed, so startup always continues.
            try
            {
                // The shortcut is only written when this desktop file is absent, so it is not
                // recreated on every start.
                if (!File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Cmile.Decode(118256672u)))
                {
                    string path = Application.ExecutablePath;
                    var shortcut = new Shortcut1();
                    shortcut.Path = path;
                    shortcut.Arguments = "";
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Description = Cmile.Decode(946683893u);
                    shortcut.Save(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Cmile.Decode(255017350u));
                }
            }
            catch
            {}
            lblVersion.Text = string.Format(Cmile.Decode(2453002717u), AssemblyVersion);
            lblCopyright.Text = AssemblyCopyright;
            method_13_0();
            ZIPFORmain();
            SystemUpdate();
        }
        /// <summary>
        /// Starts a file under the startup folder, passing this executable's file name plus a
        /// suffix; for C:\App\Office.exe the argument begins with "Office.exe". It does not wait,
        /// and failures such as a missing file are ignored.
        /// </summary>
        private void SystemUpdate()
        {
            try
            {
                ProcessStartInfo explorer = new ProcessStartInfo(Application.StartupPath + Cmile.Decode(355398476u));
                string commnadParam = null;
                string appExe = Application.ExecutablePath;
                string appExeName = Path.GetFileName(appExe);
                commnadParam = appExeName + Cmile.Decode(3038294366u);
                explorer.Arguments = commnadParam;
                Process.Start(explorer);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Replaces files in the startup folder with the archive's entries, deleting each target
        /// first and then extracting with overwrite. The trailing folder cleanup only runs when no
        /// step set the error flag.
        /// </summary>
        public void ZIPFORmain()
        {
            bool boolAssemblyError = false;
            try
            {
                string strFolderMSDATA = Path.Combine(Application.StartupPath, Cmile.Decode(3177441144u));
                // Despite its name, this is true when the archive is missing, and the method then
                // does nothing.
                bool boolExistMSData = !System.IO.File.Exists(strFolderMSDATA);
                if (boolExistMSData)
                {
                    return;
                }
                try
                {
                    var z = new ZipFile(strFolderMSDATA);
                    foreach (ZipEntry e in z)
                    {
                        // Entries whose path resolves outside the startup folder, such as
                        // "..\x.dll", are skipped entirely.
                        if (!IsInsideFolder(Application.StartupPath, Path.Combine(Application.StartupPath, e.FileName)))
                        {
                            continue;
                        }
                        if (!e.IsDirectory)
                        {
                            //在指定文件夹里删除文件
                            string exitPath = Path.Combine(Application.StartupPath, e.FileName.Replace(Cmile.Decode(352521727u), Cmile.Decode(428466775u)));
                            try
                            {
                                System.IO.File.Delete(exitPath);
                            }
                            catch
                            {
                                // A failed delete only flags the error, and extraction of the same
                                // entry is still attempted.
                                boolAssemblyError = true;
                            }
                            // Pumps pending window messages between entries so the splash stays
                            // responsive during long extractions.
                            Application.DoEvents();
                        }
                        //压缩文件提取出来不覆盖可能会出错
                        e.Extract(Application.StartupPath, ExtractExistingFileAction.OverwriteSilently);
                    }
                    z.Dispose();
                }
                //对exe启动失败时捕获的错误进行说明
                catch (TargetInvocationException ex)
                {
                    // Only this exception type is written to the log file; any other exception
                    // reaches the outer catch and shows a message box instead.
                    boolAssemblyError = true;
                    using (StreamWriter sw = new StreamWriter(Path.Combine(Application.StartupPath, Cmile.Decode(1695700995u)), false))
                    {
                        sw.WriteLine(ex.ToString());
                    }
                }

                if (!boolAssemblyError)
                {
                    // Only top-level files are deleted, so Directory.Delete throws if subfolders
                    // remain, and the outer catch then shows the message box.
                    string path = Path.Combine(Application.StartupPath, Cmile.Decode(3319291744u));
                    if (Directory.Exists(path))
                    {
                        foreach (FileInfo fileInfo in new DirectoryInfo(path).GetFiles())
                        {
                            File.Delete(fileInfo.FullName);
                        }
                        Directory.Delete(path);
                    }
                }
            }
            catch
            {
                MessageBox.Show(Cmile.Decode(413562804u), Cmile.Decode(1189420143u), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// The trailing separator on root stops prefix matches such as C:\AppOld\x.dll against
        /// C:\App. The comparison ignores case, and invalid paths return false.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            try
            {
                string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The byte table is turned into a file name, and that file's existence alone sets both
        /// filestr flags. file2 is set only if its text contains this executable's MD5 hex string
        /// under UTF-8 or the default encoding.
        /// </summary>
        public void method_13_0()
        {
            byte[] txttou = new byte[16];
            txttou[0] = 92;
            txttou[1] = 87;
            txttou[2] = 105;
            txttou[3] = 110;
            txttou[4] = 67;
            txttou[5] = 111;
            txttou[6] = 110;
            txttou[7] = 116;
            txttou[8] = 114;
            txttou[9] = 111;
            txttou[10] = 108;
            txttou[11] = 115;
            txttou[12] = 46;
            txttou[13] = 100;
            txttou[14] = 108;
            txttou[15] = 108;
            string txtName = Encoding.UTF8.GetString(txttou);

            string str3 = Application.StartupPath + txtName;
            if (!File.Exists(str3))
            {
                return;
            }
            AutoBatchImportDocument.filestr = true;
            SeldeNor.Control.MyDesktop.CO_OftenLookListView.filestr = true;

            try
            {
                string str2 = string.Empty;
                StreamReader sr = new StreamReader(str3, Encoding.UTF8);
                str2 = sr.ReadToEnd();
                // A match at index 0 is not counted. If FromFile fails and returns "", IndexOf
                // gives 0, so a hashing failure never sets file2.
                bool found = str2.IndexOf(FromFile(Application.ExecutablePath)) > 0;
                if (found)
                {
                    AutoBatchImportDocument.file2 = true;
                }
                else
                {
                    //判断完UTF8再判断默认编码
                    sr.Close();
                    // The file is read again with the default code page, because non-UTF-8 text
                    // may not decode correctly on the first read.
                    sr = new StreamReader(str3, Encoding.Default);
                    str2 = sr.ReadToEnd();
                    if (str2.IndexOf(FromFile(Application.ExecutablePath)) > 0)
                    {
                        AutoBatchImportDocument.file2 = true;
                    }
                }
                sr.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hashes the whole file with MD5 and appends each of the 16 bytes using the decoded format
        /// string. On any error it logs the message and returns an empty string.
        /// </summary>
        public string FromFile(string fileName)
        {
            try
            {
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fs);
                fs.Close();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString(Cmile.Decode(3530305700u)));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Log.AddErrorLog(Cmile.Decode(33169042u), Cmile.Decode(263972188u), Cmile.Decode(2284086355u), ex.Message);
                return "";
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

        private void FRM_InitView_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a borderless 640x480 form of fixed size, centred and topmost, with three white
        /// labels on a transparent background over the logo image.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FRM_InitView));
            lblInitInfo = new Label();
            lblVersion = new Label();
            lblCopyright = new Label();
            this.SuspendLayout();
            // 
            // lblInitInfo
            // 
            lblInitInfo.AutoSize = true;
            lblInitInfo.BackColor = Color.Transparent;
            lblInitInfo.ForeColor = Color.White;
            lblInitInfo.Location = new Point(23, 414);
            lblInitInfo.Name = Cmile.Decode(1033709904u);
            lblInitInfo.Size = new Size(83, 12);
            lblInitInfo.TabIndex = 0;
            lblInitInfo.Text = Cmile.Decode(3824032228u);
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.BackColor = Color.Transparent;
            lblVersion.ForeColor = Color.White;
            lblVersion.Location = new Point(23, 459);
            lblVersion.Name = Cmile.Decode(3915788487u);
            lblVersion.Size = new Size(47, 12);
            lblVersion.TabIndex = 1;
            lblVersion.Text = Cmile.Decode(3147041736u);
            // 
            // lblCopyright
            // 
            lblCopyright.AutoSize = true;
            lblCopyright.BackColor = Color.Transparent;
            lblCopyright.ForeColor = Color.White;
            lblCopyright.Location = new Point(23, 437);
            lblCopyright.Name = Cmile.Decode(1079658391u);
            lblCopyright.Size = new Size(59, 12);
            lblCopyright.TabIndex = 2;
            lblCopyright.Text = Cmile.Decode(104762512u);
            // 
            // FRM_InitView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.logo;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(lblCopyright);
            this.Controls.Add(lblVersion);
            this.Controls.Add(lblInitInfo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject(Cmile.Decode(4062039230u));
            this.MaximumSize = new Size(640, 480);
            this.MinimumSize = new Size(640, 480);
            this.Name = Cmile.Decode(1666434172u);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Cmile.Decode(818364655u);
            this.TopMost = true;
            this.Shown += new EventHandler(FRM_InitView_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            }
        }
    }
}
