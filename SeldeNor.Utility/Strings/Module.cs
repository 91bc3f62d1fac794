/*
 * Each of the ten generic methods passes its id unchanged to StringTable.Get<T>, so they differ
 * only in name and all read the same table. An id with no entry gives an empty string when T is
 * string and default(T) otherwise. A text that cannot convert to T throws.
 */
using SeldeNor.Utility;

/// <summary>
/// 客户端（SeldeNor.Office）与扫描控件（ZALRAREX.TwainFast）的界面文字：按编号从文字表取出
/// </summary>
public static class Module
{
    public static T Cmile_96_1D2C15806B<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_58B756F3C5<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_7E484344C7<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_8B1B0D4E5D<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_975B559C60<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_A90241DC06<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_AF91824183<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_B2A53A7A8E<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_CA96B813E2<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_D52CD776B9<T>(uint id) { return StringTable.Get<T>(id); }
}
