/*
 * Holds the table and column names used to build SQL over the property-object tables, as
 * compile-time constants so every caller spells them the same way.
 */
namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 属性对象（字段）所在的数据表
    /// </summary>
    internal static class ProObject
    {
        public const string SetupDataTable = "SetupData";

        /// <summary>
        /// 索引模板所用的字段（查询字段是否被引用）
        /// </summary>
        public const string FieldUseTable = "FieldUse";
    }

    /// <summary>
    /// 属性对象数据表的列名
    /// </summary>
    internal static class Item
    {
        public const string ProType_ID = "ProID";
        public const string ProType_Name = "Name";
        public const string Field_CtrolType = "Ctrol";
        public const string Field_ValueType = "Value";
        /// <summary>
        /// Field_Ctrol and FieldCtrol carry the same string, so both name one column.
        /// </summary>
        public const string Field_Ctrol = "FieldCtrol";
        public const string FieldCtrol = "FieldCtrol";
    }
}
