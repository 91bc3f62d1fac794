/*
 * Wraps a list of ExchangerateInfo for XmlSerializer. The underscore property exposes the list
 * under the tag ExchangerateInfoList, while ExchangerateList is the property for code and is
 * excluded from XML. Both read and write the same field.
 */
using System.Collections.Generic;
using SeldeNor.Utility;
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    [System.Serializable]
    public class ExchangerateInfoList
    {
        public override string ToString()
        {
            return StringUtil.ToString(this);
        }

        /// <summary>
        /// XmlElement on a list property writes each item as a repeated ExchangerateInfoList
        /// element with no wrapper element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "ExchangerateInfoList")]
        public List<ExchangerateInfo> _DonotUse_ForexrmbrateList
        {
            get { return ExchangerateList; }
            set { ExchangerateList = value; }
        }


        private List<ExchangerateInfo> forexrmbrateList = new List<ExchangerateInfo>();

        [XmlIgnore]
        public List<ExchangerateInfo> ExchangerateList
        {
            get { return forexrmbrateList; }
            set { forexrmbrateList = value; }
        }
    }
}
