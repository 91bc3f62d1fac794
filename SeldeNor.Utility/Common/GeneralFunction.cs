using System;

namespace SeldeNor.Utility.Common
{
    /// <summary>
    /// 程序公共信息
    /// </summary>
    public class GeneralFunction
    {
        /// <summary>
        /// 程序目录（以目录分隔符结尾）
        /// </summary>
        public static string ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
    }
}
