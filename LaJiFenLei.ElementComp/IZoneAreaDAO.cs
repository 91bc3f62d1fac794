using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 分区分屏访问接口类
    /// </summary>
    public interface IZoneAreaDAO
    {
        /// <summary>
        /// 添加屏幕
        /// </summary>
        /// <param name="areaModel">屏幕实体</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Add(AreaModel areaModel, DbConnection conn);
        /// <summary>
        /// 添加分区
        /// </summary>
        /// <param name="zoneModel">分区实体</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Add(ZoneModel zoneModel, DbConnection conn);
        /// <summary>
        /// 移除屏幕
        /// </summary>
        /// <param name="areaModel">屏幕实体</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(AreaModel areaModel, DbConnection conn);
        /// <summary>
        /// 移除分区
        /// </summary>
        /// <param name="zoneModel">分区实体</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(ZoneModel zoneModel, DbConnection conn);
        /// <summary>
        /// 查找所有屏幕
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<AreaModel> FindAllArea(DbConnection conn);
        /// <summary>
        /// 通过ID查询屏幕
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        AreaModel FindAreaByID(string id, DbConnection conn);
        /// <summary>
        /// 查找所有分区
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ZoneModel> FindAllZone(DbConnection conn);
        /// <summary>
        /// 通过ID查询分区
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ZoneModel FindZoneByID(string id, DbConnection conn);
        /// <summary>
        /// 通过areaID查找指定屏幕中所有分区
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<AreaModel> FindAreaByZoneID(string id, DbConnection conn);
        /// <summary>
        /// 修改屏幕
        /// </summary>
        /// <param name="areaModel">屏幕实体</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(AreaModel areaModel, DbConnection conn);
        /// <summary>
        /// 修改分区
        /// </summary>
        /// <param name="zoneModel">分区实体</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(ZoneModel zoneModel, DbConnection conn);
        /// <summary>
        /// 获取所有屏幕信息，如果所有无引用的分区，屏幕状态为空闲，如果有引用的分区，屏幕状态为使用
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool ResetAreaState(DbConnection conn);
    }
}
