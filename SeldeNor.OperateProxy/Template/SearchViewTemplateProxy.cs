/*
 * Reads, creates and updates search-result display templates by forwarding each call to a new
 * ImpSvTemplate. Create and update return its boolean directly rather than a ReturnMessage.
 */
using SeldeNor.Entity.Template;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.Template
{
    /// <summary>
    /// 检索结果的显示模板
    /// </summary>
    public class SearchViewTemplateProxy
    {
        public static SearchViewIndexTemplate GetSvTemplateInfo(string templateId)
        {
            return new ImpSvTemplate().GetSvTemplateInfo(templateId);
        }

        public static bool CreateSvTemplate(SearchViewIndexTemplate searchViewIndexTemplate)
        {
            return new ImpSvTemplate().CreateSvTemplate(searchViewIndexTemplate);
        }

        public static bool UpdateSvTemplate(SearchViewIndexTemplate searchViewIndexTemplate)
        {
            return new ImpSvTemplate().UpdateSvTemplate(searchViewIndexTemplate);
        }
    }
}
