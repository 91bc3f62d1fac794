/*
 * Holds a stock item's settings: a stock code, a name, a description, an on/off flag, Sh and Sz
 * sub-settings and two timer models. The constructor sets only Enabled, so every nested model
 * stays null until assigned.
 */
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    public class StockModel
    {
        public StockModel()
        {
            Enabled = false;
        }

        public string Desc { get; set; }

        public bool Enabled { get; set; }

        public string Name { get; set; }

        public ShModel Sh { get; set; }

        public string StockCode { get; set; }

        public SzModel Sz { get; set; }

        public TimerPeriodModel TimerPeriod { get; set; }

        public TimerTimeModel TimerTime { get; set; }
    }
}
