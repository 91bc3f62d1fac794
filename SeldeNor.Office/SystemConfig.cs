/*
 * Keeps seven application settings in static fields and loads them lazily from an XML file whose
 * root element is Configuration. Every property getter and setter first calls InitSettings while
 * bInitSettings is false, so the file is read on the first access. Save writes the current field
 * values back into that same file. ReLoadSettings forces a fresh read. Settings missing from the
 * file keep their defaults, and any read failure leaves the class unloaded, so the next property
 * access tries again.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using SeldeNor.OperateProxy;
using SeldeNor.Control;

namespace SeldeNor.Office
{
    /// <summary>
    /// 系统配置类, 通过程序目录下面的Configs/SystemConfig.xml文件进行系统配置控制
    /// </summary>
    public class SystemConfig
    {
        #region 变量定义
        /// <summary>
        /// 是否初始化过
        /// </summary>
        private static bool bInitSettings = false;
        /// <summary>
        /// 配置文件所在的位置
        /// </summary>
        public static string ConfigPath = GeneralFunction.ApplicationPath + "Configs/SystemConfig.xml";
        /// <summary>
        /// 产品的名称, 在文档线上登记的时候取得该值，
        /// </summary>
        private static string mApplicationName = "DocOnlineManager";
        /// <summary>
        /// 是否显示公司的信息，如公司名称，联系电话等
        /// </summary>
        private static bool mShowCompanyInfo = false;
        /// <summary>
        /// 是否显示自动提示
        /// </summary>
        private static bool mShowDocAutoPrompt = true;
        /// <summary>
        /// 是否显示产品帮助
        /// </summary>
        private static bool mShowHelp = false;
        /// <summary>
        /// 是否显示本产品的提示窗口，这个可以作为客户自己的文档管理系统，不具有商业目的
        /// </summary>
        private static bool mShowWorn = true;
        /// <summary>
        /// 是否显示登录窗口
        /// </summary>
        private static bool mShowLoginForm = false;
        /// <summary>
        /// 程序启动时，是否自动运行索引服务器
        /// </summary>
        private static bool autoRunIndexsServer = false;
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化配置信息
        /// </summary>
        private static void InitSettings()
        {
            // The flag must be set before any reads. The ApplicationName setter used below checks
            // it, and without it that setter would call InitSettings again and recurse without
            // end.
            bInitSettings = true;
            try
            {
                // 读取配置信息
                XmlDocument doc = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities while it
                // loads.
                doc.XmlResolver = null;
                doc.Load(ConfigPath);
                XmlNode xmlNode;
                bool hasNode;
                
                // 改系统的名称
                xmlNode = doc.SelectSingleNode("/Configuration/ApplicationName");
                hasNode = (xmlNode != null);
                // This goes through the property rather than the field, which is safe only because
                // the flag was set above.
                if (hasNode) ApplicationName = xmlNode.InnerText;

                // 是否显示公司的信息，如公司名称，联系电话, 地址等
                xmlNode = doc.SelectSingleNode("/Configuration/ShowCompanyInfo");
                hasNode = (xmlNode != null);
                // Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
                // spaces. Text such as "1" or "yes" throws and jumps to the catch block.
                if (hasNode) mShowCompanyInfo = Convert.ToBoolean(xmlNode.InnerText);
                // 是否启用自动提示
                xmlNode = doc.SelectSingleNode("/Configuration/ShowDocAutoPrompt");
                hasNode = (xmlNode != null);
                if (hasNode) mShowDocAutoPrompt = Convert.ToBoolean(xmlNode.InnerText);
                // 是否开启帮助
                xmlNode = doc.SelectSingleNode("/Configuration/ShowHelp");
                hasNode = (xmlNode != null);
                if (hasNode) mShowHelp = Convert.ToBoolean(xmlNode.InnerText);

                // 是否显示本产品的提示, 这个可以关闭提示，控制自己内部，但是不具有商业目的
                xmlNode = doc.SelectSingleNode("/Configuration/ShowWorn");
                hasNode = (xmlNode != null);
                if (hasNode) mShowWorn = Convert.ToBoolean(xmlNode.InnerText);

                // 是否显示登录窗口
                xmlNode = doc.SelectSingleNode("/Configuration/ShowLoginForm");
                hasNode = (xmlNode != null);
                if (hasNode) mShowLoginForm = Convert.ToBoolean(xmlNode.InnerText);

                // 是否自动运行索引服务器
                xmlNode = doc.SelectSingleNode("/Configuration/AutoRunIndexsServer");
                hasNode = (xmlNode != null);
                if (hasNode) autoRunIndexsServer = Convert.ToBoolean(xmlNode.InnerText);
            }
            catch
            {
                // Resetting the flag makes the next property access retry the load. Fields
                // assigned before the exception keep their new values. For example, if ShowHelp
                // holds "yes", ApplicationName, ShowCompanyInfo and ShowDocAutoPrompt are already
                // updated, while ShowHelp and the later settings keep their previous values.
                bInitSettings = false;
            }
        }
        #endregion
         
        /// <summary>
        /// 重新装载配置, 当配置文件在代码中修改的时候需要调用一下
        /// </summary>
        public static void ReLoadSettings()
        {
            // This runs even when the file was already loaded. A setting whose node is absent
            // keeps its current in-memory value instead of returning to its default.
            InitSettings();
        }

        /// <summary>
        /// 保存配置到文件
        /// </summary>
        public static bool Save() 
        {
            // The method returns false on any failure, including a missing or malformed file or a
            // failed write. No exception reaches the caller.
            bool bo = false;
            try
            {
                // 读取配置信息
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The file is read again so that elements this class does not manage are kept when
                // it is saved. The method reads the fields directly and does not trigger the lazy
                // load. If no property has been touched yet, it writes the defaults over the file.
                doc.Load(ConfigPath);

                // 改系统的名称
                XmlNode xmlNode = doc.SelectSingleNode("/Configuration/ApplicationName");
                // ApplicationName, ShowCompanyInfo, ShowDocAutoPrompt, ShowHelp and ShowLoginForm
                // are updated only when their element already exists. If it is missing, that value
                // is not saved.
                if (xmlNode != null) xmlNode.InnerText = mApplicationName;

                // 是否显示公司的信息，如公司名称，联系电话, 地址等
                xmlNode = doc.SelectSingleNode("/Configuration/ShowCompanyInfo");
                // bool.ToString produces "True" or "False", which Convert.ToBoolean in
                // InitSettings reads back.
                if (xmlNode != null) xmlNode.InnerText = mShowCompanyInfo.ToString();
                // 是否启用自动提示
                xmlNode = doc.SelectSingleNode("/Configuration/ShowDocAutoPrompt");
                if (xmlNode != null) xmlNode.InnerText = mShowDocAutoPrompt.ToString();
                // 是否开启帮助
                xmlNode = doc.SelectSingleNode("/Configuration/ShowHelp");
                if (xmlNode != null) xmlNode.InnerText = mShowHelp.ToString();

                // 是否显示本产品的提示, 这个可以关闭提示，控制自己内部，但是不具有商业目的
                xmlNode = doc.SelectSingleNode("/Configuration/ShowWorn");
                if (xmlNode != null) xmlNode.InnerText = mShowWorn.ToString();
                else
                {
                    // A missing ShowWorn element is appended under the root with no namespace. If
                    // the document has no root element, this throws and the method returns false.
                    XmlElement root = doc.DocumentElement;
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, "ShowWorn", "");
                    node.InnerText = mShowWorn.ToString();
                    root.AppendChild(node);
                }

                // 是否显示登录窗口
                xmlNode = doc.SelectSingleNode("/Configuration/ShowLoginForm");
                if (xmlNode != null) xmlNode.InnerText = mShowLoginForm.ToString();

                // 是否自动运行索引服务器
                xmlNode = doc.SelectSingleNode("/Configuration/AutoRunIndexsServer");
                if (xmlNode != null) xmlNode.InnerText = autoRunIndexsServer.ToString();
                else
                {
                    // AutoRunIndexsServer is created in the same way, so after a successful save
                    // both of these elements are present in the file.
                    XmlElement root = doc.DocumentElement;
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, "AutoRunIndexsServer", "");
                    node.InnerText = autoRunIndexsServer.ToString();
                    root.AppendChild(node);
                }

                doc.Save(ConfigPath);
                bo = true;
            }
            catch
            {
            }
            return bo;
        }

        #region 属性
        /// <summary>
        /// 产品的名称, 在文档线上登记的时候取得该值，
        /// </summary>
        public static string ApplicationName
        {
            // Loading before returning means the caller sees the file value rather than the field
            // default on the first access.
            get { if (!bInitSettings) InitSettings(); return mApplicationName; }
            // The setter loads first so that a later first read cannot overwrite the value
            // assigned here. The change stays in memory until Save is called.
            set { if (!bInitSettings) InitSettings(); mApplicationName = value; }
        }
        /// <summary>
        /// 是否显示公司的信息，如公司名称，联系电话等
        /// </summary>
        public static bool ShowCompanyInfo
        {
            // ShowCompanyInfo uses the same lazy pattern. A failed load returns the default false
            // and retries on the next access.
            get { if (!bInitSettings) InitSettings(); return mShowCompanyInfo; }
            set { if (!bInitSettings) InitSettings(); mShowCompanyInfo = value; }
        }
        /// <summary>
        /// 是否显示自动提示
        /// </summary>
        public static bool ShowDocAutoPrompt
        {
            // A failed load makes ShowDocAutoPrompt return its default true, and each call until a
            // load succeeds attempts the file read again.
            get { if (!bInitSettings) InitSettings(); return mShowDocAutoPrompt; }
            set { if (!bInitSettings) InitSettings(); mShowDocAutoPrompt = value; }
        }
        /// <summary>
        /// 是否显示产品帮助
        /// </summary>
        public static bool ShowHelp
        {
            // ShowHelp defaults to false when its node is absent or the load fails.
            get { if (!bInitSettings) InitSettings(); return mShowHelp; }
            set { if (!bInitSettings) InitSettings(); mShowHelp = value; }
        }
        /// <summary>
        /// 是否显示本产品的提示窗口，这个可以作为客户自己的文档管理系统，不具有商业目的
        /// </summary>
        public static bool ShowWorn
        {
            // ShowWorn defaults to true until a successful load finds its element.
            get { if (!bInitSettings) InitSettings(); return mShowWorn; }
            set { if (!bInitSettings) InitSettings(); mShowWorn = value; }
        }
        /// <summary>
        /// 是否显示登录窗口
        /// </summary>
        public static bool ShowLoginForm
        {
            // ShowLoginForm defaults to false and reads the ShowLoginForm element.
            get { if (!bInitSettings) InitSettings(); return mShowLoginForm; }
            set { if (!bInitSettings) InitSettings(); mShowLoginForm = value; }
        }
        /// <summary>
        /// 程序启动时，是否自动运行索引服务器
        /// </summary>
        public static bool AutoRunIndexsServer
        {
            // AutoRunIndexsServer backs onto the lower-case field autoRunIndexsServer and defaults
            // to false.
            get { if (!bInitSettings) InitSettings(); return autoRunIndexsServer; }
            set { if (!bInitSettings) InitSettings(); autoRunIndexsServer = value; }
        }
        #endregion
    }
}
