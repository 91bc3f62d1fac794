/*
 * Keeps per-index-template auto-save settings in memory and persists them to an XML file in the
 * application folder. The first read or write of AutoSaveTemplates loads the file once.
 * GetAutoSaveTemplate and SetAutoSaveTemplate then look up or change that shared static list in
 * memory. Save merges the list back into the file. Changes made through SetAutoSaveTemplate exist
 * only in memory until Save is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Control;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;
using System.Xml;

namespace SeldeNor.Control
{
    /// <summary>
    /// Class for AutoSaveTemplate management
    /// </summary>
    public class AutoSaveSetting
    {
        /// <summary>
        /// True once a load has been attempted and has not failed, so the file is read at most once
        /// per successful load.
        /// </summary>
        static private bool bInitSettings;
        static private string ConfigPath;
        /// <summary>
        /// Starts empty, so callers that bypass the property (such as Save) see no entries until a
        /// load has happened.
        /// </summary>
        static private List<AutoSaveTemplate> mAutoSaveTemplates;

        static AutoSaveSetting()
        {
            ConfigPath = GeneralFunction.ApplicationPath + "AutoSaveSetting.xml";
            bInitSettings = false;
            mAutoSaveTemplates = new List<AutoSaveTemplate>(0);
        }

        /// <summary>
        /// Get the auto save template of a specify index template form setting file
        /// </summary>
        /// <param name="indexTemplateID">index template ID</param>
        /// <returns>AutoSaveTemplate for the indexed</returns>
        static public AutoSaveTemplate GetAutoSaveTemplate(string indexTemplateID)
        {
            int nCount = AutoSaveTemplates.Count;
            bool bFind = nCount > 0;
            AutoSaveTemplate autoSaveTemplate = null;
            for (int i = 0; bFind && i < nCount; i++)
            {
                // Plain ordinal string equality, so IDs differing only in case do not match.
                if (AutoSaveTemplates[i].IndexTemplateID == indexTemplateID)
                {
                    // The first match wins, and null is returned when no entry has this ID or the
                    // list is empty.
                    autoSaveTemplate = AutoSaveTemplates[i];
                    break;
                }
            }
            return autoSaveTemplate;
        }

        /// <summary>
        /// Initial the setting list of all index template. 
        /// It is the flag of AutoSaveTemplates property
        /// </summary>
        static private void InitSettings()
        {
            // The flag is set before loading, and it is reset in the catch block when any step
            // throws, so the next property access tries the whole load again.
            bInitSettings = true;
            XmlDocument xmldoc = new XmlDocument();
            try
            {     
                xmldoc.Load(ConfigPath);
                XmlNode root = xmldoc.DocumentElement;
                if (root != null)
                {
                    XmlNode node;
                    XmlNode ele;
                    AutoSaveTemplate autoSaveTemplate = null;
                    // The list is replaced, not appended to, so a retried load does not duplicate
                    // entries already read.
                    mAutoSaveTemplates = new List<AutoSaveTemplate>(root.ChildNodes.Count);
                    bool bHasChildNodes = root.ChildNodes.Count > 0;
                    for (int i = 0; bHasChildNodes && i < root.ChildNodes.Count; i++)
                    {
                        node = root.ChildNodes[i];
                        autoSaveTemplate = new AutoSaveTemplate();
                        // A child element without an IndexTemplateID attribute throws here, and
                        // the catch below treats the whole load as failed.
                        autoSaveTemplate.IndexTemplateID = node.Attributes["IndexTemplateID"].Value;
                        foreach (XmlNode item in node.ChildNodes)
                        {
                            ele = item;
                            string strTmp = ele.Name;
                            // Child elements with any other name are ignored, and fields with no
                            // matching element keep their empty-string defaults.
                            if (strTmp == "SpecifyFolderID")
                                autoSaveTemplate.SpecifyFolderID = ele.InnerText;
                            if (strTmp == "SpecifyIndexFieldID")
                                autoSaveTemplate.SpecifyIndexFieldID = ele.InnerText;
                            if (strTmp == "SpecifyIndexFieldParentID")
                                autoSaveTemplate.SpecifyIndexFieldParentID = ele.InnerText;
                       }
                        // Duplicate IDs in the file are all added, but GetAutoSaveTemplate returns
                        // only the first of them.
                        mAutoSaveTemplates.Add(autoSaveTemplate);
                    }
               }
            }
            catch
            {
                bInitSettings = false;
            }
            finally
            {
                xmldoc = null;
            }
        }

        /// <summary>
        /// Save all setting of index template to file
        /// </summary>
        static public void Save()
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                try
                {
                    // If the file is missing or unreadable, a new document with an AutoSaveSetting
                    // root replaces it, so any unreadable content is overwritten on save.
                    xmldoc.Load(ConfigPath);
                }
                catch
                {
                    xmldoc = new XmlDocument();
                    xmldoc.AppendChild(xmldoc.CreateElement("AutoSaveSetting"));
                }

                XmlNode node;
                XmlAttribute attr;
                XmlElement ele;
                bool bContinue;
                // This reads the field directly, not through the property. If nothing was loaded
                // or set, the list is empty and the file is rewritten with its existing entries
                // unchanged.
                bool bHasChildNodes = mAutoSaveTemplates.Count > 0;
                for (int i = 0; bHasChildNodes && i < mAutoSaveTemplates.Count; i++)
                {
                    // Entries in the file whose ID is not in the list are left untouched, so Save
                    // only adds or updates and never deletes. For example, with A in the list and
                    // A and B in the file, A is rewritten and B is kept.
                    node = xmldoc.SelectSingleNode("/AutoSaveSetting/IndexTemplate[@IndexTemplateID='" + mAutoSaveTemplates[i].IndexTemplateID + "']");
                    bContinue = node == null;
                    if (bContinue)
                    {
                        node = xmldoc.CreateElement("IndexTemplate");
                        attr = xmldoc.CreateAttribute("IndexTemplateID");
                        attr.Value = mAutoSaveTemplates[i].IndexTemplateID;
                        node.Attributes.Append(attr);

                        ele = xmldoc.CreateElement("SpecifyFolderID");
                        ele.InnerText = mAutoSaveTemplates[i].SpecifyFolderID;
                        node.AppendChild(ele);

                        ele = xmldoc.CreateElement("SpecifyIndexFieldID");
                        ele.InnerText = mAutoSaveTemplates[i].SpecifyIndexFieldID;
                        node.AppendChild(ele);
                        
                        ele = xmldoc.CreateElement("SpecifyIndexFieldParentID");
                        ele.InnerText = mAutoSaveTemplates[i].SpecifyIndexFieldParentID;
                        node.AppendChild(ele);

                        xmldoc.DocumentElement.AppendChild(node);
                    }
                    else
                    {
                        // RemoveAll also strips the node's attributes, which is why the
                        // IndexTemplateID attribute is added back before the children are rebuilt.
                        node.RemoveAll();

                        attr = xmldoc.CreateAttribute("IndexTemplateID");
                        attr.Value = mAutoSaveTemplates[i].IndexTemplateID;
                        node.Attributes.Append(attr);

                        ele = xmldoc.CreateElement("SpecifyFolderID");
                        ele.InnerText = mAutoSaveTemplates[i].SpecifyFolderID;
                        node.AppendChild(ele);

                        ele = xmldoc.CreateElement("SpecifyIndexFieldID");
                        ele.InnerText = mAutoSaveTemplates[i].SpecifyIndexFieldID;
                        node.AppendChild(ele);
                        
                        ele = xmldoc.CreateElement("SpecifyIndexFieldParentID");
                        ele.InnerText = mAutoSaveTemplates[i].SpecifyIndexFieldParentID;
                        node.AppendChild(ele);
                    }
                }
                // Any failure while loading, building or writing is swallowed, so callers get no
                // signal that the settings were not saved.
                xmldoc.Save(ConfigPath);
            }
            catch
            {
 
            }
        }

        /// <summary>
        /// Add or replace a specify index template setting
        /// </summary>
        /// <param name="autoSaveTemplate">the setting of index template</param>
        static public void SetAutoSaveTemplate(AutoSaveTemplate autoSaveTemplate)
        {
            int nCount = AutoSaveTemplates.Count;
            for (int i = 0; nCount > 0 && i < nCount; i++)
            {
                if (AutoSaveTemplates[i].IndexTemplateID == autoSaveTemplate.IndexTemplateID)
                {
                    // This replaces the stored object in place and keeps its position in the list,
                    // so callers that hold the old object no longer see it in the list.
                    AutoSaveTemplates[i] = autoSaveTemplate;  
                    return;
                }
            }
            AutoSaveTemplates.Add(autoSaveTemplate);
        }

        /// <summary>
        /// List of all index template setting
        /// </summary>
        static public List<AutoSaveTemplate> AutoSaveTemplates 
        {
            set 
            {
                if (!bInitSettings)
                    InitSettings();
                // The setter still triggers a load first, so the flag is set and a later get does
                // not reload the file over the assigned list.
                mAutoSaveTemplates = value;
            }
            get 
            {
                if (!bInitSettings)
                    InitSettings();
                return mAutoSaveTemplates;
            }
        }
    }
}
