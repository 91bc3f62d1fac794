/*
 * A timer-period setting with a name, a description and an on/off flag. Value and Default are kept
 * as unparsed strings.
 */
namespace LaJiFenLei.ElementComp
{
    public class TimerPeriodModel
    {
        public string Default { get; set; }

        public string Desc { get; set; }

        public bool Enabled { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
