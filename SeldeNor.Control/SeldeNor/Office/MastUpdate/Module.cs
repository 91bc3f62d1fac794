/*
 * Brings files in the program folder up to date from a remote folder listed in a downloaded
 * manifest. The caller sets CommandLine, then InitClass takes the executable and manifest names
 * from it and the base address from SysConfig; DownLoadManifestFile saves the manifest under the
 * update subfolder, CheckUpdate compares each listed file with the local copy and fills
 * NeedUpdateFile, and ProcessUpdate downloads each entry over the local file. Before each
 * replacement the running executable is stopped, and onDownLoadFileStart reports each file name as
 * its turn comes. NeedUpdateFile is the only state carried from the check to the update, and
 * nothing here clears it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Net;
using System.Security.Permissions;
using System.Collections.Generic;
using SysConfigInfo;

namespace SeldeNor.Office.MastUpdate
{
    public class Module
    {
        /// <summary>
        /// Handlers receive the manifest-relative file name just before that file is downloaded.
        /// </summary>
        public delegate void DownLoadFileStart(string FileName);

        /// <summary>
        /// Key is the file name relative to the program folder; value is the manifest's
        /// last-modified time, which ProcessUpdate later stamps onto the replaced file.
        /// </summary>
        public Dictionary<string, DateTime> NeedUpdateFile = new Dictionary<string, DateTime>();

        //程序名称
        public string ExeFile;

        //远程服务器的更新地址
        public string RemoteUri;

        //清单文件
        public string ManifestFile;

        //父进程传过来的参数：父进程完整文件路径|父进程远程服务形式完整名称|远程服务的清单文
        public string CommandLine;

        /// <summary>
        /// Shared by the manifest download and every file download; UseDefaultCredentials is set
        /// again before each use.
        /// </summary>
        public WebClient myWebClient = new WebClient();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Module.DownLoadFileStart onDownLoadFileStartEvent;

        public event Module.DownLoadFileStart onDownLoadFileStart
        {
            // Lock-free add: it reads the current handler list, builds a combined list and swaps
            // it in only if the field still holds what was read, retrying when another thread
            // changed it in between.
            add
            {
                Module.DownLoadFileStart downLoadFileStart = this.onDownLoadFileStartEvent;
                Module.DownLoadFileStart downLoadFileStart2;
                do
                {
                    downLoadFileStart2 = downLoadFileStart;
                    downLoadFileStart = System.Threading.Interlocked.CompareExchange<Module.DownLoadFileStart>(ref this.onDownLoadFileStartEvent, (Module.DownLoadFileStart)System.Delegate.Combine(downLoadFileStart2, value), downLoadFileStart);
                }
                while (downLoadFileStart != downLoadFileStart2);
            }
            // Same retry loop as add, but with Delegate.Remove, so concurrent subscribe and
            // unsubscribe calls cannot drop each other's change.
            remove
            {
                Module.DownLoadFileStart downLoadFileStart = this.onDownLoadFileStartEvent;
                Module.DownLoadFileStart downLoadFileStart2;
                do
                {
                    downLoadFileStart2 = downLoadFileStart;
                    downLoadFileStart = System.Threading.Interlocked.CompareExchange<Module.DownLoadFileStart>(ref this.onDownLoadFileStartEvent, (Module.DownLoadFileStart)System.Delegate.Remove(downLoadFileStart2, value), downLoadFileStart);
                }
                while (downLoadFileStart != downLoadFileStart2);
            }
        }

        //初始化类
        public void InitClass()
        {
            //传过来的父进程的格式：父进程完整文件路径|父进程远程服务形式完整名称|远程服务的清单文
            try
            {
                // At least three '|' fields are expected; the second one is never read. With fewer
                // fields the index throws, the empty catch swallows it, and ManifestFile stays
                // null while ExeFile may already be set.
                string[] NewCommandLine = CommandLine.Split('|');
                ExeFile = NewCommandLine[0];
                //远程服务的地址取自升级清单 UpdateList.xml 的 Url（服务检查升级用的同一地址）
                RemoteUri = SysConfigInfo.SysConfig.RemoteUri;
                // Makes the base end in '/', so a base ending in "app" becomes "app/" and the file
                // names appended later form a valid path.
                if (!RemoteUri.EndsWith("/"))
                {
                    RemoteUri = RemoteUri + "/";
                }
                // Removes a fixed folder prefix so a full path under that folder reduces to its
                // relative name; any other path passes through unchanged.
                ManifestFile = NewCommandLine[2].Replace(@"C:\Users\Administrator\AppData\Local\Apps\Office\update\", "");
            }
            catch (Exception)
            {
            }
        }

        //下载manifest清单文件
        public void DownLoadManifestFile()
        {
            try
            {
                // Failures here are swallowed, so CheckUpdate then reads whatever manifest copy
                // already sits in the update folder, or returns 0 if there is none.
                this.myWebClient.UseDefaultCredentials = true;
                //Begin：下载清单文件
                //下载到 update 目录，CheckUpdate 从那里读取（不覆盖程序目录中本地的清单）
                System.IO.Directory.CreateDirectory(Application.StartupPath + "/update/");
                this.myWebClient.DownloadFile(this.RemoteUri + this.ManifestFile, Application.StartupPath + "/update/" + this.ManifestFile);
                //End：下载
            }
            catch (Exception)
            {

            }
        }

        //判断是否存在更新文件
        public int CheckUpdate()
        {
            XmlDocument NewXmlDocument = null;
            XmlNodeList NewXmlNodeList = null;
            string NodeName;
            string FileName;
            string FileVersion;
            string FileLastModify;
            bool LocalIsExist;
            DateTime dt;
            bool IsNeedUpdate;
            FileVersionInfo fi;
            //如果没有任何文件需要更新 则返回0
            //开始查找这个清单文件进行对比
            try
            {
                NewXmlNodeList = null;
                NewXmlDocument = new XmlDocument();
                NewXmlDocument.XmlResolver = null;
                // XmlResolver is null, so no external DTDs or entities are fetched while loading.
                NewXmlDocument.Load(Application.StartupPath + "/update/" + this.ManifestFile);
                NewXmlNodeList = NewXmlDocument.SelectNodes("//File");
                foreach (XmlNode MyXmlNode in NewXmlNodeList)
                {
                    // Each File element must have a name attribute and at least three child nodes
                    // in the order file name, version, last-modified time; a missing one throws
                    // and the method returns 0.
                    NodeName = MyXmlNode.Attributes.GetNamedItem("name").Value;
                    FileName = MyXmlNode.ChildNodes.Item(0).InnerText;
                    FileVersion = MyXmlNode.ChildNodes.Item(1).InnerText;
                    FileLastModify = MyXmlNode.ChildNodes.Item(2).InnerText;
                    // startinfo.xml is never added to the list, whatever its time or version.
                    if (FileName == "startinfo.xml") continue;
                    IsNeedUpdate = false;
                    string LocalFile = Application.StartupPath + "/" + FileName;
                    //服务器清单中的文件时间
                    dt = Convert.ToDateTime(FileLastModify);
                    LocalIsExist = System.IO.File.Exists(LocalFile);
                    if (LocalIsExist == false)
                    {
                        //服务器中存在该文件，而本地中没有该文件则直接同步到本地
                        IsNeedUpdate = true;
                    }
                    else
                    {
                        //服务器清单中的文件时间晚于本地文件的时间则需要更新
                        IsNeedUpdate = dt > System.IO.File.GetLastWriteTimeUtc(LocalFile);
                        if (!string.IsNullOrEmpty(FileVersion))
                        {
                            fi = FileVersionInfo.GetVersionInfo(LocalFile);
                            //服务器清单中的文件版本
                            System.Version RemoteVersion = new System.Version(FileVersion);
                            //本地文件的版本
                            System.Version LocalVersion = new System.Version((fi.FileMajorPart + "." + fi.FileMinorPart + "." + fi.FileBuildPart + "." + fi.FilePrivatePart));
                            //有版本号时以版本号为准：服务器版本大于本地版本则需要更新
                            IsNeedUpdate = RemoteVersion > LocalVersion;
                        }
                    }
                    if (IsNeedUpdate == true)
                    {
                        // Add throws on a repeated file name, including one left over from an
                        // earlier CheckUpdate call; the catch then returns 0 although the entries
                        // already added stay in the dictionary.
                        this.NeedUpdateFile.Add(FileName, dt);
                    }
                }
                if (this.NeedUpdateFile.Count > 0)
                {
                    return this.NeedUpdateFile.Count;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {

            }
            return 0;
        }

        /// <summary>
        /// Returns true when no process matches ExeFile. On the first process whose name plus
        /// ".exe" equals ExeFile, ignoring case, it kills it and returns at once, so later
        /// processes are not examined.
        /// </summary>
        public bool Kill_SynoRixClient_Process()
        {
            System.Diagnostics.Process proc = null;
            bool IsSuccess = true;
            try
            {
                string ExeFile1 = ExeFile;
                string ExeFile2 = @"Oracle.DataAccess.dll";
                Process[] vProcess = System.Diagnostics.Process.GetProcesses();
                for (int i = 0; i < vProcess.Length; i++)
                {
                    proc = vProcess[i];
                    // ProcessName has no extension, so "client" matches an ExeFile of
                    // "CLIENT.EXE".
                    if (proc.ProcessName.ToLower() + ".exe" == ExeFile1.ToLower())
                    {
                        try
                        {
                            foreach (System.Diagnostics.ProcessThread thisThead in proc.Threads)
                            {
                                thisThead.Dispose();
                            }
                            proc.Kill();
                            IsSuccess = true;
                        }
                        catch
                        {
                            IsSuccess = false;
                        }
                        return IsSuccess;
                    }
                    try
                    {
                        // Errors for this second name are swallowed per process so the scan
                        // continues.
                        if (proc.ProcessName.ToLower() + ".exe" == ExeFile2.ToLower())
                        {
                            foreach (System.Diagnostics.ProcessThread thisThead in proc.Threads)
                            {
                                thisThead.Dispose();
                            }
                            proc.Kill();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
                IsSuccess = false;
            }
            return IsSuccess;
        }

        //更新
        public void ProcessUpdate()
        {
            foreach (KeyValuePair<String, DateTime> NeedUpdateFile_Item in NeedUpdateFile)
            {
                // The handler is only invoked when at least one subscriber exists.
                bool DownLoadFileStartEvent = !object.Equals(null, this.onDownLoadFileStartEvent);
                if (DownLoadFileStartEvent == true)
                {
                    this.onDownLoadFileStartEvent(NeedUpdateFile_Item.Key);
                }
                // True for names that start with synorix.exe but are longer, such as
                // "synorix.exe.config"; those are skipped, while "synorix.exe" itself is
                // downloaded.
                bool IsExecuteExeFile = ((NeedUpdateFile_Item.Key.ToLower().StartsWith("synorix.exe") == true) && (NeedUpdateFile_Item.Key.ToLower().EndsWith("synorix.exe") == false));
                if (((NeedUpdateFile_Item.Key.ToLower() == "update.exe") || (NeedUpdateFile_Item.Key.ToLower().StartsWith("startinfo") == true)) || (IsExecuteExeFile == true))
                {
                    continue;
                }
                string LocalFile;
                if (NeedUpdateFile_Item.Key.ToLower() == "oracle.dataaccess.dll")
                {
                    LocalFile = Application.StartupPath + "/" + NeedUpdateFile_Item.Key;
                }
                else
                {
                    //下载的文件替换程序目录中的文件（CheckUpdate 比较的就是它）
                    LocalFile = Application.StartupPath + "/" + NeedUpdateFile_Item.Key;
                    if (!System.IO.Directory.Exists(Application.StartupPath + "/update/"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "/update/");
                    }
                }
                // Called once per file, so the executable is stopped again if it restarted between
                // downloads.
                this.Kill_SynoRixClient_Process();
                //下载
                string TempLocalFile = Application.StartupPath + "/update/" + System.DateTime.Now.TimeOfDay.TotalMilliseconds;
                string LocalFile_Back_Temp = "";
                this.myWebClient.UseDefaultCredentials = true;
                // This download is outside any try, so a network or write failure ends the loop
                // and reaches the caller, leaving later files unprocessed.
                this.myWebClient.DownloadFile(this.RemoteUri + NeedUpdateFile_Item.Key, TempLocalFile);
                try
                {
                    System.IO.File.Copy(TempLocalFile, LocalFile, true);
                }
                catch (Exception ex)
                {
                    System.IO.File.Copy(TempLocalFile, LocalFile, true);
                }
                // Setting the write time to the manifest time makes the next CheckUpdate
                // comparison dt > last write time false, since the two are equal.
                System.IO.File.SetLastWriteTimeUtc(LocalFile, NeedUpdateFile_Item.Value);
                //删除下载的临时文件并将文件的最后修改时间修改成和远程的时间一致（这样下次判断的时候才能确定该文件已经从远程下载到本地）
                try
                {
                    System.IO.File.Delete(TempLocalFile);
                }
                catch (Exception ex)
                {
                    System.IO.File.Delete(TempLocalFile);
                }
            }
        }

        //获取版本号返回匹配正则表达式版本格式
        private string GetVersion(string Version)
        {
            string[] str_array = default;
            string Version_ = "";
            try
            {
                str_array = Version.Split(new char[] { '.' });
                Version_ = string.Format("P{0}{1}{2}{3}", Convert.ToInt32(str_array[0]), Convert.ToInt32(str_array[1]), Convert.ToInt32(str_array[2]), Convert.ToInt32(str_array[3]));
            }
            catch
            {
                Version_ = "";
            }
            return Version_;
        }
        //对比两个版本号，如果第一个版本号大于第二个则返回true，否则返回false
        private bool GetVersion1(string Version1, string Version2)
        {
            bool IsOverRun;
            bool IsLess = false;
            System.Version vserion1;
            System.Version vserion2;
            bool GetVersion1Ret = false;
            try
            {
                vserion1 = new Version((Version1).ToString());
                vserion2 = new Version((Version2).ToString());
                IsOverRun = vserion1 > vserion2;
                if (IsOverRun)
                {
                    GetVersion1Ret = true;
                }
                else
                {
                    GetVersion1Ret = false;
                }
            }
            catch
            {
                IsLess = false;
            }
            IsLess = GetVersion1Ret;
            return IsLess;
        }

        //关闭正常运行的oracle access dll依赖的exe程序
        //因为该dll程序正在被耶个exe调用，因此需要先关闭该exe程序，否则会提示文件有人使用


        public void KillAppExe(string AppExe1)
        {
            Process[] x = default;
            int i = default;
            string AppExe = "";
            AppExe = AppExe1;
            if (AppExe1 == "")
            {
                AppExe = ExeFile.Replace(".exe", "");
            }
            else
            {
                AppExe = AppExe.Replace(".exe", "");
            }
            x = System.Diagnostics.Process.GetProcesses();
            i = 0;
            for (i = 0; i <= x.Length - 1; i++)
            {
                // Names are compared trimmed and ignoring case.
                bool EqualExeFile = x[i].ProcessName.ToLower().Trim() == AppExe.ToLower().Trim();
                if (EqualExeFile == true)
                {
                    try
                    {
                        x[i].Kill();
                    }
                    catch (Exception ex)
                    {

                    }
                    // Only the first matching process is stopped; any other instance with the same
                    // name keeps running.
                    break;
                }
            }
        }
    }
}
