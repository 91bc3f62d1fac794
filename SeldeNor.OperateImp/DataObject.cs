/*
 * Turns query results into the document-management entity objects: one overload reads a DataRow
 * column by column, and the others parse an XML string and pass the matching node to the entity's
 * own XmlNode constructor. Each XML method follows the same sequence: it creates a fresh
 * XmlDocument with no resolver, loads the text, and selects nodes with "//" paths, most of them
 * under a CooRCode element. If the expected node is absent, the method returns null. Any failure
 * is rethrown as a plain Exception whose message ends with the name of the method that failed.
 */
using System;
using System.Data;
using System.Xml;

using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.ObjectStoreArea;
using SeldeNor.Entity.Template;

namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 数据对象工厂类
    /// </summary>
    public class DataObject
    {
        /// <summary>
        /// 根据SQLDataRow生成文档属性
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static DocumentProperty CreateDocProObject_noUser(DataRow dataRow)
        {
            // Stays null when dataRow is null, so callers get null rather than an exception for a
            // missing row.
            DocumentProperty docPro = null;
            try
            {
                if(dataRow!=null)
                {
                    // Every column is read by name and converted with ToString. A missing column
                    // throws, and the catch block then reports it with this method's location
                    // suffix.
                    docPro = new DocumentProperty(dataRow["ID"].ToString(),dataRow["FileName"].ToString());
                    docPro.Name = dataRow["Name"].ToString();
                    

                    docPro.Title = dataRow["Title"].ToString();
                    // The text is converted to a 16-bit integer and then cast to the enum. An
                    // empty value, such as a DBNull field, makes Convert.ToInt16 throw a
                    // FormatException, and a number with no matching member is still cast without
                    // a check.
                    docPro.DocumentState =(enmDocumentState)Convert.ToInt16(dataRow["DocumentState"].ToString());
                    

                    // DateTime.Parse uses the current culture, so the stored date text must match
                    // that culture's format. An empty value throws.
                    docPro.CreateDate = DateTime.Parse(dataRow["CreateDate"].ToString());
                    docPro.CreateUser = dataRow["CreateUser"].ToString();

                    docPro.DocumentType = dataRow["DocumentType"].ToString();
                    docPro.Size = dataRow["Size"].ToString();
                    docPro.Description = dataRow["Description"].ToString();
                }
            }
            catch(Exception err)
            {
                docPro = null;
                // The replacement exception keeps only the original message plus a location
                // suffix. Callers therefore see a general Exception, not the original exception
                // type.
                throw new Exception( err.Message+"位于：DataObject->CreateDocProObject");
            }
            return docPro;
        }

        /// <summary>
        /// 根据文档属性的XML描述生成文档属性
        /// </summary>
        /// <param name="string_XSD"></param>
        /// <returns></returns>
        public static DocumentProperty CreateDocProObject_noUser(string string_XSD)
        {
            DocumentProperty docPro = null;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading the text does not fetch external DTDs or entities that the
            // XML refers to.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(string_XSD);
                // The "//" prefix searches the whole document, and SelectSingleNode takes only the
                // first match. Any later Document elements are ignored.
                XmlNode xmlNode_docPro = xmlDoc.SelectSingleNode("//CooRCode/Document");
                if(xmlNode_docPro!=null)
                {
                    // All field mapping is left to the DocumentProperty(XmlNode) constructor.
                    // Unlike the DataRow overload, this method does not read individual fields
                    // itself.
                    docPro = new DocumentProperty(xmlNode_docPro);
                }
            }
            catch(Exception err)
            {
                throw new Exception( err.Message+"位于：DataObject->CreateDocProObject");
            }
            finally
            {
                xmlDoc = null;
            }
            return docPro;
        }

        /// <summary>
        /// 将XMLSQL文本生成文档历史版本记录的实体类链表
        /// </summary>
        /// <param name="string_XMLSQL"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<FileVersionProperty> CreateFileVersionObject(string string_XMLSQL)
        {
            System.Collections.Generic.List<FileVersionProperty> fileVersionProlist = null ;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(string_XMLSQL);
                XmlNodeList xmlNodeList_history = xmlDoc.SelectNodes("//CooRCode/FileVersion");
                if(xmlNodeList_history!=null)
                {
                    // This flag is true when no FileVersion node matched. In that case the loop is
                    // skipped, and callers get an empty list rather than null.
                    bool hasHistoryFileVersion = xmlNodeList_history.Count==0;
                    // The capacity is preset to the match count. For example, three FileVersion
                    // nodes give a list of capacity three that is filled in document order.
                    fileVersionProlist= new System.Collections.Generic.List<FileVersionProperty>(xmlNodeList_history.Count);

                    if(!hasHistoryFileVersion)
                    {
                        foreach(XmlNode node in xmlNodeList_history)
                        {
                            fileVersionProlist.Add(new FileVersionProperty(node));

                        }

                    }
                }
            }
            catch(Exception err)
            {
                throw new Exception( err.Message+"位于：DataObject->CreateFileVersionObject");
            }
            finally
            {
                xmlDoc = null;
            }
            return fileVersionProlist;
        }

        /// <summary>
        /// 将XMLSQL文本生成文件夹文档属性
        /// </summary>
        /// <param name="string_XMLSQL"></param>
        /// <returns></returns>
        public static FolderDocumentProperty CreateFolderDocProObject_noUser(string string_XMLSQL)
        {
            FolderDocumentProperty folderDocPro = null;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(string_XMLSQL);
                // The folder is taken from CooRCode/FolderDocument/Folder. If it is absent, the
                // documents and template id below are not read and the result is null.
                XmlNode xmlNode_folderDocPro = xmlDoc.SelectSingleNode("//CooRCode/FolderDocument/Folder");
                if(xmlNode_folderDocPro!=null)
                {
                    folderDocPro = new FolderDocumentProperty(xmlNode_folderDocPro);
                    // Documents are the Document siblings of the Folder under FolderDocument, not
                    // its children. They are added in document order.
                    XmlNodeList xmlNodeList_doc = xmlDoc.SelectNodes("//CooRCode/FolderDocument/Document");
                    foreach(XmlNode xmlNode_doc in xmlNodeList_doc)
                    {
                        folderDocPro.AddDocument(new DocumentProperty(xmlNode_doc));
                    }
                    XmlNode xmlNode_ViewListIndexTemplateID = xmlDoc.SelectSingleNode("//CooRCode/ViewListIndexTemplateID");
                    if(xmlNode_ViewListIndexTemplateID!=null)
                    {
                        // The template id is taken only when the element has at least two child
                        // nodes, and it is read from the second child's inner XML. With zero or
                        // one child, ViewListIndexTemplateID keeps whatever the constructor set.
                        bool b_id = xmlNode_ViewListIndexTemplateID.ChildNodes.Count>1;
                        if(b_id)
                        {
                            folderDocPro.ViewListIndexTemplateID = xmlNode_ViewListIndexTemplateID.ChildNodes[1].InnerXml;
                        }
                    }
                }
            }
            catch(Exception err)
            {
                throw new Exception( err.Message+"位于：DataObject->CreateFolderDocProObject");
            }
            finally
            {
                xmlDoc = null;
            }
            return folderDocPro;
        }

        /// <summary>
        /// 将xml描述转变为文件夹文档属性
        /// </summary>
        /// <param name="string_XMLSQL">XML文本</param>
        /// <returns></returns>
        public static FolderProperty CreateFolderProObject_Nouser(string string_XMLSQL)
        {
            FolderProperty folderPro = null;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(string_XMLSQL);
                XmlNode xmlNode_folderPro = xmlDoc.SelectSingleNode("//CooRCode/Folder");
                if(xmlNode_folderPro!=null)
                {
                    folderPro = new FolderProperty(xmlNode_folderPro);
                    // This path needs Folder directly under SubFolders, while the main folder path
                    // above needs Folder directly under CooRCode. The two selections therefore do
                    // not pick up each other's nodes.
                    XmlNodeList xmlNodeList_folder = xmlDoc.SelectNodes("//CooRCode/SubFolders/Folder");
                    foreach(XmlNode xmlNode_folder in xmlNodeList_folder)
                    {
                        folderPro.AddSubFolder(new FolderProperty(xmlNode_folder));
                    }
                    XmlNode xmlNode_ViewListIndexTemplateID = xmlDoc.SelectSingleNode("//CooRCode/ViewListIndexTemplateID");
                    if(xmlNode_ViewListIndexTemplateID!=null)
                    {
                        // Unlike the folder-document method, this one reads the first child's
                        // Value. That gives the text when the element contains plain text, but it
                        // is null if the first child is an element.
                        bool b_id = xmlNode_ViewListIndexTemplateID.FirstChild!=null;
                        if(b_id)
                        {
                            folderPro.ViewListIndexTemplateID = xmlNode_ViewListIndexTemplateID.FirstChild.Value;
                        }
                    }
                }

            }
            catch(Exception err)
            {
                throw new Exception( err.Message+"位于：DataObject->CreateFolderProObject");
            }
            finally
            {
                xmlDoc = null;
            }
            return folderPro;
        }

        /// <summary>
        /// 将XMLSQL文本生成对象索引属性
        /// </summary>
        /// <param name="string_XMLSQL">XMLSQL文本</param>
        /// <returns></returns>
        public static IndexTemplate CreateObjectIndexTemplateObject(string string_XMLSQL)
        {
            IndexTemplate indexTemplate = null;
            IndexTemplate result = null;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(string_XMLSQL);
                XmlNode xmlNode_indexTemplate = xmlDoc.SelectSingleNode("//CooRCode/IndexTemplate");
                if(xmlNode_indexTemplate!=null)
                {
                    indexTemplate = new IndexTemplate(xmlNode_indexTemplate);
                    // The result is assigned only after construction succeeds. A missing
                    // IndexTemplate node leaves it null.
                    result = indexTemplate;
                }
            }
            catch(Exception err)
            {
                throw new Exception( err.Message+"位于：DataObject->CreateObjectIndexTemplateObject");
            }
            finally
            {
                xmlDoc = null;
            }
            return result;
        }

        /// <summary>
        /// 将XMLSQL文本生成文件存储区属性
        /// </summary>
        /// <param name="string_XMLSQL">XMLSQL文本</param>
        /// <returns></returns>
        public static ObjectStoreArea CreateObjectStoreAreaObject(string string_XMLSQL)
        {
            ObjectStoreArea result = null;
            ObjectStoreArea objectStoreArea = null;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(string_XMLSQL);
                // Unlike the other methods, this lookup does not go through CooRCode. It matches
                // the first tblObjectstorearea element at any depth, so the text's structure is
                // shaped like a table dump.
                XmlNode xmlNode_objStoreArea = xmlDoc.SelectSingleNode("//tblObjectstorearea");
                if(xmlNode_objStoreArea!=null)
                {
                    // The ObjectStoreArea(XmlNode) constructor reads the row's fields. Any
                    // exception it throws is rewrapped below with this method's name.
                    objectStoreArea = new ObjectStoreArea(xmlNode_objStoreArea);
                    result = objectStoreArea;
                }
            }
            catch(Exception err)
            {
                throw new Exception( err.Message+"位于：DataObject->CreateObjectStoreAreaObject");
            }
            finally
            {
                xmlDoc = null;
            }
            return result;
        }
    }
}
