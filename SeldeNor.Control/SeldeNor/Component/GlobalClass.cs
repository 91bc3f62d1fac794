namespace SeldeNor.Component
{
    /// <summary>
    /// 界面文字
    /// </summary>
    public static class GlobalClass
    {
        /// <summary>
        /// 界面文字的简体中文（GB）文本：代码中的文字即以简体中文写成，原样返回
        /// </summary>
        public static string CRgetStringGB(string text)
        {
            // Null passes through as null.
            return text;
        }
    }
}
