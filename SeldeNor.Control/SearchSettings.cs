/*
 * Keeps two search-view names in static fields and stores them in an XML settings file in the
 * application's folder. The first access to either property loads the file lazily. While loading
 * fails, the getters return an empty string, and the setters change only the in-memory value. Save
 * rereads the file, writes the current field values into whichever matching elements exist, then
 * saves the document, so callers set values first and call Save afterwards.
 */
using System.Xml;

namespace SeldeNor.Control
{
    public class SearchSettings
    {
        /// <summary>
        /// True only after a load attempt that did not throw. It is set before loading and cleared
        /// in the catch, so a failed load is retried on the next property access.
        /// </summary>
        private static bool bInitSettings;
        private static string ConfigPath;
        private static string sDocGerenalIndexSearchView;
        private static string sFolderGerenalIndexSearchView; 

        /// <summary>
        /// These defaults stay in place until a load finds the matching elements, so a file that
        /// lacks an element leaves its default unchanged.
        /// </summary>
        static SearchSettings()
        {
            ConfigPath = GeneralFunction.ApplicationPath + "RunApplication_Settings.xml";
            bInitSettings = false;
            sDocGerenalIndexSearchView = "Công Việc";
            sFolderGerenalIndexSearchView = "";
        }

        /// <summary>
        /// Reads the file at ConfigPath. Any exception, such as a missing file or malformed XML, is
        /// swallowed and leaves the flag false.
        /// </summary>
        private static void InitSettings()
        {
            XmlNode Resource;
            bInitSettings = true;
            try
            {
                //Đoạn mã thực hiện đọc các thông tin cấu hình
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(ConfigPath);

                //Bắt đầu đọc phần cấu hình cho Resource
                bool valid;
                // The "//" path selects the first such element anywhere in the document, and only
                // its direct children are checked. If a child name repeats, the last child's text
                // wins.
                Resource = xDoc.SelectSingleNode("//ImageCaptureEvent");
                valid = (Resource != null);
                if (valid)
                {
                    foreach (XmlNode node in Resource.ChildNodes)
                    {
                        string s;
                        switch (s = node.Name)
                        {
                            case "FolderGerenalIndexSearchView":
                                {
                                    sFolderGerenalIndexSearchView = node.InnerText;
                                    break;
                                }
                        }
                    }
                }

                XmlNode ImageCapture;
                bool valid1;
                ImageCapture = xDoc.SelectSingleNode("//ImageFileNetSearch");
                valid1 = (ImageCapture != null);
                if (valid1)
                {
                    foreach (XmlNode node in ImageCapture.ChildNodes)
                    {
                        string s;
                        switch (s = node.Name)
                        {
                            case "DocGerenalIndexSearchView":
                                {
                                    sDocGerenalIndexSearchView = node.InnerText;
                                    break;
                                }
                        }
                    }
                }
            }
            catch
            {
                bInitSettings = false;
            }
        }

        /// <summary>
        /// Does not load settings first, so if no property was read or set beforehand, the
        /// constructor defaults are written over the file's values. Missing elements are not
        /// created, and any failure while loading or saving is silently ignored.
        /// </summary>
        public static void Save()
        {
            XmlDocument xDoc;
            XmlNode Resource;

            try
            {
                //Đoạn mã thực hiện đọc các thông tin cấu hình
                xDoc = new XmlDocument();
                xDoc.Load(ConfigPath);

                //Bắt đầu đọc phần cấu hình cho Resource
                bool valid;
                Resource = xDoc.SelectSingleNode("//ImageCaptureEvent");
                valid = (Resource != null);
                if (valid)
                {
                    foreach (XmlNode node in Resource.ChildNodes)
                    {
                        string s;
                        switch (s = node.Name)
                        {
                            case "FolderGerenalIndexSearchView":
                                {
                                    // Every direct child with this name receives the same value.
                                    node.InnerText = sFolderGerenalIndexSearchView;
                                    break;
                                }
                        }
                    }
                }

                XmlNode ImageCapture;
                bool valid1;
                ImageCapture = xDoc.SelectSingleNode("//ImageFileNetSearch");
                valid1 = (ImageCapture != null);
                if (valid1)
                {
                    foreach (XmlNode node in ImageCapture.ChildNodes)
                    {
                        string s;
                        switch (s = node.Name)
                        {
                            case "DocGerenalIndexSearchView":
                                {
                                    node.InnerText = sDocGerenalIndexSearchView;
                                    break;
                                }
                        }
                    }
                }

                xDoc.Save(ConfigPath);
            }
            catch
            {

            }
        }

        public static string DocGerenalIndexSearchView
        {
            get
            {
                if (!bInitSettings)
                    InitSettings();
                // After a failed load this returns an empty string, even when the field holds a
                // default or a value set earlier.
                if (bInitSettings == false) return "";
                return sDocGerenalIndexSearchView;
            }
            set
            {
                if (!bInitSettings)
                    InitSettings();
                // The value is stored even if loading failed. A later successful load on the next
                // access replaces it with the file's text when the element exists.
                sDocGerenalIndexSearchView = value;
            }
        }

        public static string FolderGerenalIndexSearchView
        {
            get
            {
                if (!bInitSettings)
                    InitSettings();
                if (bInitSettings == false) return "";
                return sFolderGerenalIndexSearchView;
            }
            set
            {
                if (!bInitSettings)
                    InitSettings();
                sFolderGerenalIndexSearchView = value;
            }
        }
    }
}
