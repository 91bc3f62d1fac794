/*
 * Exposes the field-setting screen's text as read-only static properties. Each one reads
 * StringTable under "Function." plus its own property name; for example, BtnSave reads
 * "Function.BtnSave". Nothing is stored here, so every read performs a fresh lookup. Renaming a
 * property without renaming its table key changes which key is requested.
 */
namespace SeldeNor.Utility
{
    /// <summary>
    /// 字段项设置（CO_FieldsSetting）的文字
    /// </summary>
    public static class Function
    {
        public static string RegardMessage { get { return StringTable.Get("Function.RegardMessage"); } }

        public static string DefaultNameItem { get { return StringTable.Get("Function.DefaultNameItem"); } }

        /// <summary>
        /// These keys keep the exact casing of the property names, like the rest.
        /// </summary>
        public static string VAModuleCode { get { return StringTable.Get("Function.VAModuleCode"); } }

        public static string VMODULEPAR { get { return StringTable.Get("Function.VMODULEPAR"); } }

        public static string BtnAddItem { get { return StringTable.Get("Function.BtnAddItem"); } }

        public static string BtnSave { get { return StringTable.Get("Function.BtnSave"); } }

        public static string SysErrorMsg { get { return StringTable.Get("Function.SysErrorMsg"); } }

        public static string ConfirmCancel { get { return StringTable.Get("Function.ConfirmCancel"); } }

        public static string Prompt { get { return StringTable.Get("Function.Prompt"); } }

        public static string FieldExistMsg { get { return StringTable.Get("Function.FieldExistMsg"); } }

        public static string SaveErr { get { return StringTable.Get("Function.SaveErr"); } }

        public static string OtherMsgPrefix { get { return StringTable.Get("Function.OtherMsgPrefix"); } }

        public static string OtherIndexErrorMsg { get { return StringTable.Get("Function.OtherIndexErrorMsg"); } }

        public static string ProMsg { get { return StringTable.Get("Function.ProMsg"); } }

        public static string ProCaption { get { return StringTable.Get("Function.ProCaption"); } }

        public static string ProExceptionMsg { get { return StringTable.Get("Function.ProExceptionMsg"); } }
    }
}
