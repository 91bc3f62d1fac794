/*
 * A settings record with a name, a description and an on/off flag, used as StockKLineModel.MKLine.
 */
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    public class MKLineModel
    {
        public string Desc { get; set; }

        public bool Enabled { get; set; }

        public string Name { get; set; }
    }
}
