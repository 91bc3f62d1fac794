/*
 * Describes a numeric text field control by a maximum, minimum and default value. An instance is
 * made with fixed defaults or from the child elements of an XML node, copied with Clone, and
 * written with ToXML. ToXML emits the same MaxValue, MinValue and DefaultValue element names that
 * the XML constructor reads, so passing the IntTextFieldCtrol element it produces to that
 * constructor restores the values. The values are held as decimals but parsed as whole numbers.
 */
using System;
using System.Text;
using System.Xml;

namespace SeldeNor.Entity.Template
{
    /// <summary>
    /// 文本文档数据类型控件类
    /// </summary>
    public class clsIntTextFieldCtrol : clsFieldCtrol
    {
        /// <summary>
        /// MaxValue : 最大值
        /// </summary>
        decimal maxValue;

        decimal minValue;    // MinValue : 最小值

        decimal defaultValue;    // DefaultValue : 默认值

        public clsIntTextFieldCtrol()
        {
            // Defaults give a range of 1 to 100 with a default of 0; nothing here requires the
            // default to lie within the range.
            this.maxValue = 100;
            this.minValue = 1;
            this.defaultValue = 0;
        }

        /// <summary>
        /// The decimal fields start at 0 here, so any missing child element leaves its value at 0
        /// instead of the 100, 1 and 0 of the parameterless constructor.
        /// </summary>
        public clsIntTextFieldCtrol(XmlNode xmlNode)
        {
            string sNodeValue;

            foreach (XmlNode objChildNode in xmlNode.ChildNodes)
            {
                sNodeValue = objChildNode.InnerText;

                // Element names match case-insensitively through ToUpper; unknown children are
                // ignored and a repeated element overwrites the earlier value.
                switch (objChildNode.Name.ToUpper())
                {
                    case "MAXVALUE":
                        // Convert.ToInt32 accepts only whole-number text, so "12.5" or an empty
                        // element throws FormatException; the int result widens to decimal.
                        this.maxValue = Convert.ToInt32(sNodeValue);
                        break;
                    case "MINVALUE":
                        this.minValue = Convert.ToInt32(sNodeValue);
                        break;
                    case "DEFAULTVALUE":
                        this.defaultValue = Convert.ToInt32(sNodeValue);
                        break;
                }
            }
        }

        /// <summary>
        /// Only the three values are copied into the new instance, which starts from the
        /// parameterless constructor's defaults.
        /// </summary>
        public override clsFieldCtrol Clone()
        {
            clsIntTextFieldCtrol objNew;

            objNew = new clsIntTextFieldCtrol();

            objNew.maxValue = this.maxValue;
            objNew.minValue = this.minValue;
            objNew.defaultValue = this.defaultValue;

            clsFieldCtrol objTemplet = objNew;

            return objTemplet;
        }

        public override string ToXML()
        {
            StringBuilder objSb = new StringBuilder(20);

            objSb.Append("<IntTextFieldCtrol>");

            objSb.Append("<MaxValue>");
            // A fractional value set through the property, such as 12.5, is written as "12.5",
            // which the XML constructor cannot parse back with Convert.ToInt32.
            objSb.Append(this.maxValue.ToString());
            objSb.Append("</MaxValue>");

            objSb.Append("<MinValue>");
            objSb.Append(this.minValue.ToString());
            objSb.Append("</MinValue>");

            objSb.Append("<DefaultValue>");
            objSb.Append(this.defaultValue.ToString());
            objSb.Append("</DefaultValue>");

            objSb.Append("</IntTextFieldCtrol>");

            string sXML = objSb.ToString();

            return sXML;
        }

        #region 成员属性
        public decimal MaxValue
        {
            get
            {
                decimal MaxValue_loc = this.maxValue;

                return MaxValue_loc;
            }
            set
            {
                this.maxValue = value;
            }
        }

        public decimal MinValue
        {
            get
            {
                decimal MinValue_loc = this.minValue;

                return MinValue_loc;
            }
            set
            {
                this.minValue = value;
            }
        }

        public decimal DefaultValue
        {
            get
            {
                decimal decimal_loc = this.defaultValue;

                return decimal_loc;
            }
            set
            {
                this.defaultValue = value;
            }
        }
        #endregion
    }
}
