/*
 * Holds the DateComp section settings that LoadDateComp fills: name, description, enabled flag and
 * the two timer settings.
 */
namespace LaJiFenLei.ElementComp
{
    public class DateCompModel
    {
        /// <summary>
        /// Each property below reads and writes one of these public fields, so code using the field
        /// and code using the property see the same value.
        /// </summary>
        public string desc;
        public bool enabled;
        public string name;
        public TimerPeriodModel timerPeriod;
        public TimerTimeModel timerTime;
        /// <summary>
        /// Enabled is set false here; the other members stay null until LoadDateComp or a caller
        /// assigns them.
        /// </summary>
        public DateCompModel()
        {
            Enabled = false;
        }
        public string Desc
        {
            get
            {
                return this.desc;
            }
            set
            {
                this.desc = value;
            }
        }
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        public TimerPeriodModel TimerPeriod
        {
            get
            {
                return this.timerPeriod;
            }
            set
            {
                this.timerPeriod = value;
            }
        }
        public TimerTimeModel TimerTime
        {
            get
            {
                return this.timerTime;
            }
            set
            {
                this.timerTime = value;
            }
        }
    }
}
