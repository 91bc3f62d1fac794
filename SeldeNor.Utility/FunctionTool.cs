/*
 * Small static helpers that check file-name characters and numeric text, give a Chinese weekday
 * name, and list an object's public instance properties as name=value pairs.
 */
using System;
using System.Reflection;
using System.Text;

namespace SeldeNor.Utility
{
    /// <summary>
    /// 通用函数
    /// </summary>
    public class FunctionTool
    {
        /// <summary>
        /// 是否为文件名中不允许的字符
        /// </summary>
        public static bool IsLawlessChar(char keyChar)
        {
            return "\\/:*?\"<>|".IndexOf(keyChar) >= 0;
        }

        /// <summary>
        /// 是否为数字
        /// </summary>
        public static bool IsNumeric(string value)
        {
            double result;
            // Parsing follows the current culture and accepts whatever double accepts by default,
            // such as "1e3" or surrounding spaces.
            return double.TryParse(value, out result);
        }

        /// <summary>
        /// 中文星期
        /// </summary>
        public static string ChineseByEnWeek(DateTime date)
        {
            // DayOfWeek runs from Sunday = 0, so index 0 picks 日 and Saturday (6) picks 六.
            return "星期" + "日一二三四五六"[(int)date.DayOfWeek];
        }
    }

    /// <summary>
    /// 字符串工具
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// 对象的公共属性，写成 名称=值 的形式
        /// </summary>
        public static string ToString(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(obj.GetType().Name);
            sb.Append(":");
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers need index arguments and cannot be read with a null index list, so they
                // are skipped.
                if (property.GetIndexParameters().Length == 0)
                {
                    sb.Append(" ").Append(property.Name).Append("=").Append(property.GetValue(obj, null));
                }
            }
            return sb.ToString();
        }
    }
}
