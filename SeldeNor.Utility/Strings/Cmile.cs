/*
 * Fetches a startup-screen string from StringTable by numeric ID.
 */
using SeldeNor.Utility;

/// <summary>
/// 启动画面（FRM_InitView）的文字：按编号从文字表取出
/// </summary>
public static class Cmile
{
    public static string Decode(uint id)
    {
        return StringTable.Get<string>(id);
    }
}
