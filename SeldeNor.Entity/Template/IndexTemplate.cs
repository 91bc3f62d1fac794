/*
 * Holds an index template: an identity and name inherited from BaseObject, the name of the report
 * template it belongs to, and a list of Fields that is created on first use. An instance can come
 * from a new GUID, a database row, an XML node, or an explicit ID with or without a name, and each
 * constructor sets the report name to the same default before any source value replaces it.
 * AddField and RemoveField set the inherited modification flag. Clone builds a copy by rebuilding
 * each field from its values and taking its control from the control's own Clone method.
 */
using System;
using System.Data;

namespace SeldeNor.Entity.Template
{
    /// <summary>
    /// 索引模板，可以存放一组字段
    /// </summary>
    public class IndexTemplate:BaseObject
    {
        /// <summary>
        /// 所有字段
        /// </summary>
        FieldList fieldList;
        /// <summary>
        /// 此索引模板对应的报表模板名称
        /// </summary>
        string reportName;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public IndexTemplate()
            : base()
        {
            // A fresh GUID string gives each template made this way a distinct ID without
            // consulting storage.
            sID = Guid.NewGuid().ToString();
            reportName = "复合查询";
        }

        /// <summary>
        /// Database类用构造函数
        /// </summary>
        /// <param name="dataRow"></param>
        public IndexTemplate(DataRow dataRow)
        {
            reportName = "复合查询";
            sName = dataRow["name"].ToString();
            sID = dataRow["templateid"].ToString();
            // The report column replaces the default set just above; the row must have name,
            // templateid and report columns, or the DataRow indexer throws.
            reportName = dataRow["report"].ToString();
        }   

        /// <summary>
        /// 指定ID构造函数
        /// </summary>
        /// <param name="strID"></param>
        public IndexTemplate(string strID)
        {
            reportName = "复合查询";
            sID = strID;
        }

        /// <summary>
        /// 从XML结点定义信息创建新实例
        /// </summary>
        /// <param name="xmlNode"></param>
        public IndexTemplate(System.Xml.XmlNode xmlNode)
        {
            string keyValue, key;

            // The XML form carries no report name, so this default is the value that remains.
            reportName = "复合查询";

            foreach (System.Xml.XmlNode xmlnode in xmlNode.ChildNodes)
            {
                keyValue=xmlnode.InnerText;
                // Child element names are upper-cased, so ID, Id and id all match; unknown
                // children are skipped, and a repeated element leaves its last value.
                key = xmlnode.Name.ToUpper();

                switch (key)
                {
                    case "ID":
                        sID = keyValue;
                        break;
                    case "NAME":
                        sName = keyValue;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 指定ID及名字
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="strName"></param>
        public IndexTemplate(string strID, string strName)
        {
            reportName = "复合查询";
            sID = strID;
            sName = strName;
        }

        /// <summary>
        /// 报表模板
        /// </summary>
        public string ReportName
        {
            get
            {
                return(reportName);
            }
            set
            {
                reportName=value;
            }
        }

        /// <summary>
        /// 增加字段
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public bool AddField(Fields fields)
        {
            bool bRet=false;

            if(fieldList==null)
            {
                // The list exists only after the first add, which is why FieldsCount and
                // RemoveField guard against it being null.
                fieldList = new FieldList(100);
            }

            fieldList.AddField(fields);
            // Marks the template as changed; a clone made from a template with fields is therefore
            // flagged as modified too, because Clone copies them in through this method.
            modifyType=enmObjectModifyType.eModify;
            bRet=true;

            return(bRet);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public IndexTemplate Clone()
        {
            IndexTemplate indexTemplateRet=new IndexTemplate(this.sID);
            Fields fields;

            // With no fields FieldsCount is 0, so the loop is skipped and the copy's field list
            // stays null, like the original's.
            for(int i=0;i<FieldsCount;i++)
            {
                fields=new Fields(fieldList[i].ID);
                fields.Name=fieldList[i].Name;
                fields.Value=fieldList[i].Value;
                fields.FieldCtrolType=fieldList[i].FieldCtrolType;
                fields.FieldValueType=fieldList[i].FieldValueType;
                // Each field is rebuilt with the same ID and copied values, and the control comes
                // from its own Clone method instead of reusing the source reference.
                fields.FieldCtrol=fieldList[i].FieldCtrol.Clone();
                indexTemplateRet.AddField(fields);
            }
            indexTemplateRet.Name=sName;
            indexTemplateRet.ReportName=reportName;

            return(indexTemplateRet);
        }

        /// <summary>
        /// 所有字段
        /// </summary>
        public FieldList AllFields
        {
            get
            {
                return(fieldList);
            }
        }

        /// <summary>
        /// 移除字段
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public bool RemoveField(Fields fields,int ID)
        {
            bool bRet=false;

            if(fieldList!=null)
            {
                // The flag is raised before the removal is attempted, so it is set even when the
                // list reports that nothing was removed; with no list the method returns false and
                // leaves the flag alone.
                modifyType=enmObjectModifyType.eModify;
                bRet=fieldList.RemoveField(fields,ID);
            }

            return(bRet);
        }

        /// <summary>
        /// 返回指定字段
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Fields this[int index]
        {
            get
            {
                // Reads straight from the list, which exists only after the first AddField, so
                // check FieldsCount before indexing.
                return(fieldList[index]);
            }
        }

        /// <summary>
        /// 字段个数
        /// </summary>
        public int FieldsCount
        {
            get
            {
                int nRet=0;

                if(fieldList!=null)
                {
                    nRet=fieldList.Length;
                }

                return(nRet);
            }
        }	
    }
}
