using System;
using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 素材表访问类接口
    /// </summary>
    public interface IResourceDAO
    {
        /// <summary>
        /// 查询全部素材
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ResourceModel> FindAll(DbConnection conn);
        /// <summary>
        /// 添加素材
        /// </summary>
        /// <param name="resourceModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(ResourceModel resourceModel, DbConnection conn);
        /// <summary>
        /// 修改素材的信息
        /// </summary>
        /// <param name="resourceModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(ResourceModel resourceModel, DbConnection conn);
        /// <summary>
        /// 删除素材
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(string id, DbConnection conn);
        /// <summary>
        /// 通过ID查询素材
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ResourceModel FindById(string id, DbConnection conn);
        /// <summary>
        /// 通过Name查询素材
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        ResourceModel FindByName(string name, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询素材(创建时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ResourceModel> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询素材(修改时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ResourceModel> FindByModifyTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 通过ID查素材表，用于模块树
        /// </summary>
        /// <param name="id"></param>
        /// <param name="filetype"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ResourceModel> FindResourceByID(string id, string filetype, DbConnection conn);
        /// <summary>
        /// 通过文件类型查询素材,播放机用
        /// </summary>
        /// <param name="fileType"></param>
        /// <returns></returns>
        List<ResourceModel> FindByFileType(string fileType);
        /// <summary>
        /// Unlike most members here, the FindByFileType overloads take no DbConnection, so a caller
        /// cannot run them on its own connection or transaction. This form adds a server IP filter.
        /// </summary>
        List<ResourceModel> FindByFileType(string fileType, string serverIp);
        /// <summary>
        /// Narrows the server IP form further to a start and end time.
        /// </summary>
        List<ResourceModel> FindByFileType(string fileType, string serverIp, DateTime start, DateTime end);
        /// <summary>
        /// 根据名称移动服务器上的素材文件
        /// </summary>
        /// <param name="oldPathName"></param>
        /// <param name="newPathName"></param>
        /// <param name="serverId"></param>
        /// <param name="conn"></param>
        void Rename(string oldPathName, string newPathName, string serverId, DbConnection conn);
        /// <summary>
        /// 根据素材名称删除服务器上的素材（如果路径为文件夹，确保当前文件夹为空）
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool DeleteByName(string name, DbConnection conn);
        /// <summary>
        /// 批量删除素材库中素材
        /// </summary>
        /// <param name="nameList"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool DeleteByName(List<string> nameList, DbConnection conn);

    }
}
