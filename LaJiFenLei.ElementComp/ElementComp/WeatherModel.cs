/*
 * Holds weather-fetch settings: the cities and provinces to cover, a name, a description, an
 * on/off flag and two timer models. Each property is a plain wrapper over a private field. The
 * constructor creates both lists empty and sets Enabled to false. TimerPeriod and TimerTime stay
 * null until assigned.
 */
using System.Collections.Generic;

namespace LaJiFenLei.ElementComp
{
    public class WeatherModel
    {
        /// <summary>
        /// Backs CityList. It is set to an empty list in the constructor, not at declaration.
        /// </summary>
        private List<string> cityList;

        private string desc;

        private bool enabled;

        /// <summary>
        /// Backs ProvinceList. The field name differs from the property name, but the two
        /// getter/setter pairs below tie them together.
        /// </summary>
        private List<string> frovinceList;

        private string name;

        private TimerPeriodModel timerPeriod;

        private TimerTimeModel timerTime;

        /// <summary>
        /// Goes through the property setters, so the fields get the same values they would get from
        /// outside assignment.
        /// </summary>
        public WeatherModel()
        {
            CityList = new List<string>();
            ProvinceList = new List<string>();
            Enabled = false;
        }

        /// <summary>
        /// Returns the stored list itself, so callers add cities to it directly.
        /// </summary>
        public List<string> CityList
        {
            get { return cityList; }
            set { cityList = value; }
        }

        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Reads and writes frovinceList. Assigning null here removes the empty list the
        /// constructor set.
        /// </summary>
        public List<string> ProvinceList
        {
            get { return frovinceList; }
            set { frovinceList = value; }
        }

        /// <summary>
        /// Null until assigned, as is TimerTime.
        /// </summary>
        public TimerPeriodModel TimerPeriod
        {
            get { return timerPeriod; }
            set { timerPeriod = value; }
        }

        public TimerTimeModel TimerTime
        {
            get { return timerTime; }
            set { timerTime = value; }
        }
    }
}
