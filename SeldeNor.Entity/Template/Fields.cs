/*
 * Holds one template field: the ID and name kept in BaseObject, a control type, a value type, a
 * current value and an editor derived from clsFieldCtrol. The constructors build the editor to
 * match the control type, either from an XML node's children or from an XML string. If none is
 * built, it is created blank on first read of FieldCtrol. The type and value setters mark the
 * object modified. Clone keeps the ID while NewClone gets a new GUID, and neither copies the
 * current value.
 */
using System;
using System.Xml;

namespace SeldeNor.Entity.Template
{
    /// <summary>
    /// Fields对象定义
    /// </summary>
    public class Fields : BaseObject
    {
        #region 私有变量
        /// <summary>
        /// 编辑器
        /// </summary>
        private clsFieldCtrol fieldCtrol = null;
        /// <summary>
        /// Selects which clsFieldCtrol subclass is created for the editor.
        /// </summary>
        private enmFieldType fieldType;
        private enmFieldValueType fieldValueType;
        /// <summary>
        /// Untyped current value, read and written only through Value and left out of both clones.
        /// </summary>
        private Object fieldValue;
        #endregion

        #region 构造函数		
        public Fields()
        {
            // A new GUID string gives each field a distinct ID when none is supplied.
            this.sID = System.Guid.NewGuid().ToString();
        }

        public Fields(string id)
        {
            this.sID = id;
        }

