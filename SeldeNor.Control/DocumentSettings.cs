/*
 * Keeps application-wide settings in static fields, loaded from and saved to Configuration.xml
 * under the application path. The first access to any public property, or to OpenDocExe, calls
 * InitSettings, which reads the sections under root into the fields and sets bInitSettings.
 * Setters change memory only; Save reopens the file, writes the fields into nodes that already
 * exist and saves it. ReLoadSettings reads the file again over the in-memory values. If loading
 * throws, the flag is cleared, so the next access tries again.
 */
using System;
using System.Xml;
using SeldeNor.Utility.Common;
using System.Collections;


namespace SeldeNor.Control
{
    /// <summary>
    /// 文档设置
    /// </summary>
    public class DocumentSettings
    {
        /// <summary>
        /// Set to true when loading starts and reset to false if loading throws. While it is false,
        /// every getter and setter tries the load again.
        /// </summary>
        static bool bInitSettings = false;
        /// <summary>
        /// The file name is appended directly to ApplicationPath, with no separator added.
        /// </summary>
        static string ConfigPath = Utility.Common.GeneralFunction.ApplicationPath + @"Configuration.xml";

        private static AddDocWizardOption mAddedDocWizard = new AddDocWizardOption();
        private static VersionOption mVersionOption = new VersionOption();
        /// <summary>
        /// No XML node is read into or saved from this value, so it stays 3 unless a caller sets
        /// it.
        /// </summary>
        private static int mAutoPromptCount = 3;
        /// <summary>
        /// Empty means "not configured". The DocListViewColumns getter then puts in its default
        /// layout.
        /// </summary>
        private static string mListViewColumns = "";
        /// <summary>
        /// 缩略图大小
        /// </summary>
        private static int mImageThumbSize = 120;
        /// <summary>
        /// 文件打开方式
        /// </summary>
        private static Hashtable mFileExtension;
        private static ScanOption mScan = new ScanOption();


        /// <summary>
        /// Steps run in order with no rollback. If a later step throws, the fields set by earlier
        /// steps keep their new values, even though the flag is reset.
        /// </summary>
        private static void InitSettings()
        {
            bInitSettings = true;
            try
            {
                XmlDocument doc = new XmlDocument();
                // A null resolver stops the document from fetching external DTDs or entities while
                // it loads.
                doc.XmlResolver = null;
                doc.Load(ConfigPath);

                XmlNode node = doc.SelectSingleNode("root/AddDocWizard");
                if (node != null)
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        string TagName = item.Name;
                        // Convert.ToBoolean accepts only "true" or "false" in any case. Any other
                        // text throws and aborts the whole load.
                        if (TagName == "OfficeViewControl") mAddedDocWizard.OfficeViewControl = Convert.ToBoolean(item.InnerText);
                        if (TagName == "MustIndex") mAddedDocWizard.MustIndex = Convert.ToBoolean(item.InnerText);
                        if (TagName == "DeleteSourceFile") mAddedDocWizard.DeleteSourceFile = Convert.ToBoolean(item.InnerText);
                    }
                }

