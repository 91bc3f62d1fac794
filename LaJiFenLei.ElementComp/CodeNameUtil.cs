/*
 * Packs a code and a name into one "[code]name" string and splits such strings back apart,
 * treating null input as empty.
 */
using System;

namespace LaJiFenLei {
    static class CodeNameUtil {
        /// <summary>
        /// The code is cut out only when '[' is the first character and a ']' follows, e.g.
        /// "[07]Glass" gives "07"; otherwise the input comes back unchanged.
        /// </summary>
        public static string GetCode(string codeName) {
            if (codeName == null) {
                codeName = "";
            }
            int startIndex = codeName.IndexOf('[');
            if (startIndex != 0) {
                return codeName;
            }
            int endIndex = codeName.IndexOf(']');
            if (endIndex == -1) {
                return codeName;
            }
            return codeName.Substring(startIndex + 1, endIndex - startIndex - 1);
        }

        /// <summary>
        /// Returns the text after the first ']', e.g. "[07]Glass" gives "Glass". It returns an
        /// empty string when the input has no leading '[' or no ']'.
        /// </summary>
        public static string GetName(string codeName) {
            if (codeName == null) {
                codeName = "";
            }
            int startIndex = codeName.IndexOf('[');
            if (startIndex != 0) {
                return "";
            }
            int endIndex = codeName.IndexOf(']');
            if (endIndex == -1) {
                return "";
            }
            return codeName.Substring(endIndex + 1);
        }

        public static string ToCodeName(string code, string name) {
            if (code == null) {
                code = "";
            }
            if (name == null) {
                name = "";
            }
            return string.Format("[{0}]{1}", code, name);
        }
    }
}
