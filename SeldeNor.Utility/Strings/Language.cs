/*
 * Forwards text lookups to StringTable. The five generic Cmile_96_ methods each fetch an entry of
 * type T by numeric ID, and GetMessage and GetMessageString both fetch a string by code key.
 */
namespace SeldeNor.Utility
{
    /// <summary>
    /// 文件夹视图的界面文字：按编号（与 Module1 同一文字表）或按消息代码（如 M072）取出
    /// </summary>
    public static class Language
    {
        public static T Cmile_96_05D28C916D<T>(uint id) { return StringTable.Get<T>(id); }

        public static T Cmile_96_83AAD33E1D<T>(uint id) { return StringTable.Get<T>(id); }

        public static T Cmile_96_C8DD2DF4E0<T>(uint id) { return StringTable.Get<T>(id); }

        public static T Cmile_96_E2F0622090<T>(uint id) { return StringTable.Get<T>(id); }

        public static T Cmile_96_E65BC236DD<T>(uint id) { return StringTable.Get<T>(id); }

        /// <summary>
        /// 按消息代码取提示文字
        /// </summary>
        public static string GetMessage(string code)
        {
            // GetMessage and GetMessageString have identical bodies, so either can be used.
            return StringTable.Get(code);
        }

        /// <summary>
        /// 按消息代码取提示文字
        /// </summary>
        public static string GetMessageString(string code)
        {
            return StringTable.Get(code);
        }
    }
}
