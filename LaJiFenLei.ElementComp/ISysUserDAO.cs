using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 用户访问类接口
    /// </summary>
    public interface ISysUserDAO
    {
        /// <summary>
        /// 查询全部用户
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<SysUserModel> FindAll(DbConnection conn);
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="sysUserModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(SysUserModel sysUserModel, DbConnection conn);
        /// <summary>
        /// 修改用户的信息
        /// </summary>
        /// <param name="sysUserModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(SysUserModel sysUserModel, DbConnection conn);
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool DeleteById(string id, DbConnection conn);
        /// <summary>
        /// 批量删除用户
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool DeleteById(List<string> ids, DbConnection conn);
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool DeleteByLoginId(string loginId, DbConnection conn);
        /// <summary>
        /// 通过ID查询用户
        /// </summary>
        /// <param name="sysUserId"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        SysUserModel FindBySysUserId(string sysUserId, DbConnection conn);
        /// <summary>
        /// 通过loginID查询用户
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        SysUserModel FindByLoginId(string loginId, DbConnection conn);
        /// <summary>
        /// 通过角色查询所有用户
        /// </summary>
        /// <param name="roles">角色集合，如果唯一，需转换</param>
        /// <param name="conn">数据库连接</param>
        /// <returns></returns>
        List<SysUserModel> FindByRoles(List<RoleModel> roles, DbConnection conn);
        /// <summary>
        /// 通过区域组查询用户
        /// </summary>
        /// <param name="groups">区域组集合，如果唯一，需给转换</param>
        /// <param name="conn">数据库连接</param>
        /// <returns></returns>
        List<SysUserModel> FindByGroups(List<RegionGroupModel> groups, DbConnection conn);
        /// <summary>
        /// 给指定用户分配角色
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="roleIdList">角色ID列表</param>
        /// <param name="conn">数据库连接</param>
        /// <returns></returns>
        bool AllocateRoleToUser(string userId, List<string> roleIdList, DbConnection conn);
        /// <summary>
        /// 给指定用户分配区域
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="groupIdList">区域ID列表</param>
        /// <param name="conn">数据库连接</param>
        /// <returns></returns>
        bool AllocateGroupToUser(string userId, List<string> groupIdList, DbConnection conn);
    }
}
