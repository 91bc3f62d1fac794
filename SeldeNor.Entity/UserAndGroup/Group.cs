/*
 * Defines permission objects that write their flags to an XML fragment and read them back, plus a
 * user group with a membership lookup. Each permission class parses a string by loading it as an
 * XML document and matching the upper-cased names of the root element's direct children. ToXML
 * writes the same tag names between begin and end markers inherited from RightType, so its output
 * uses the element names the string constructor looks for. Flags are kept as integers; the typed
 * properties on the system management class treat only 1 as granted and store 1 or 0. Group
 * answers membership queries against an internal list of user strings.
 */
using System;
using System.Text;
using System.Collections;

using SeldeNor.Entity;

namespace SeldeNor.Entity.UserAndGroup
{
    /// <summary>
    /// 工作流权限
    /// </summary>
    public class RigthSysWorkFlow : RightType
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public RigthSysWorkFlow()
        {   
        
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strXml"></param>
        public RigthSysWorkFlow(string strXml)
        {
            //打开xml文件，
            System.Xml.XmlDocument xmlDoc=new System.Xml.XmlDocument();
            // LoadXml throws on malformed input, so a bad string fails construction instead of
            // producing a permission with default values.
            xmlDoc.LoadXml(strXml);

            string keyValue, key;

            foreach (System.Xml.XmlNode xmlnode in xmlDoc.DocumentElement.ChildNodes)
            {
                keyValue=xmlnode.InnerText;
                key = xmlnode.Name.ToUpper();

                switch (key)
                {
                    case "MHASRIGTH":
                        //是否有权限
                        mHasRigth = System.Convert.ToInt32(keyValue);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 接口实现
        /// <summary>
        /// 读工作流权限
        /// -to xml
        /// </summary>
        /// <returns></returns>
        public override string ToXML()
        {
            System.Text.StringBuilder sBuilder=new StringBuilder(50);

            // The begin and end markers come from RightType; only the element between them is
            // produced here.
            sBuilder.Append(strXmlBegin);
            sBuilder.Append(@"<MHASRIGTH>");
            sBuilder.Append(mHasRigth.ToString());
            sBuilder.Append(@"</MHASRIGTH>");		

            sBuilder.Append(strXmlEnd);
            return(sBuilder.ToString());
        }
        #endregion
    }

    /// <summary>
    /// 系统管理权限
    /// </summary>
    public class RigthSysManage : RightType
    {
        /// <summary>
        /// Each flag holds the integer read from XML, so values other than 0 and 1 are kept as they
        /// are and written back by ToXML, even though the matching property reads them as false.
        /// </summary>
        int systemSetting;
        int userManage;
        int fieldManage;
        int indexManage;
        int rigthManage;

        /// <summary>
        /// 构造函数
        /// </summary>
        public RigthSysManage()
        {             
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strXml"></param>
        public RigthSysManage(string strXml)
        {
            //打开xml文件，
            System.Xml.XmlDocument xmlDoc=new System.Xml.XmlDocument();
            xmlDoc.LoadXml(strXml);

            string keyValue, key;

            // Only direct children of the root are read; elements not listed below are ignored,
            // and a missing element leaves its int field at 0.
            foreach (System.Xml.XmlNode xmlnode in xmlDoc.DocumentElement.ChildNodes)
            {
                keyValue=xmlnode.InnerText;
                key = xmlnode.Name.ToUpper();

                switch (key)
                {
                    case "MHASRIGTH":
                        //是否有权限
                        mHasRigth = System.Convert.ToInt32(keyValue);
                        break;
                    case "SYSTEMSETTING":
                        //系统配置
                        systemSetting = System.Convert.ToInt32(keyValue);
                        break;
                    case "USERMANAGE":
                        //人员管理
                        userManage = System.Convert.ToInt32(keyValue);
                        break;
                    case "FIELDMANAGE":
                        //字段模板
                        fieldManage = System.Convert.ToInt32(keyValue);
                        break;
                    case "INDEXMANAGE":
                        //索引模板
                        indexManage = System.Convert.ToInt32(keyValue);
                        break;
                    case "RIGTHMANAGE":
                        //权限管理
                        rigthManage = System.Convert.ToInt32(keyValue);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 读系统配置权限
        /// -to xml
        /// </summary>
        /// <returns></returns>
        public override string ToXML()
        {
            // The capacity is only a starting size; the builder grows as the six elements are
            // appended.
            System.Text.StringBuilder sBuilder=new StringBuilder(50);

            // Every field is written, including ones never set, so a permission from the
            // parameterless constructor writes its local flags as 0.
            sBuilder.Append(strXmlBegin);

            //是否有权限
            sBuilder.Append(@"<MHASRIGTH>");
            sBuilder.Append(mHasRigth.ToString());
            sBuilder.Append(@"</MHASRIGTH>");

            //系统配置
            sBuilder.Append(@"<SYSTEMSETTING>");
            sBuilder.Append(systemSetting.ToString());
            sBuilder.Append(@"</SYSTEMSETTING>");

            //人员管理
            sBuilder.Append(@"<USERMANAGE>");
            sBuilder.Append(userManage.ToString());
            sBuilder.Append(@"</USERMANAGE>");

            //字段模板
            sBuilder.Append(@"<FIELDMANAGE>");
            sBuilder.Append(fieldManage.ToString());
            sBuilder.Append(@"</FIELDMANAGE>");

            //索引模板
            sBuilder.Append(@"<INDEXMANAGE>");
            sBuilder.Append(indexManage.ToString());
            sBuilder.Append(@"</INDEXMANAGE>");

            //权限管理
            sBuilder.Append(@"<RIGTHMANAGE>");
            sBuilder.Append(rigthManage.ToString());
            sBuilder.Append(@"</RIGTHMANAGE>");

            sBuilder.Append(strXmlEnd);
            return(sBuilder.ToString());
        }

        /// <summary>
        /// 是否有系统配置权限
        /// </summary>
        public bool SystemSetting
        {
            get
            {
                // Worked example: XML holding <SYSTEMSETTING>2</SYSTEMSETTING> sets the field to
                // 2, so this getter returns false while ToXML still writes 2; assigning the
                // property stores 1 or 0.
                return(systemSetting==1);
            }
            set
            {
                systemSetting=value?1:0;
            }
        }
        /// <summary>
        /// 是否有人员管理权限
        /// </summary>
        public bool UserManage
        {
            get
            {
                // The same rule applies here and to the other flags below: only a stored 1 reads
                // as granted.
                return(userManage==1);
            }
            set
            {
                userManage=value?1:0;
            }
        }
        /// <summary>
        /// 是否有字段模板权限
        /// </summary>
        public bool FieldManage
        {
            get
            {
                return(fieldManage==1);
            }
            set
            {
                fieldManage=value?1:0;
            }
        }
        /// <summary>
        /// 是否有索引模板权限
        /// </summary>
        public bool IndexManage
        {
            get
            {
                return(indexManage==1);
            }
            set
            {
                indexManage=value?1:0;
            }
        }
        /// <summary>
        /// 是否有权限管理权限
        /// </summary>
        public bool RigthManage
        {
            get
            {
                return(rigthManage==1);
            }
            set
            {
                rigthManage=value?1:0;
            }
        }
    }

    /// <summary>
    /// 用护组
    /// </summary>
    public class Group:BaseObject
    {
        /// <summary>
        /// 组内用户
        /// </summary>
        ArrayList userList;

        /// <summary>
        /// 增加用户
        /// </summary>
        /// <param name="strUser">用户名或ID</param>
        /// <returns></returns>
        public bool AddUser(string strUser)
        {
            bool bRet=false;

            return(bRet);
        }

        /// <summary>
        /// 判断用赴是否存在
        /// </summary>
        /// <param name="strUser">用户名或ID</param>
        /// <returns></returns>
        public bool IsExistUser(string strUser)
        {
            bool bRet=false;

            // With no list there are no members, so the lookup reports false instead of throwing.
            if(userList==null)
            {
                bRet=false;
            }
            else
            {
                // ArrayList.IndexOf compares entries with Equals, so for string entries the match
                // is exact and case-sensitive, and a user's name and ID count as different
                // entries.
                bRet=userList.IndexOf(strUser)!=-1;
            }

            return(bRet);
        }

        /// <summary>
        /// 移除用户
        /// </summary>
        /// <param name="strUser">用户名或ID</param>
        /// <returns></returns>
        public bool RemoveUser(string strUser)
        {
            bool bRet=false;

            return(bRet);
        }
    }
}
