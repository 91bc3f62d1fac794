/*
 * Keeps an in-memory list of auto-index templates, each a template ID with a list of fields,
 * backed by Config.xml in the application folder. The list is loaded lazily on the first get or
 * set of AutoIndexTemplates, and lookups and updates work on that cached list. Changes stay in
 * memory until Save merges them back into the file. All members are static, so the whole process
 * shares one list and one load flag.
 */
using SeldeNor.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace SeldeNor.Control
{
    public class AutoIndexSetting
    {
        /// <summary>
        /// True once a load has been attempted and has not failed; reset to false by a failed load
        /// so the next access tries again.
        /// </summary>
        private static bool bInitSettings;
        private static string ConfigPath;
        private static List<AutoIndexTemplate> mAutoIndexTemplates;

        static AutoIndexSetting()
        {
            // No separator is added here, so the path is used exactly as concatenated.
            ConfigPath = GeneralFunction.ApplicationPath + "Config.xml";
            bInitSettings = false;
            mAutoIndexTemplates = new List<AutoIndexTemplate>(0);
        }

        /// <summary>
        /// Linear scan by exact ID through the property, so the first call loads the file; with
        /// duplicate IDs the first match wins, and an unknown ID or an empty list gives null.
        /// </summary>
        public static AutoIndexTemplate GetAutoIndexTemplate(string indexTemplateId)
        {
            int num = AutoIndexTemplates.Count;
            if (num > 0)
            {
                for (int i = 0; i < num; i++)
                {
                    if (AutoIndexTemplates[i].IndexTemplateID == indexTemplateId)
                    {
                        var temp = AutoIndexTemplates[i];
                        return temp;
                    }
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Each child of the root becomes one template and each child of that becomes one field,
        /// whatever the element names; only the inner tags decide which property gets a value.
        /// </summary>
        private static void InitSettings()
        {
            // Set before parsing so that a successful load is not repeated; the catch clears it
            // again on any failure.
            bInitSettings = true;

            XmlDocument doc = new XmlDocument();
            // A null resolver stops the load from fetching external DTDs or entities.
            doc.XmlResolver = null;
            try
            {
                doc.Load(ConfigPath);

                XmlNode root = doc.DocumentElement;
                if (root != null)
                {
                    // The list is replaced here, so a failure later in the loop leaves a partly
                    // filled list until the next access reloads.
                    mAutoIndexTemplates = new List<AutoIndexTemplate>(root.ChildNodes.Count);

                    AutoIndexTemplate indexTemplate = null;
                    for (int i = 0; i < root.ChildNodes.Count; i++)
                    {
                        XmlNode node = root.ChildNodes[i];
                        indexTemplate = new AutoIndexTemplate();
                        // A template element without this attribute raises a
                        // NullReferenceException, which the catch turns into a retry on the next
                        // access.
                        indexTemplate.IndexTemplateID = node.Attributes["IndexTemplateID"].Value;

                        indexTemplate.AutoIndexFields = new List<AutoIndexField>(node.ChildNodes.Count);
                        for (int k = 0; k < node.ChildNodes.Count; k++)
                        {
                            XmlNode node2 = node.ChildNodes[k];


                            AutoIndexField aif = new AutoIndexField();

                            foreach (XmlNode fieldInfo in node2.ChildNodes)
                            {
                                string tag = fieldInfo.Name;

                                switch (tag)
                                {
                                    case "IndexFieldID":
                                        aif.IndexFieldID = fieldInfo.InnerText;
                                        break;
                                    // The saved element names differ from the property names:
                                    // EndNo holds SearchIndexKey, RelativeNo holds NextIndexKey.
                                    case "EndNo":
                                        aif.SearchIndexKey = fieldInfo.InnerText;
                                        break;
                                    case "RelativeNo":
                                        aif.NextIndexKey = fieldInfo.InnerText;
                                        break;
                                    case "NumOffset":
                                        // For example, <NumOffset>2</NumOffset> becomes
                                        // (enmCaptureEnd)2, and Save writes it back as "2";
                                        // non-numeric text throws and fails the whole load.
                                        aif.CaptureEnd = (enmCaptureEnd)System.Convert.ToInt16(fieldInfo.InnerText);
                                        break;
                                    case "BackOperate":
                                        aif.CaptureNextNumLine = System.Convert.ToInt16(fieldInfo.InnerText);
                                        break;
                                }
                            }

                            indexTemplate.AutoIndexFields.Add(aif);
                        }
                        mAutoIndexTemplates.Add(indexTemplate);
                    }
                    return;
                }
            }
            catch (Exception)
            {
                // A missing or unreadable file ends up here, leaving the previous list in place
                // and the flag cleared.
                bInitSettings = false;
            }
            finally
            {
                doc = null;
            }
        }

        /// <summary>
        /// Uses the backing field directly, so it does not trigger a load; if the list was never
        /// read, nothing new is written.
        /// </summary>
        public static void Save()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                bool mIsExists = System.IO.File.Exists(ConfigPath);

                //Load Document
                if (mIsExists)
                {
                    doc.Load(ConfigPath);
                }
                // Creates the root only when the file is missing or empty.
                if (doc.DocumentElement == null)
                {
                    doc.AppendChild(doc.CreateElement("AutoIndexSetting"));
                }
                XmlNode node;
                XmlAttribute id; 
                XmlElement keys;
                XmlElement key;
                int lIndex;
                int mCount;
                AutoIndexField field;

                for (int i = 0; i < mAutoIndexTemplates.Count; i++)
                {
                    // The ID is inserted inside single quotes, so an ID containing a single quote
                    // makes the XPath invalid and ends in the catch.
                    node = doc.DocumentElement.SelectSingleNode("AutoIndex[@IndexTemplateID='" + mAutoIndexTemplates[i].IndexTemplateID + "']");
                    if (node == null)
                    {
                        node = doc.CreateElement("AutoIndex");
                        doc.DocumentElement.AppendChild(node);
                    }
                    else
                    {
                        // RemoveAll also drops the attribute, which is why the ID attribute is
                        // appended again below; templates that exist only in the file are left
                        // untouched.
                        node.RemoveAll();
                    }

                    id = doc.CreateAttribute("IndexTemplateID");
                    id.Value = mAutoIndexTemplates[i].IndexTemplateID;

                    node.Attributes.Append(id);

                    lIndex = 0;
                    mCount = mAutoIndexTemplates[i].AutoIndexFields.Count;

                    while (lIndex < mCount)
                    {
                        field = mAutoIndexTemplates[i].AutoIndexFields[lIndex];


                        // Each field is written under a BeginNo element; the loader does not check
                        // this name, only its children.
                        keys = doc.CreateElement("BeginNo");
                        key = doc.CreateElement("IndexFieldID");
                        key.InnerText = field.IndexFieldID;
                        keys.AppendChild(key);
                        key = doc.CreateElement("RelativeNo");
                        key.InnerText = field.NextIndexKey;
                        keys.AppendChild(key);
                        key = doc.CreateElement("EndNo");
                        key.InnerText = field.SearchIndexKey;
                        keys.AppendChild(key);
                        key = doc.CreateElement("BackOperate");
                        key.InnerText = field.CaptureNextNumLine.ToString();
                        keys.AppendChild(key);
                        key = doc.CreateElement("NumOffset");
                        key.InnerText = ((int)field.CaptureEnd).ToString();
                        keys.AppendChild(key);
                        node.AppendChild(keys);

                        lIndex++;
                    }
                }
                doc.Save(ConfigPath);
                return;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of being rethrown, so callers cannot tell
                // whether the save succeeded.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the first template with the same ID or appends it, in memory only; a null
        /// argument throws.
        /// </summary>
        public static void SetAutoIndexTemplate(AutoIndexTemplate autoIndexTemplate)
        {

            int num = AutoIndexTemplates.Count;
            for (int i = 0; i < num; i++)
            {
                if (AutoIndexTemplates[i].IndexTemplateID == autoIndexTemplate.IndexTemplateID)
                {
                    AutoIndexTemplates[i] = autoIndexTemplate;
                    return;
                }
            }
            AutoIndexTemplates.Add(autoIndexTemplate);
        }

        public static List<AutoIndexTemplate> AutoIndexTemplates
        {
            get
            {
                if (!bInitSettings)
                {
                    InitSettings();
                }
                return mAutoIndexTemplates;
            }
            set
            {
                // Loading before the assignment keeps a later first access from running
                // InitSettings and overwriting the assigned list.
                if (!bInitSettings)
                {
                    InitSettings();
                }
                mAutoIndexTemplates = value;
            }
        }


    }
}
