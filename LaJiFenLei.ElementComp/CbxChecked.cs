/*
 * Pairs a display text with a value string, both settable; the constructor takes display first.
 */
namespace LaJiFenLei {
    public class CbxChecked {
        public CbxChecked(string display, string value) {
            Display = display;
            Value = value;
        }

        public string Display {
            get;
            set;
        }

        public string Value {
            get;
            set;
        }
    }
}
