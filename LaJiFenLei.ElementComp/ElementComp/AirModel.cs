/*
 * Holds the Air section settings that ElementCompHelpler.LoadAir fills from XML: route text, date
 * and the two timer settings, with Enabled starting false.
 */
namespace LaJiFenLei.ElementComp
{
    public class AirModel
    {
        public AirModel()
        {
            Enabled = false;
        }
        public string Desc { get; set; }
        public bool Enabled { get; set; }
        public string LastCity { get; set; }
        public string Name { get; set; }
        public string StartCity { get; set; }
        public string TheDate { get; set; }
        public TimerPeriodModel TimerPeriod { get; set; }
        public TimerTimeModel TimerTime { get; set; }
    }
}
