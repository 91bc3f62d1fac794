/*
 * Wraps a list of ForexrmbrateInfo for XmlSerializer. _DonotUse_ForexrmbrateList carries the items
 * as repeated ForexrmbrateList elements, while ForexrmbrateList is ignored by XML and gives code
 * the same list.
 */
using System.Collections.Generic;
using SeldeNor.Utility;
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    [System.Serializable]
    public class ForexrmbrateInfoList
    {
        public override string ToString()
        {
            return StringUtil.ToString(this);
        }

        [System.Xml.Serialization.XmlElement(ElementName = "ForexrmbrateList")]
        public List<ForexrmbrateInfo> _DonotUse_ForexrmbrateList
        {
            get { return ForexrmbrateList; }
            set { ForexrmbrateList = value; }
        }


        /// <summary>
        /// Starts as an empty list, so a new wrapper never hands out null until a caller assigns
        /// null.
        /// </summary>
        private List<ForexrmbrateInfo> forexrmbrateList = new List<ForexrmbrateInfo>();

        [XmlIgnore]
        public List<ForexrmbrateInfo> ForexrmbrateList
        {
            get { return forexrmbrateList; }
            set { forexrmbrateList = value; }
        }
    }
}
