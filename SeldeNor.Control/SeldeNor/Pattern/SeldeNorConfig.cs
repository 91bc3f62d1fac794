using SeldeNor.Utility;

namespace SeldeNor.Pattern
{
    /// <summary>
    /// 全局界面文字：按消息名从界面文字表取出
    /// </summary>
    public static class SeldeNorConfig
    {
        /// <summary>
        /// This is a thin pass-through: the message name goes straight to Language.GetMessage.
        /// </summary>
        public static string GetGlobalMessage(string name)
        {
            return Language.GetMessage(name);
        }
    }
}
