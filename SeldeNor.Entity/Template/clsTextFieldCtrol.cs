/*
 * Describes a text field control by a maximum length and a default text. An instance is built with
 * defaults or from an XML node's child elements, copied by Clone and serialized by ToXML. ToXML
 * escapes the default text so the element stays well-formed, and the XML constructor gets it back
 * unescaped through InnerText.
 */
using System;
using System.Text;
using System.Xml;

namespace SeldeNor.Entity.Template
{
    /// <summary>
    /// 文本文档数据类型控件类
    /// </summary>
    public class clsTextFieldCtrol : clsFieldCtrol
    {
        // MaxLength : 字符最大长度，一个汉字2个字符
        int maxLength;

        // DefaultValue : 默认值
        private string defaultValue;    // DefaultValue : 默认值

        public clsTextFieldCtrol()
        {
            maxLength = 100;
            defaultValue = "";
        }

        /// <summary>
        /// maxLength is not set here, so without a MaxLength child it stays 0 rather than the 100
        /// of the parameterless constructor; defaultValue is reset explicitly to match that
        /// constructor.
        /// </summary>
        public clsTextFieldCtrol(XmlNode xmlNode)
        {
            this.defaultValue = "";

            string sNodeValue;

            foreach (XmlNode objChildNode in xmlNode.ChildNodes)
            {
                sNodeValue = objChildNode.InnerText;

                switch (objChildNode.Name.ToUpper())
                {
                    case "MAXLENGTH":
                        this.maxLength = Convert.ToInt32(sNodeValue);
                        break;
                    case "DEFAULTVALUE":
                        // InnerText decodes entities, so "&lt;b&gt;" written by ToXML reads back
                        // as "<b>".
                        this.defaultValue = sNodeValue;
                        break;
                }
            }
        }

        public override clsFieldCtrol Clone()
        {
            clsTextFieldCtrol objTemplet= new clsTextFieldCtrol();

            objTemplet.maxLength = this.maxLength;
            objTemplet.defaultValue = this.defaultValue;

            return objTemplet;
        }

        public override string ToXML()
        {
            StringBuilder objSb = new StringBuilder(20);

            // 开始
            objSb.Append("<TextFieldCtrol>");

            // 字符最大长度
            objSb.Append("<MaxLength>");
            objSb.Append(this.maxLength.ToString());
            objSb.Append("</MaxLength>");

            // 默认值
            objSb.Append("<DefaultValue>");
            // SecurityElement.Escape replaces <, >, &, " and ' with entities; a null default
            // yields null, and Append then adds nothing, leaving an empty element.
            objSb.Append(System.Security.SecurityElement.Escape(this.defaultValue));
            objSb.Append("</DefaultValue>");

            // 结束
            objSb.Append("</TextFieldCtrol>");


            string sXML = objSb.ToString();

            return sXML;
        }

        #region 成员属性

        public int MaxLength
        {
            get
            {

                return this.maxLength;
            }
            set
            {
                this.maxLength = value;
            }
        }

        public string DefaultValue
        {
            get
            {
                string sValue;

                sValue = this.defaultValue;

                return sValue;
            }
            set
            {
                this.defaultValue = value;
            }
        }
        #endregion
    }
}
