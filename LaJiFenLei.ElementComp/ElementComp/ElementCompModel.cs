/*
 * Root model that Init fills from each component file's ElementComp element: its name and
 * description plus one model per section, each left null until loaded.
 */
namespace LaJiFenLei.ElementComp
{
    public class ElementCompModel
    {
        public AirModel Air { get; set; }
        public DateCompModel DateComp { get; set; }
        /// <summary>
        /// 元件的描述
        /// </summary>
        public string Desc { get; set; }
        public ForexRmbRateModel ForexRmbRate { get; set; }
        public FundModel Fund { get; set; }
        /// <summary>
        /// 元件的名称
        /// </summary>
        public string Name { get; set; }
        public StockModel Stock { get; set; }
        public StockKLineModel StockKLine { get; set; }
        public TrainModel Train { get; set; }
        public WeatherModel Weather { get; set; }
    }
}