        public Fields(System.Xml.XmlNode node)
        {
            String nodeValue, upNodeName;
            // Children are read in document order and matched by upper-cased name, so tag case
            // does not matter. Unknown tags are skipped.
            foreach (XmlNode item in node.ChildNodes)
            {
                nodeValue = item.InnerText;
                upNodeName = item.Name.ToUpper();
                switch (upNodeName)
                {
                    case "ID":
                        this.sID = nodeValue;
                        break;
                    case "NAME":
                        this.sName = nodeValue;
                        break;
                    case "CTROLTYPE":
                        // Convert.ToInt32 throws FormatException on non-numeric text.
                        this.fieldType = (enmFieldType)Convert.ToInt32(nodeValue);
                        break;
                    case "FIELDVALUETYPE":
                        this.fieldValueType = (enmFieldValueType)Convert.ToInt32(nodeValue);
                        break;
                    case "TEMPLATECLSFIELDCTROL":
                        // The editor is chosen from fieldType as already read, so a CTROLTYPE
                        // child must come before this one. A type with no case here leaves
                        // fieldCtrol null, and FieldCtrol then builds a blank editor on first
                        // read.
                        switch (this.fieldType)
                        {
                            case enmFieldType.eTextBox:
                                fieldCtrol = new clsTextFieldCtrol(item);
                                break;
                            case enmFieldType.eIntTextBox:
                                fieldCtrol = new clsIntTextFieldCtrol(item);
                                break;
                            case enmFieldType.eComBoxList:
                                fieldCtrol = new clsComboxListFieldCtrol(item);
                                break;
                            case enmFieldType.eOptionList:
                                fieldCtrol = new clsOptionFieldCtrol(item);
                                break;
                            case enmFieldType.eCheckList:
                                fieldCtrol = new clsCheckFieldCtrol(item);
                                break;
                            case enmFieldType.eDate:
                                fieldCtrol = new clsDateTimeFieldCtrol(item);
                                break;
                            case enmFieldType.eDBTextBox:
                                fieldCtrol = new clsDBTextFieldCtrol(item);
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        public Fields(String id, String name, enmFieldType ctrolType, enmFieldValueType valueType, clsFieldCtrol ctrol)
        {
            this.sID = id;
            this.sName = name;
            this.fieldType = ctrolType;
            this.fieldValueType = valueType;
            // Marks the new field as modified, which the parameterless and XML-node constructors
            // do not do.
            this.modifyType = enmObjectModifyType.eModify;
            // Goes through the property setter, so a null editor is stored as null and later
            // replaced by a blank one from the getter.
            this.FieldCtrol = ctrol;
        }

        public Fields(String id, String name, enmFieldType ctrolType, enmFieldValueType valueType, String ctrolXml)
        {
            this.sID = id;
            this.sName = name;
            this.fieldType = ctrolType;
            this.fieldValueType = valueType;
            this.modifyType = enmObjectModifyType.eModify;
            // A null string leaves the editor unset, and malformed XML throws.
            this.LoadFieldCtrol(ctrolXml);
        }
        #endregion

        #region 公共方法
        public Fields Clone()
        {
            Fields fields = null;
            Fields result = null;

            fields = new Fields();
            // The parameterless constructor assigned a new GUID, which is overwritten here so the
            // copy keeps this field's ID.
            fields.sID = this.sID;
            fields.sName = this.sName;
            fields.fieldType = this.fieldType;
            fields.fieldValueType = this.fieldValueType;
            // The editor is copied through its own Clone. The base clsFieldCtrol.Clone returns
            // null, in which case the copy's getter would build a blank editor.
            fields.fieldCtrol = this.fieldCtrol == null ? null : this.fieldCtrol.Clone();
            result = fields;

            return result;
        }
        #region 私有方法
        private void LoadFieldCtrol(String ctrolXml)
        {
            if (ctrolXml == null) { return; }
            try
            {
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // A null resolver stops the parser from fetching external entities or DTDs.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(ctrolXml);
                // The subclass is picked from the control type already set by the calling
                // constructor and built from the document's first node. A type with no case leaves
                // the editor unchanged.
                enmFieldType enmCtrolType_0 = this.fieldType;
                switch (enmCtrolType_0)
                {
                    case enmFieldType.eTextBox:
                        fieldCtrol = new clsTextFieldCtrol(xmlDocument.FirstChild);
                        return;
                    case enmFieldType.eIntTextBox:
                        fieldCtrol = new clsIntTextFieldCtrol(xmlDocument.FirstChild);
                        return;
                    case enmFieldType.eComBoxList:
                        fieldCtrol = new clsComboxListFieldCtrol(xmlDocument.FirstChild);
                        return;
                    case enmFieldType.eOptionList:
                        fieldCtrol = new clsOptionFieldCtrol(xmlDocument.FirstChild);
                        return;
                    case enmFieldType.eCheckList:
                        fieldCtrol = new clsCheckFieldCtrol(xmlDocument.FirstChild);
                        return;
                    case enmFieldType.eDate:
                        fieldCtrol = new clsDateTimeFieldCtrol(xmlDocument.FirstChild);
                        return;
                    case enmFieldType.eDBTextBox:
                        fieldCtrol = new clsDBTextFieldCtrol(xmlDocument.FirstChild);
                        return;
                }
            }
            catch (Exception ex)
            {
                // Any parse or editor-building failure is rethrown as a plain Exception with the
                // original message appended to a prefix. The original exception type and stack
                // trace are not kept.
                throw new Exception("传入的XML字符串有误："+ex.Message);
            }            
        }
        #endregion

        #region 公共方法2
        /// <summary>
        /// 描述：复制名称与类型到新的类实例
        /// </summary>	
        public Fields NewClone()
        {
            // The new instance gets a fresh GUID, so the copy is a separate field with the same
            // name, types and editor content.
            Fields fields = new Fields();
            Fields result = null;

            fields.sName = this.sName;
            fields.fieldType = this.fieldType;
            fields.fieldValueType = this.fieldValueType;
            fields.fieldCtrol = this.fieldCtrol == null ? null : this.fieldCtrol.Clone();
            result = fields;

            return result;
        }
        #endregion
        #endregion

        #region 属性
        /// <summary>
        /// 编辑器
        /// </summary>
        public clsFieldCtrol FieldCtrol
        {
            get
            {
                clsFieldCtrol result = this.fieldCtrol;
                // The first read while the editor is null builds a default one for the current
                // type, and later reads return that same instance. For a type outside these cases
                // it stays null and null is returned.
                if (this.fieldCtrol == null)
                {
                    enmFieldType enmCtrolType_0 = this.fieldType;
                    switch (enmCtrolType_0)
                    {
                        case enmFieldType.eTextBox:
                            this.fieldCtrol = new clsTextFieldCtrol();
                            break;
                        case enmFieldType.eIntTextBox:
                            this.fieldCtrol = new clsIntTextFieldCtrol();
                            break;
                        case enmFieldType.eComBoxList:

                            // The list editors are constructed with 5 here, unlike the XML path,
                            // which builds them from a node.
                            this.fieldCtrol = new clsComboxListFieldCtrol(5);
                            break;
                        case enmFieldType.eOptionList:
                            this.fieldCtrol = new clsOptionFieldCtrol(5);
                            break;
                        case enmFieldType.eCheckList:
                            this.fieldCtrol = new clsCheckFieldCtrol(5);
                            break;
                        case enmFieldType.eDate:
                            this.fieldCtrol = new clsDateTimeFieldCtrol();
                            break;
                        case enmFieldType.eDBTextBox:
                            this.fieldCtrol = new clsDBTextFieldCtrol();
                            break;

                    }
                }
                result = this.fieldCtrol;
                return result;
            }
            set
            {
                // Setting the editor leaves modifyType unchanged, unlike the other setters.
                this.fieldCtrol = value;
            }
        }

        /// <summary>
        /// 描述：编辑器类型
        /// </summary>	
        public enmFieldType FieldCtrolType
        {
            get
            {
                return this.fieldType;
            }
            set
            {
                // Changing the type does not replace an editor that already exists, so the editor
                // can remain of the previous kind.
                this.fieldType = value;
                this.modifyType = enmObjectModifyType.eModify;
            }
        }

        /// <summary>
        /// 描述：值类型
        /// </summary>	
        public enmFieldValueType FieldValueType
        {
            get
            {
                enmFieldValueType enmValueType_1 = this.fieldValueType;
                return enmValueType_1;
            }
            set
            {
                this.fieldValueType = value;
                this.modifyType = enmObjectModifyType.eModify;
            }
        }

        /// <summary>
        /// 当前值
        /// </summary>
        public Object Value
        {
            get
            {
                Object result = this.fieldValue;
                return result;
            }
            set
            {
                this.fieldValue = value;
                // Any assignment marks the field modified, even when the value is the same.
                this.modifyType = enmObjectModifyType.eModify;
            }
        }
        #endregion
    }
}
