using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 模板元素访问类接口
    /// </summary>
    public interface ITempleteElementDAO
    {
        /// <summary>
        /// 查询全部模板元素
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<TempletElementModel> FindAll(DbConnection conn);
        /// <summary>
        /// 添加模板元素
        /// </summary>
        /// <param name="templetElementModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(TempletElementModel templetElementModel, DbConnection conn);
        /// <summary>
        /// 修改模板元素的信息
        /// </summary>
        /// <param name="templetElementModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(TempletElementModel templetElementModel, DbConnection conn);
    }
}
