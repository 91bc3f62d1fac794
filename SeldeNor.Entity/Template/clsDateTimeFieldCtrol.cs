/*
 * Stores the settings of a date-time field: a default moment, a display format and an
 * automatic-prompt flag. ToXML writes DefaultValue, DateTimeFormat and IsAutoPrompt elements that
 * the XML constructor parses back, and Clone copies all three fields.
 */
using System;
using System.Text;

namespace SeldeNor.Entity.Template
{
    public class clsDateTimeFieldCtrol : clsFieldCtrol 
    {
        #region Vars
        /// <summary>
        /// 是否自动为显示的时间。
        /// </summary>
        bool isAutoPrompt;
        /// <summary>
        /// 默认时间。
        /// </summary>
        DateTime defaultValue;
        /// <summary>
        /// 时间显示格式。
        /// </summary>
        string dateTimeFormat;

        public string DateTimeFormat
        {
            get { return dateTimeFormat; }
            set { dateTimeFormat = value; }
        }

        public DateTime DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public bool IsAutoPrompt
        {
            get { return isAutoPrompt; }
            set { isAutoPrompt = value; }
        }
        #endregion


        #region constructor
        public clsDateTimeFieldCtrol()
        {
            // Captures the moment of construction, so each new instance gets a different
            // DefaultValue.
            defaultValue = DateTime.Now; ;
            dateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            isAutoPrompt = false;
        }

        public clsDateTimeFieldCtrol(System.Xml.XmlNode xmlNode)
        {
            string InnerText;
            string NodeName;

            // Only fields named by child elements are set. A field whose element is absent keeps
            // its type default (DateTime.MinValue, a null format, false), not the values the
            // parameterless constructor sets.
            foreach (System.Xml.XmlNode xn in xmlNode.ChildNodes)
            {
                InnerText = xn.InnerText;
                NodeName = xn.Name.ToUpper();

                switch (NodeName)
                {
                    case "DATETIMEFORMAT":
                        dateTimeFormat = InnerText;
                        break;
                    case "DEFAULTVALUE":
                        // Convert.ToDateTime throws FormatException on text it cannot parse, which
                        // aborts construction.
                        defaultValue = Convert.ToDateTime(InnerText);
                        break;
                    case "ISAUTOPROMPT":
                        // Accepts True or False in any letter case, matching what bool.ToString
                        // writes in ToXML.
                        isAutoPrompt = Convert.ToBoolean(InnerText);
                        break;
                }
            }
        }
        #endregion


        #region Interface
        public override clsFieldCtrol Clone()
        {
            clsDateTimeFieldCtrol o_DateTimeFieldCtrol = new clsDateTimeFieldCtrol();
            o_DateTimeFieldCtrol.defaultValue = defaultValue;
            o_DateTimeFieldCtrol.dateTimeFormat = dateTimeFormat;
            o_DateTimeFieldCtrol.isAutoPrompt = isAutoPrompt;
            return o_DateTimeFieldCtrol;
        }

        public override string ToXML()
        {
            StringBuilder sb = new StringBuilder(20);

            sb.Append("<FileCtrol>");
            sb.Append("<DefaultValue>");
            // Uses a fixed pattern independent of DateTimeFormat, so seconds are kept even when
            // the display format drops them.
            sb.Append(defaultValue.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.Append("</DefaultValue>");
            sb.Append("<DateTimeFormat>");
            // Escapes characters such as & and < so the format text cannot break the markup.
            sb.Append(System.Security.SecurityElement.Escape(dateTimeFormat));
            sb.Append("</DateTimeFormat>");
            sb.Append("<IsAutoPrompt>");
            sb.Append(isAutoPrompt.ToString());
            sb.Append("</IsAutoPrompt>");
            sb.Append("</FileCtrol>");
            return sb.ToString();
        }
        #endregion
    }
}