                node = doc.SelectSingleNode("root/FileOpenExes");
                // A new table is made on every load, so ReLoadSettings drops entries that were
                // added in memory and never saved.
                mFileExtension = new Hashtable(50);
                if (node != null)
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        // Hashtable.Add throws on a duplicate key. Tags such as <PDF> and <pdf>
                        // both become "pdf", so the load fails.
                        mFileExtension.Add(item.Name.ToLower(), item.InnerText);
                    }
                }

                node = doc.SelectSingleNode("root/VersionOption");
                if (node != null)
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        string TagName = item.Name;
                        if (TagName == "CheckOutSavePath")
                        {
                            mVersionOption.CheckOutSavePath = item.InnerText;
                            // The flag is taken from the element's first attribute, whatever its
                            // name. If the element has no attribute, this read throws and the load
                            // fails.
                            mVersionOption.UsedCheckOutSaveOptiond = Convert.ToBoolean(item.Attributes[0].Value);
                        };
                    }
                }

                node = doc.SelectSingleNode("root/scan");
                if (node != null)
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        string TagName = item.Name;
                        // Tags that match none of the three names are ignored.
                        if (TagName == "IsShowScanResult") mScan.IsShowScanResult = Convert.ToBoolean(item.InnerText);
                        else if (TagName == "IsAppenAllPage") mScan.IsAppenAllPage = Convert.ToBoolean(item.InnerText);
                        else if (TagName == "IsInsertAllPage") mScan.IsInsertAllPage = Convert.ToBoolean(item.InnerText);
                    }
                }

                node = doc.SelectSingleNode("root/ImageThumbSize");
                // Convert.ToInt16 accepts only -32768 to 32767. A larger number throws
                // OverflowException and aborts the load.
                if (node != null) mImageThumbSize = Convert.ToInt16(node.InnerText);

                node = doc.SelectSingleNode("root/DocListViewColumns");
                if (node != null) mListViewColumns = node.InnerText;
            }
            catch
            {
                // Clearing the flag makes the next settings access read the file again.
                bInitSettings = false;
                return;
            }
        }



        /// <summary>
        /// Looks up the program set for an extension without regard to case; "PDF" and "pdf" find
        /// the same entry. With no entry, Unix gets "xdg-open" and other platforms get an empty
        /// string.
        /// </summary>
        public static string OpenDocExe(string extension)
        {
            if (!bInitSettings) InitSettings();
            string exe = "";
            if (bInitSettings && mFileExtension != null && mFileExtension.ContainsKey(extension.ToLower())) exe = mFileExtension[extension.ToLower()].ToString();
            //未设置打开程序时交给系统：Windows 由外壳按文件类型打开（空），Linux 上 Mono 的外壳打开不转给系统，交给 xdg-open
            return exe == "" && Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : exe;
        }

        /// <summary>
        /// Unlike the lazy path, this loads even when settings are already loaded. Fields whose
        /// nodes are missing from the file keep their current values.
        /// </summary>
        public static void ReLoadSettings()
        {
            InitSettings();

        }

        /// <summary>
        /// If loading failed, the getter returns a new default object, so changes made to it are
        /// lost. Version and Scan return the shared objects even after a failed load.
        /// </summary>
        public static AddDocWizardOption AddedDocWizard
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                if (bInitSettings) return mAddedDocWizard;
                else return new AddDocWizardOption();
            }
        }

        public static string DocListViewColumns
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                // Each entry is "field;caption", and entries are joined by '|'. The default is
                // stored in the field, so a later Save writes it to the file.
                if (mListViewColumns == "") mListViewColumns = "mNo;是否应建立目录|mClassCode;档案分类|mInfoDate;时间|mListNo;目录文号|mDocNo;文号|mTitle;标题";

                return mListViewColumns;
            }
            // The load runs before the assignment. Otherwise a later lazy load would overwrite the
            // value that was just set.
            set
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }

                mListViewColumns = value;
            }
        }

        /// <summary>
        /// 缩略图大小
        /// </summary>
        public static int ImageThumbSize
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                return mImageThumbSize;
            }
            // As with the other setters, loading first keeps the new value from being replaced by
            // the file's value on a later first access.
            set
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                mImageThumbSize = value;
            }
        }

        public static VersionOption Version
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                return mVersionOption;
            }
        }

        /// <summary>
        /// 文件打开方式
        /// </summary>
        public static Hashtable FileOpenExes
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                // Returns the live table, so entries that callers add or remove are what Save
                // writes.
                if (bInitSettings) return mFileExtension;
                else return new Hashtable();
            }
        }

        public static ScanOption Scan
        {
            get
            {
                if (!bInitSettings) InitSettings();

                return mScan;
            }
        }
        /// <summary>
        /// 保存设置
        /// </summary>
        public static bool Save()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(ConfigPath);

                XmlNode node = doc.SelectSingleNode("root/DocListViewColumns");
                // The value is written even when it is empty, because the getter's default is
                // applied only when the getter is read.
                if (node != null) node.InnerText = mListViewColumns;
                node = doc.SelectSingleNode("root/ImageThumbSize");
                if (node != null) node.InnerText = mImageThumbSize.ToString();

                #region Xml 编辑过程
                node = doc.SelectSingleNode("root/AddDocWizard");
                if (node != null)
                {
                    // OfficeViewControl is read on load but is not written back here.
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        string TagName = item.Name;
                        if (TagName == "MustIndex") item.InnerText = mAddedDocWizard.MustIndex.ToString();
                        else if (TagName == "DeleteSourceFile") item.InnerText = mAddedDocWizard.DeleteSourceFile.ToString();
                    }
                }
                #endregion

                #region Xml 编辑过程
                node = doc.SelectSingleNode("root/FileOpenExes");
                if (node != null)
                {
                    // RemoveAll clears both the child elements and the attributes of FileOpenExes.
                    // The children are then rebuilt from the table, one element per key.
                    node.RemoveAll();
                    foreach (DictionaryEntry item in mFileExtension)
                    {
                        XmlNode valueNode = doc.CreateNode(XmlNodeType.Element, item.Key.ToString().ToLower(), "");
                        valueNode.InnerText = item.Value.ToString();
                        node.AppendChild(valueNode);
                    }
                }
                #endregion
                #region Xml 编辑过程
                node = doc.SelectSingleNode("root/VersionOption");
                if (node != null)
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        string TagName = item.Name;
                        if (TagName == "CheckOutSavePath")
                        {
                            // Writes to the first attribute, matching how the load read it. If the
                            // element has no attribute, this throws and Save returns false.
                            item.Attributes[0].Value = mVersionOption.UsedCheckOutSaveOptiond.ToString();
                            item.InnerText = mVersionOption.CheckOutSavePath;
                        }
                    }
                }
                #endregion

                #region Xml 编辑过程
                node = doc.SelectSingleNode("root/scan");
                if (node != null)
                {
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        string TagName = item.Name;
                        if (TagName == "IsShowScanResult") item.InnerText = mScan.IsShowScanResult.ToString();
                        else if (TagName == "IsAppenAllPage") item.InnerText = mScan.IsAppenAllPage.ToString();
                        else if (TagName == "IsInsertAllPage") item.InnerText = mScan.IsInsertAllPage.ToString();
                    }
                }
                #endregion

                // The file is written only after every edit succeeds, so a failure leaves the file
                // on disk unchanged.
                doc.Save(ConfigPath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// When no AddDocWizard node is found, the defaults are OfficeViewControl on and the other
        /// two options off.
        /// </summary>
        public class AddDocWizardOption
        {
            public bool OfficeViewControl = true;
            public bool MustIndex;
            public bool DeleteSourceFile;
        }
        public class VersionOption
        {
            public string CheckOutSavePath = "";
            public bool UsedCheckOutSaveOptiond = false;
        }

        /// <summary>
        /// 默认自动提示个数
        /// </summary>
        public static int AutoPromptCount
        {
            get
            {
                if (!bInitSettings)
                    InitSettings();
                return mAutoPromptCount;
            }
            set
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }

                mAutoPromptCount = value;
            }
        }

        /// <summary>
        /// When no scan node is found, showing the scan result is on and both PDF options are off.
        /// </summary>
        public class ScanOption
        {
            public bool IsShowScanResult = true;
            public bool IsAppenAllPage = false;         //打包pdf是否默认合并所有pdf
            public bool IsInsertAllPage = false;        //是否在一个pdf里插入其他pdf

        }

    }
}
