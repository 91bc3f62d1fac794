/*
 * Loads index templates through ImpTemplate. GetIndexTemplate reads the template header and, when
 * one exists, fills it using FullIndexTemplateFields. That method appends each field returned for
 * the template's ID, in order. GetAllIndexTemplates returns headers only.
 */
using SeldeNor.Entity.Template;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.Template
{
    /// <summary>
    /// 索引模板
    /// </summary>
    public class IndexTemplateProxy
    {
        /// <summary>
        /// 读取索引模板及其字段，没有时返回 null
        /// </summary>
        public static IndexTemplate GetIndexTemplate(string templateId)
        {
            IndexTemplate indexTemplate = new ImpTemplate().GetIndexTemplateInfo(templateId);
            if (indexTemplate != null)
            {
                // A missing template returns null without querying for fields.
                FullIndexTemplateFields(ref indexTemplate);
            }
            return indexTemplate;
        }

        /// <summary>
        /// 读取全部索引模板（不含字段）
        /// </summary>
        public static IndexTemplateList GetAllIndexTemplates()
        {
            return new ImpTemplate().GetAllIndexTemplates();
        }

        /// <summary>
        /// 给索引模板填入它的字段
        /// </summary>
        public static void FullIndexTemplateFields(ref IndexTemplate indexTemplate)
        {
            FieldList fieldList = new ImpTemplate().GetIndexFields(indexTemplate.ID);
            // A null field list leaves the template unchanged rather than raising an error.
            for (int i = 0; fieldList != null && i < fieldList.Length; i++)
            {
                indexTemplate.AddField(fieldList[i]);
            }
        }
    }
}
