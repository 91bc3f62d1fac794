/*
 * Supplies server and database connection settings, read lazily from an XML file named config.ini
 * in the application's base directory. The static constructor sets default values, and the first
 * read of any property calls InitSettings, which replaces those defaults with the children of the
 * service_connection and datebase_connection elements. All six getters share the bInitSettings
 * flag, so the file is parsed once after a successful load. After a failed load, each later read
 * tries again, and any values already assigned are kept.
 */
using System;
using System.Xml;

namespace SeldeNor.OperateImp
{
    public class SynorixConfig
    {
        static SynorixConfig()
        {
            // Starts false so that the first property read triggers the load.
            bInitSettings = false;
            ConfigPath = System.AppDomain.CurrentDomain.BaseDirectory + @"config.ini";
            mServerIP = "";
            mServerUserID = "";
            mServerPassword = "";
            // These defaults stay in effect for any setting the file omits or cannot supply.
            mDataBaseUserID = @"sa";
            mDataBasePassword = "";
            mDataBaseInitialCatalog = @"synorix";
        }
        static bool bInitSettings;
        static string ConfigPath;
        private static void InitSettings()
        {
            // Set before parsing so that a successful load is not repeated; the catch block clears
            // it again on failure.
            bInitSettings = true;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched while it loads.
                doc.XmlResolver = null;
                doc.Load(ConfigPath);
                // The // XPath finds the first service_connection element anywhere in the
                // document. Children with other names are ignored, and if a name repeats, the last
                // one's text wins.
                XmlNode node = doc.SelectSingleNode("//service_connection");
                if (node != null)
                {
                    foreach (XmlNode node1 in node.ChildNodes)
                    {
                        string nodeName;
                        bool isIP;
                        bool isUserID;
                        bool isPassword;
                        bool hasName;
                        nodeName = node1.Name;
                        hasName = (nodeName != null);
                        if (hasName)
                        {
                            isIP = (nodeName == "ip");
                            isUserID = (nodeName == "userID");
                            isPassword = (nodeName == "password");
                            if (isIP)
                            {
                                mServerIP = node1.InnerText;
                            }
                            else if (isUserID)
                            {
                                mServerUserID = node1.InnerText;
                            }
                            else if (isPassword)
                            {
                                mServerPassword = node1.InnerText;
                            }
                        }
                    }
                }
                bool flag;

                // If this element is missing, the database defaults, for example sa and synorix,
                // remain unchanged.
                node = doc.SelectSingleNode("//datebase_connection");
                flag = (node != null);
                if (flag)
                {
                    foreach (XmlNode node1 in node.ChildNodes)
                    {
                        string nodeName;
                        bool hasName;
                        bool isPassword;
                        bool isUserID;
                        bool isCatalog;
                        nodeName = node1.Name;
                        hasName = (nodeName != null);
                        if (hasName)
                        {
                            // The text of a child named sqlserver is stored as the database
                            // password.
                            isPassword = (nodeName == "sqlserver");
                            isUserID = (nodeName == "userID");
                            isCatalog = (nodeName == "database");
                            if (isPassword)
                            {
                                mDataBasePassword = node1.InnerText;
                            }
                            else if (isUserID)
                            {
                                mDataBaseUserID = node1.InnerText;
                            }
                            else if (isCatalog)
                            {
                                mDataBaseInitialCatalog = node1.InnerText;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any load or parse error, such as a missing file, resets the flag so the next
                // property read retries. Fields assigned before the error keep their new values.
                bInitSettings = false;
            }
        }
        private static string mServerIP;
        private static string mServerUserID;
        private static string mServerPassword;

        public static string ServerUser
        {
            get
            {
                // Every getter below repeats this check, so after a failed load each read parses
                // the file again.
                if (!bInitSettings)
                {
                    InitSettings();
                }

                return mServerUserID;
            }
        }
        public static string ServerPassword
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                return mServerPassword;
            }
        }

        public static string ServerIP
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                return mServerIP;
            }
        }

        
        private static string mDataBaseUserID;
        private static string mDataBasePassword;
        private static string mDataBaseInitialCatalog;
        
        public static string DataBaseUserID
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }

                return mDataBaseUserID;
            }
        }

        public static string DataBasePassword
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                return mDataBasePassword;
            }
        }

        public static string DataBaseInitialCatalog
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                return mDataBaseInitialCatalog;
            }
        }
    }
}
