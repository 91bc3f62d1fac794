/*
 * Describes one simple table as an XML-serializable record: its id, code, name, caption, row and
 * column counts, HTML, CSS, data, remark, two spare fields and two timestamps. Each property wraps
 * a private field and is virtual. Each one carries an XmlElement attribute whose element name
 * equals the property name. String fields start as empty strings and both timestamps start at
 * construction time, so a new instance has no null values. ICompDAO takes this type in Add and
 * Modify and returns it from FindById.
 */
using System;
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    /// <summary>
    /// 简单表模块
    /// </summary>
    [Serializable()]
    public class Simple_tableInfo
    {
        /// <summary>
        /// Formatting is handed to StringUtil with the whole record.
        /// </summary>
        public override string ToString()
        {
            return StringUtil.ToString(this);
        }

        /// <summary>
        /// Starts as an empty string rather than null, as every string field in this class does, so
        /// reads need no null check until null is assigned.
        /// </summary>
        private string m_bak1 = "";  
        /// <summary>
        /// 备用字段1
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Bak1")]
        public virtual String Bak1 { get { return m_bak1; } set { m_bak1 = value; } }

        private string m_bak2 = "";  
        /// <summary>
        /// 备用字段2
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Bak2")]
        public virtual String Bak2 { get { return m_bak2; } set { m_bak2 = value; } }

        private string m_caption = "";  
        /// <summary>
        /// 标题
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Caption")]
        public virtual String Caption { get { return m_caption;} set { m_caption = value; } }

        private string m_code = "";  
        /// <summary>
        /// 简单表编码
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Code")]
        public virtual String Code { get { return m_code; } set { m_code = value; } }

        /// <summary>
        /// Defaults to 0. The setter makes no range check, so negative or fractional counts are
        /// kept exactly as assigned.
        /// </summary>
        private decimal m_cols;  
        /// <summary>
        /// 简单表列数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Cols")]
        public virtual  decimal Cols{get{return m_cols;}set{m_cols=value;}}

        /// <summary>
        /// Read from the local clock when the instance is built. When XmlSerializer reads a
        /// Create_time element, it overwrites this value after construction.
        /// </summary>
        private DateTime m_create_time = DateTime.Now;  
        /// <summary>
        /// 简单表创建时间
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Create_time")]
        public virtual DateTime Create_time { get { return m_create_time;} set { m_create_time = value; } }

        private string m_css = "";  
        /// <summary>
        /// 简单表Css
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Css")]
        public virtual String Css { get { return m_css; } set { m_css = value; } }

        /// <summary>
        /// Free text. Its format is whatever the caller assigns; nothing here parses or checks it.
        /// </summary>
        private string m_data = "";
        /// <summary>
        /// 简单表Data
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Data")]
        public virtual String Data { get { return m_data; } set { m_data = value; } }

        private string m_html = "";  
        /// <summary>
        /// 简单表Html
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Html")]
        public virtual String Html { get { return m_html; } set { m_html = value; } }

        /// <summary>
        /// Changes only when assigned. Setting other properties does not touch it, so callers who
        /// edit the record must update it themselves.
        /// </summary>
        private DateTime m_modify_time = DateTime.Now;
        /// <summary>
        /// 简单表修改时间
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Modify_time")]
        public virtual DateTime Modify_time { get { return m_modify_time; } set { m_modify_time = value; } }

        private string m_name = "";  
        /// <summary>
        /// 简单表名称
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Name")]
        public virtual String Name { get { return m_name; } set { m_name = value; } }

        private string m_remark = "";  
        /// <summary>
        /// 备注
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Remark")]
        public virtual String Remark { get { return m_remark; } set { m_remark = value; } }

        /// <summary>
        /// Defaults to 0 and, like Cols, takes any decimal without a check.
        /// </summary>
        private decimal m_rows;  
        /// <summary>
        /// 简单表行数
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Rows")]
        public virtual  decimal Rows{get{return m_rows;}set{m_rows=value;}}

        /// <summary>
        /// Empty until assigned. The serialized element keeps the underscore form Simple_table_id.
        /// </summary>
        private string m_simple_table_id = "";  
        /// <summary>
        /// 简单表编号
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Simple_table_id")]
        public virtual String Simple_table_id { get { return m_simple_table_id; } set { m_simple_table_id = value; } }

    }
}
