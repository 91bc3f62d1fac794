/*
 * Loads a UTF-8 text resource embedded in the assembly into a dictionary once, on first use of the
 * class, and answers lookups from it by string key. Get<T> turns a numeric id into its
 * invariant-culture decimal key and converts the text it finds to the requested type. Only Load
 * writes the dictionary. A missing resource leaves it empty, so every lookup then gives the empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SeldeNor.Utility
{
    /// <summary>
    /// 界面文字表：读取随程序集嵌入的 StringTable.txt（UTF-8，每行“编号\t文字”，# 开头为注释；
    /// 文字中 \r、\n、\t、\\ 为转义）。没有的编号返回空字符串。
    /// </summary>
    internal static class StringTable
    {
        private static readonly Dictionary<string, string> table = Load();

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            Stream stream = typeof(StringTable).Assembly.GetManifestResourceStream("SeldeNor.Utility.Strings.StringTable.txt");
            if (stream == null)
            {
                return result;
            }
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int tab = line.IndexOf('\t');
                    // Skips comments, lines without a tab, and lines whose tab comes first, which
                    // would give an empty key; text after the first tab is kept whole, so any
                    // further tabs belong to the value.
                    if (line.StartsWith("#") || tab <= 0)
                    {
                        continue;
                    }
                    // A key that appears twice keeps the value from its later line.
                    result[line.Substring(0, tab)] = Unescape(line.Substring(tab + 1));
                }
            }
            return result;
        }

        private static string Unescape(string text)
        {
            if (text.IndexOf('\\') < 0)
            {
                return text;
            }
            StringBuilder sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // A backslash at the very end has nothing to escape and is kept as it is.
                if (c == '\\' && i + 1 < text.Length)
                {
                    i++;
                    switch (text[i])
                    {
                        case 'r': c = '\r'; break;
                        case 'n': c = '\n'; break;
                        case 't': c = '\t'; break;
                        // Any other escaped character stands for itself, so \\ gives one backslash
                        // and \x gives x.
                        default: c = text[i]; break;
                    }
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 取文字，没有时返回空字符串
        /// </summary>
        public static string Get(string key)
        {
            string text;
            return table.TryGetValue(key, out text) ? text : "";
        }

        /// <summary>
        /// 按编号取文字，并转换为调用方要的类型（没有该编号时为空字符串或类型的默认值）
        /// </summary>
        public static T Get<T>(uint id)
        {
            string text = Get(id.ToString(CultureInfo.InvariantCulture));
            if (typeof(T) == typeof(string))
            {
                return (T)(object)text;
            }
            // Empty text, whether the entry is absent or stored empty, gives default(T), for
            // example 0 for int, instead of a conversion error.
            if (text.Length == 0)
            {
                return default(T);
            }
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
