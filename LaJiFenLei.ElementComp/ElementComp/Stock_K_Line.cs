/*
 * Holds stock K-line settings. It has the same shape as StockModel, with DKLine, WKLine and MKLine
 * sub-settings added. The constructor clears only Enabled, so all seven nested models start null.
 */
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    public class StockKLineModel
    {
        public StockKLineModel()
        {
            Enabled = false;
        }

        public string Desc { get; set; }

        /// <summary>
        /// Null until assigned, like every other model-typed property in this class.
        /// </summary>
        public DKLineModel DKLine { get; set; }

        public bool Enabled { get; set; }

        public MKLineModel MKLine { get; set; }

        public string Name { get; set; }

        public ShModel Sh { get; set; }

        public string StockCode { get; set; }

        public SzModel Sz { get; set; }

        public TimerPeriodModel TimerPeriod { get; set; }

        public TimerTimeModel TimerTime { get; set; }

        public WKLineModel WKLine { get; set; }
    }
}
