/*
 * Manages index field definitions through a new ImpFields per call. Create and update wrap the
 * boolean result in a ReturnMessage that names the field. Deletion first asks IsUsedField whether
 * an index template uses the field within its first indexFieldsCount fields, and refuses with a
 * message if it does.
 */
using SeldeNor.Entity.Template;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.Template
{
    /// <summary>
    /// 索引字段
    /// </summary>
    public class FieldsProxy
    {
        public static FieldList GetAllFields()
        {
            return new ImpFields().GetAllFields();
        }

        public static bool IsExistField(string fieldId)
        {
            return new ImpFields().IsExistField(fieldId);
        }

        /// <summary>
        /// 字段是否被索引模板的前 indexFieldsCount 个字段引用
        /// </summary>
        public static bool IsUsedField(string fieldId, int indexFieldsCount)
        {
            return new ImpFields().IsUsedField(fieldId, indexFieldsCount);
        }

        public static ReturnMessage CreateField(Fields fields)
        {
            return ReturnMessage.Result(new ImpFields().CreateField(fields), "建立字段“" + fields.Name + "”失败。");
        }

        public static ReturnMessage UpdateField(Fields fields)
        {
            return ReturnMessage.Result(new ImpFields().UpdateField(fields), "修改字段“" + fields.Name + "”失败。");
        }

        /// <summary>
        /// 删除字段；字段被索引模板使用时不删除
        /// </summary>
        public static ReturnMessage DeleteField(Fields fields, int indexFieldsCount)
        {
            // The usage check is done by the field's ID, before any deletion is attempted.
            if (IsUsedField(fields.ID, indexFieldsCount))
            {
                return ReturnMessage.Result(false, "字段“" + fields.Name + "”正被索引模板使用，不能删除。");
            }
            // The delete itself is keyed by the field's Name, while the usage check above used its
            // ID.
            return ReturnMessage.Result(new ImpFields().DeleteField(fields.Name), "删除字段“" + fields.Name + "”失败。");
        }
    }
}
