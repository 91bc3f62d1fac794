/*
 * Keeps index-title template settings that are loaded lazily from an XML file under the
 * application path and written back by Save. On first use, each template property and
 * IndexFieldsCount calls InitSettings. InitSettings marks the settings as loaded before it parses
 * the file and clears that mark if loading throws, so the next access tries again. While no load
 * has succeeded, getters return defaults and setters drop the value. Save reopens the same file,
 * copies the cached values into matching elements and writes the file back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SeldeNor.OperateProxy;

namespace SeldeNor.Control {
    /// <summary>
    /// 该类用于定义案卷标题模板和文件标题模板
    /// </summary>
    public class IndexTemplateSettings {
        public static List<AutoIndexSetting> AutoIndexSettings = null;
        /// <summary>
        /// True once a load attempt finishes without an exception, including when the
        /// IndexTemplateConfig node is absent.
        /// </summary>
        private static bool bInitSettings = false;
        private static string ConfigPath = GeneralFunction.ApplicationPath + "/Config/IndexTemplateConfig.xml";
        //文件标题
        private static string mDefaultDocIndexTemplate = "";
        //案卷标题
        private static string mDefaultFolderIndexTemplate = "";
        //模板字段个数
        private static int mIndexFieldsCount = 10;
        //报表文件
        public static string ReportFile_Default = "/Report/DocList.rdlc";
        private static string mReportFile_ShouWen = "/Report/ShouWen.rdlc";
        public static string ReportType_ShouWen = "shouwen";
        private static string mReportFile_FaWen = "/Report/FaWen.rdlc";
        public static string ReportType_FaWen = "fawen";
        private static string mReportFile_GongWenChuLi = "/Report/GongWenChuLi.rdlc";
        public static string ReportType_GongWenChuLi = "gongwenchuli"; 

        #region 属性
        /// <summary>
        /// 文档标题栏模板
        /// </summary>
        public static string DefaultDocIndexTemplate {
            get {
                String sRetu = "";
                // The second check is needed because InitSettings can leave the flag false when
                // loading fails; the getter then returns "" instead of a partly loaded value.
                if (!bInitSettings) {
                    InitSettings();
                }
                if (bInitSettings) {
                    sRetu = mDefaultDocIndexTemplate;
                }
                return sRetu;
            }
            set {
                // If loading fails, the assigned value is dropped and nothing is stored.
                if (!bInitSettings) {
                    InitSettings();
                }
                if (bInitSettings) {
                    mDefaultDocIndexTemplate = value;
                }
            }
        }

        /// <summary>
        /// 文件夹（案卷）标题栏模板
        /// </summary>
        public static string DefaultFolderIndexTemplate {
            get {
                String sRetu = "";
                if (!bInitSettings) {
                    InitSettings();
                }
                if (bInitSettings) {
                    sRetu = mDefaultFolderIndexTemplate;
                }
                return sRetu;
            }
            set {
                if (!bInitSettings) {
                    InitSettings();
                }
                if (bInitSettings) {
                    mDefaultFolderIndexTemplate = value;
                }
            }
        }

        /// <summary>
        /// 标题栏字段个数
        /// </summary>
        public static int IndexFieldsCount {
            get {
                // Ten is returned whenever loading fails, even if the cached field has already
                // been overwritten by the config.
                int iRetu = 10;
                if (!bInitSettings) {
                    InitSettings();
                }
                if (bInitSettings) {
                    iRetu = mIndexFieldsCount;
                }
                return iRetu;
            }
            set {
                if (!bInitSettings) {
                    InitSettings();
                }
                if (bInitSettings) {
                    mIndexFieldsCount = value;
                }
            }
        }

        /// <summary>
        /// 收文报表文件
        /// </summary>
        public static string ReportFile_ShouWen {
            get {
                // Report file paths are fixed values; the config file never supplies them.
                string sRetu = mReportFile_ShouWen;
                return sRetu;
            }
        }

        /// <summary>
        /// 发文报表文件
        /// </summary>
        public static string ReportFile_FaWen {
            get {
                string sRetu = mReportFile_FaWen;
                return sRetu;
            }
        }

        /// <summary>
        /// 公文处理报表文件
        /// </summary>
        public static string ReportFile_GongWenChuLi {
            get {
                string sRetu = mReportFile_GongWenChuLi;
                return sRetu;
            }
        }
        #endregion

        private static void InitSettings() {
            // The flag is set before parsing, so the early return for a missing node still counts
            // as loaded and the fields keep their defaults.
            bInitSettings = true;
            try {

                XmlDocument xd = new XmlDocument();
                xd.Load(ConfigPath);
                XmlNode xn = xd.SelectSingleNode("/configuration/IndexTemplateConfig");
                if (xn == null) return;
                foreach (XmlNode cn in xn.ChildNodes) {
                    string cnName = cn.Name;
                    // Element names are matched exactly and case-sensitively; unknown children are
                    // ignored, and a repeated element overwrites earlier ones.
                    if (cnName == "DefaultDocIndexTemplate") mDefaultDocIndexTemplate = cn.InnerText;
                    if (cnName == "DefaultFolderIndexTemplate") mDefaultFolderIndexTemplate = cn.InnerText;
                    // Convert.ToInt16 throws on text that is not numeric or lies outside
                    // -32768..32767. For example, "abc" throws here, the catch clears the flag,
                    // and later getters return "" and 10 even if a template was already read.
                    if (cnName == "IndexFieldsCount") mIndexFieldsCount = Convert.ToInt16(cn.InnerText);
                }
            } catch {
                bInitSettings = false;
            }
        }

        public static void Save() {
            try {
                XmlDocument xd = new XmlDocument();
                xd.Load(ConfigPath);
                XmlNode xn = xd.SelectSingleNode("/configuration/IndexTemplateConfig");
                // When the node is missing, nothing is written.
                if (xn == null) return;
                // Only elements that already exist are updated; missing ones are never created.
                foreach (XmlNode cn in xn.ChildNodes) {
                    string cnName = cn.Name;
                    if (cnName == "DefaultDocIndexTemplate") cn.InnerText = mDefaultDocIndexTemplate;
                    if (cnName == "DefaultFolderIndexTemplate") cn.InnerText = mDefaultFolderIndexTemplate;
                    if (cnName == "IndexFieldsCount") cn.InnerText = mIndexFieldsCount.ToString();
                }
                // Any load or save error is swallowed, so the caller gets no sign that the write
                // failed.
                xd.Save(ConfigPath);
            }
            catch {
            }
        }
    }
}
