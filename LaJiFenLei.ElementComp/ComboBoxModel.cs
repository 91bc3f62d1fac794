/*
 * Pairs a value string with a display text. The constructor takes value first, the reverse of
 * CbxChecked, so swapped arguments silently swap the two.
 */
namespace LaJiFenLei {
    public class ComboBoxModel {
        private string display;
        private string value1;

        public ComboBoxModel(string value, string display) {
            Value = value;
            Display = display;
        }

        public string Display {
            get {
                return display;
            }
            set {
                display = value;
            }
        }

        public string Value {
            get {
                return value1;
            }
            set {
                value1 = value;
            }
        }
    }
}
