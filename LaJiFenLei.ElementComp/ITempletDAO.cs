using System;
using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 模板访问类接口
    /// </summary>
    public interface ITempletDAO
    {
        /// <summary>
        /// 查询全部模板
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<TempletModel> FindAll(DbConnection conn);
        /// <summary>
        /// 添加模板
        /// </summary>
        /// <param name="templetModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(TempletModel templetModel, DbConnection conn);
        /// <summary>
        /// 修改模板的信息
        /// </summary>
        /// <param name="templetModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(TempletModel templetModel, DbConnection conn);
        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(string id, DbConnection conn);
        /// <summary>
        /// 通过ID查询模板
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        TempletModel FindById(string id, DbConnection conn);
        /// <summary>
        /// 通过Name查询模板
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        TempletModel FindByName(string name, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询模板(创建时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<TempletModel> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询模板(修改时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<TempletModel> FindByModifyTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 根据模板名查询模板
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<TempletModel> FindAll(string name, DbConnection conn);
    }
}
