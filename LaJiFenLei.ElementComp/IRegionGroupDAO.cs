using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

namespace LaJiFenLei
{
    /// <summary>
    /// Region groups form a tree. FindChildrenByGroupId returns one level only, while
    /// FindDescendantGroups returns every level below a group.
    /// </summary>
    public interface IRegionGroupDAO
    {
        /// <summary>
        /// 查询全部区域组
        /// </summary>
        /// <returns></returns>
        List<RegionGroupModel> FindAll(DbConnection conn);
        /// <summary>
        /// 加入区域组
        /// </summary>
        /// <param name="regionGroupModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(RegionGroupModel regionGroupModel, DbConnection conn);
        /// <summary>
        /// 修改区域组
        /// </summary>
        /// <param name="regionGroupModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(RegionGroupModel regionGroupModel, DbConnection conn);
        /// <summary>
        /// 删除区域组
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(string id, DbConnection conn);
        /// <summary>
        /// 通过ID查询区域组
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        RegionGroupModel FindById(string id, DbConnection conn);
        /// <summary>
        /// 通过Name查询区域组
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        RegionGroupModel FindByName(string name, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询区域组(创建时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<RegionGroupModel> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询区域组(修改时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<RegionGroupModel> FindByModifyTime(DateTime start, DateTime end, DbConnection conn);

        /// <summary>
        /// 通过用户ID查询区域组
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>        
        List<RegionGroupModel> FindByUserID(string userID, DbConnection conn);
        /// <summary>
        /// 通过播放机的ID查询区域组
        /// </summary>
        /// <param name="playerID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<RegionGroupModel> FindByPlayerID(string playerID, DbConnection conn);



        /// <summary>
        /// 根据输入组编号查询下面一层子组集合不查询孙级别组
        /// </summary>
        /// <param name="fatherGroupID">组编号</param>
        /// <returns>子组集合</returns>
        List<RegionGroupModel> FindChildrenByGroupId(string fatherGroupID, DbConnection conn);

        /// <summary>
        /// Overload of FindAll limited to the given group ids, unlike the connection-only form that
        /// returns every group.
        /// </summary>
        List<RegionGroupModel> FindAll(List<string> ids, DbConnection conn);

        /// <summary>
        /// 通过当前组编号查询当前组节点下的所有孩子节点
        /// </summary>
        /// <param name="groupID">组编号</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<RegionGroupModel> FindDescendantGroups(string groupID, DbConnection conn);

        /// <summary>
        /// Same source as FindAll, but returned as a DataTable for callers that need rows rather
        /// than RegionGroupModel objects.
        /// </summary>
        DataTable FindAllDataTable(DbConnection conn);

        /// <summary>
        /// Returns a list, so one led id can map to several groups.
        /// </summary>
        List<RegionGroupModel> GetGroupListByLedId(string ledId, DbConnection conn);
    }
}
