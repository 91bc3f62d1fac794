using System;
using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 服务器访问类接口
    /// </summary>
    public interface IServerDAO
    {
        /// <summary>
        /// 查询全部服务器
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ServerModel> FindAll(DbConnection conn);
        /// <summary>
        /// 添加服务器
        /// </summary>
        /// <param name="serverModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(ServerModel serverModel, DbConnection conn);
        /// <summary>
        /// 修改服务器的信息
        /// </summary>
        /// <param name="serverModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(ServerModel serverModel, DbConnection conn);
        /// <summary>
        /// 删除服务器
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(string id, DbConnection conn);
        /// <summary>
        /// 批量删除服务器
        /// </summary>
        /// <param name="idList">服务器id列表</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(List<string> idList, DbConnection conn);
        /// <summary>
        /// 通过ID查询服务器
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ServerModel FindById(string id, DbConnection conn);
        /// <summary>
        /// 通过Name查询服务器
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ServerModel FindByName(string name, DbConnection conn);
        /// <summary>
        /// 通过Mac查询服务器
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ServerModel FindByMac(string name, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询服务器(创建时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ServerModel> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询服务器(修改时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ServerModel> FindByModifyTime(DateTime start, DateTime end, DbConnection conn);

        /// <summary>
        /// 根据组编号查询服务器
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        List<ServerModel> FindByGroupId(string groupId, DbConnection conn);

        /// <summary>
        /// FindByIp and FindByIP differ only in letter case. This one returns every matching server
        /// as a list, while FindByIP returns a single ServerModel.
        /// </summary>
        List<ServerModel> FindByIp(string ip, DbConnection conn);

        /// <summary>
        /// Single-result lookup by IP. When several servers may share an IP, call FindByIp to get
        /// them all.
        /// </summary>
        ServerModel FindByIP(string ip, DbConnection conn);

        /// <summary>
        /// 根据创建时间寻找创建时间是离现在的服务器
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        ServerModel FindLastServer(DbConnection conn);
    }
}
