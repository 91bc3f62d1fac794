/*
 * Keeps two control settings in static fields. The first property access loads them lazily from an
 * XML file under the application's setup folder, and Save writes the current values back into that
 * same file. The properties and Save share the static fields and the load flag, so a value set in
 * memory reaches disk only when Save is called.
 */
using System;
using SeldeNor.Utility;//调用配置文件辅助类。
using System.Xml;

namespace SeldeNor.Control
{
    /// <summary>
    /// 2016-3-24 控件自身使用的参数列表
    /// </summary>
    public class FolderSettings
    {
        /// <summary>
        /// 控件配置文件名称。
        /// </summary>
        private static String ConfigPath = GeneralFunction.ApplicationPath + @"setup/FolderSettings.config";

        /// <summary>
        /// Turned on at the start of each load attempt and off again if loading throws, so every
        /// later property access retries the load until it succeeds.
        /// </summary>
        private static Boolean bInitSettings = false;//文件是否有效。

        /// <summary>
        /// 是否删除附件文件及记录。
        /// </summary>
        private static Boolean mDeleteFolderAndFile = false;
        public static Boolean DeleteFolderAndFile
        {
            get
            {
                if (!bInitSettings) { InitSettings(); }

                // If loading failed, this returns false even when a caller has set true through
                // the setter.
                if (bInitSettings)
                {
                    return mDeleteFolderAndFile;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (!bInitSettings) { InitSettings(); }

                mDeleteFolderAndFile = value;
            }
        }

        /// <summary>
        /// 文件夹列表视图的列定义
        /// </summary>
        private static String mListViewColumns = "";
        public static String FolderListViewColumns
        {
            get
            {
                if (!bInitSettings) { InitSettings(); }

                // Falls back to a built-in five-column definition, IDs 0 to 4, when the file has
                // no FolderListViewColumns node or its text is empty. The fallback is then cached
                // in the field.
                if (mListViewColumns == "")
                {
                    mListViewColumns = "<Columns><Column ID=\"0\" Text=\"文件名\" Width=\"150\"/><Column ID=\"1\" Text=\"图像数\" Width=\"100\"/><Column ID=\"2\" Text=\"文件格式\" Width=\"100\"/><Column ID=\"3\" Text=\"创建时间\" Width=\"130\"/><Column ID=\"4\" Text=\"更改时间\" Width=\"130\"/></Columns>";
                }
                return mListViewColumns;
            }
            set
            {
                if (!bInitSettings) { InitSettings(); }

                mListViewColumns = value;
            }
        }

        /// <summary>
        /// 由配置文件初始化控件参数
        /// </summary>
        private static void InitSettings()
        {
            // Set before loading so a successful load leaves it on, and the catch below is the
            // only way it goes back off.
            bInitSettings = true;
            try
            {
                XmlDocument dom = new XmlDocument();
                // With a null resolver, no external DTDs or entities referenced by the file are
                // fetched while loading.
                dom.XmlResolver = null;

                dom.Load(ConfigPath); //装载xml数据     

                XmlNode root = dom.SelectSingleNode("/Setup");//读取根节点
                if (root != null)
                {
                    foreach (XmlNode childNode in root.ChildNodes)
                    {//子节点是当前节点的下一级节点。
                        //节点名称。
                        String name = childNode.Name;
                        //节点类型，根据没点类型做相应的格式化。
                        String typeName = "";
                        if ((name != null))
                        {
                            typeName = childNode.Name;
                        }

                        //所有的节点都可有以此种方式读取出来。
                        if (typeName == "DeleteFolderAndFile")
                        {
                            // Convert.ToBoolean accepts "True" or "false" in any case. Any other
                            // text throws, which lands in the catch, but values already read
                            // earlier in the loop stay assigned.
                            mDeleteFolderAndFile = Convert.ToBoolean(childNode.InnerText);
                        }
                    }
                }

                //取特定类型的节点
                root = dom.SelectSingleNode("/Setup/FolderListViewColumns");
                if (root != null)
                {
                    // Stored as raw text. An empty node leaves the field empty, so the getter's
                    // default applies.
                    mListViewColumns = root.InnerText;
                }
            }
            catch
            {
                bInitSettings = false;
            }
        }

        /// <summary>
        /// 保存配置到配置文件。
        /// </summary>
        /// <returns></returns>
        public static Boolean Save()
        {
            Boolean flag = false;
            try
            {
                XmlDocument dom = new XmlDocument();
                dom.XmlResolver = null;

                // The file is reloaded from disk and only nodes that already exist are
                // overwritten; absent nodes are never created. A missing or unreadable file throws
                // here and Save returns false.
                dom.Load(ConfigPath); //装载xml数据     

                XmlNode root = dom.SelectSingleNode("/Setup");//读取根节点
                if (root != null)
                {
                    foreach (XmlNode childNode in root.ChildNodes)
                    {//子节点是当前节点的下一级节点。
                        //节点名称。
                        String name = childNode.Name;
                        //节点类型，根据没点类型做相应的格式化。
                        String typeName = "";
                        if ((name != null))
                        {
                            typeName = childNode.Name;
                        }

                        //所有的节点都可有以此种方式保存出来。
                        if (typeName == "DeleteFolderAndFile")
                        {
                            // bool.ToString writes "True" or "False", which the loader's
                            // Convert.ToBoolean reads back.
                            childNode.InnerText = mDeleteFolderAndFile.ToString();
                        }
                    }
                }

                //取特定类型的节点
                root = dom.SelectSingleNode("/Setup/FolderListViewColumns");
                if (root != null)
                {
                    root.InnerText = mListViewColumns;
                }

                dom.Save(ConfigPath);//保存到文件。
                flag = true;
            }
            catch
            {
            }
            // Any exception during load, edit or save is swallowed, so false is the only sign of
            // failure.
            return flag;
        }
    }
}
