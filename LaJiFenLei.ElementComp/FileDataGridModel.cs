/*
 * Holds a file's directory, name and full path as three plain strings.
 */
namespace LaJiFenLei {
    public class FileDataGridModel {
        private string directoryName;
        private string fullName;
        private string name;

        /// <summary>
        /// The parameterless form sets all three to empty strings, never null.
        /// </summary>
        public FileDataGridModel() {
            Name = "";
            DirectoryName = "";
            FullName = "";
        }

        /// <summary>
        /// Arguments come in the order directory, name, full name; the full name is stored as given
        /// and is not built from the other two.
        /// </summary>
        public FileDataGridModel(string directoryName, string name, string fullName) {
            DirectoryName = directoryName;
            Name = name;
            FullName = fullName;
        }

        public string DirectoryName {
            get {
                return directoryName;
            }
            set {
                directoryName = value;
            }
        }

        public string FullName {
            get {
                return fullName;
            }
            set {
                fullName = value;
            }
        }

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }
    }
}
