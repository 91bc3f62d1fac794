/*
 * Links objects to index templates and their values. GetObjectIndexTemplate finds which template
 * an object uses, reloads that template with its fields through IndexTemplateProxy, and fills each
 * field's Value from ImpObjectTemplate.FullIndexTemplateValue. Create, update and copy write such
 * a template back for an object.
 */
using SeldeNor.Entity.Template;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.Template
{
    /// <summary>
    /// 对象（目录、文档、文档袋）的索引模板及其索引值
    /// </summary>
    public class ObjectIndexTemplateProxy
    {
        /// <summary>
        /// 读取对象所用的索引模板，字段带上对象的索引值；对象没有索引模板时返回 null
        /// </summary>
        public static IndexTemplate GetObjectIndexTemplate(string objectId)
        {
            ImpObjectTemplate impObjectTemplate = new ImpObjectTemplate();
            IndexTemplate objectTemplate = impObjectTemplate.GetObjectIndexTemplate(objectId);
            if (objectTemplate == null)
            {
                return null;
            }
            // The object's record supplies only the template ID; the full field list comes from
            // the template store.
            IndexTemplate indexTemplate = IndexTemplateProxy.GetIndexTemplate(objectTemplate.ID);
            if (indexTemplate == null)
            {
                // If the template itself cannot be loaded, the object's bare record is returned
                // without values.
                return objectTemplate;
            }
            string[] values = impObjectTemplate.FullIndexTemplateValue(objectId, indexTemplate.FieldsCount);
            // Values are matched to fields by position, up to the shorter of the two: with 5
            // fields and 3 values, fields 3 and 4 are left as loaded.
            for (int i = 0; i < values.Length && i < indexTemplate.FieldsCount; i++)
            {
                indexTemplate[i].Value = values[i];
            }
            return indexTemplate;
        }

        /// <summary>
        /// 为对象建立索引模板及其索引值
        /// </summary>
        public static ReturnMessage CreateIndexTemplate(string objectId, IndexTemplate indexTemplate)
        {
            return ReturnMessage.Result(new ImpObjectTemplate().CreateObjectIndexTemplate(objectId, indexTemplate), "保存索引模板“" + indexTemplate.Name + "”失败。");
        }

        public static ReturnMessage UpdateObjectIndexTemplate(string objectId, IndexTemplate indexTemplate)
        {
            return ReturnMessage.Result(new ImpObjectTemplate().UpdateObjectIndexTemplate(objectId, indexTemplate), "修改索引模板“" + indexTemplate.Name + "”失败。");
        }

        /// <summary>
        /// 复制目录或文档时，把源对象的索引模板及索引值给新对象
        /// </summary>
        internal static void CopyObjectIndexTemplate(string sourceObjectId, string targetObjectId)
        {
            IndexTemplate indexTemplate = GetObjectIndexTemplate(sourceObjectId);
            if (indexTemplate != null)
            {
                // The copy uses the filled template, so the new object also gets the source's
                // values. A source without a template copies nothing, and the create result is not
                // checked.
                CreateIndexTemplate(targetObjectId, indexTemplate);
            }
        }
    }
}
