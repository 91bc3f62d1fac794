/*
 * Holds the ForexRmbRate section settings that LoadForexRmbRate fills: name, description, an
 * enabled flag starting false, and the timer settings.
 */
namespace LaJiFenLei.ElementComp
{
    public class ForexRmbRateModel
    {
        public ForexRmbRateModel()
        {
            Enabled = false;
        }
        public string Desc { get; set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public TimerPeriodModel TimerPeriod { get; set; }
        public TimerTimeModel TimerTime { get; set; }
    }
}
