/*
 * All five methods pass the id straight to StringTable.Get<T>, so their results come from the same
 * table and follow its empty-string and default(T) rules.
 */
using SeldeNor.Utility;

/// <summary>
/// 控件库（SeldeNor.Control）的界面文字：按编号从文字表取出
/// </summary>
public static class Module1
{
    public static T Cmile_96_05D28C916D<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_83AAD33E1D<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_C8DD2DF4E0<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_E2F0622090<T>(uint id) { return StringTable.Get<T>(id); }

    public static T Cmile_96_E65BC236DD<T>(uint id) { return StringTable.Get<T>(id); }
}
