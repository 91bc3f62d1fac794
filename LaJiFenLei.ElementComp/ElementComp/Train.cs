/*
 * Holds a train item's settings: start and arrival stations, a list of train codes, a name, a
 * description, an on/off flag and two timer models. The constructor creates an empty code list and
 * clears Enabled, while the timer models stay null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LaJiFenLei.ElementComp
{
    public class TrainModel
    {
        public TrainModel()
        {
            // Creating the list here means callers can add codes at once without a null check,
            // unless null is assigned later.
            TrainCodeList = new List<string>();
            Enabled = false;
        }

        public string ArriveStation { get; set; }

        public string Desc { get; set; }

        public bool Enabled { get; set; }

        public string Name { get; set; }

        public string StartStation { get; set; }

        public TimerPeriodModel TimerPeriod { get; set; }

        public TimerTimeModel TimerTime { get; set; }

        public List<string> TrainCodeList { get; set; }
    }
}
