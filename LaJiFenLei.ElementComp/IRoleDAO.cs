using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 角色访问类接口
    /// </summary>
    public interface IRoleDAO
    {
        /// <summary>
        /// 查询全部角色
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<RoleModel> FindAll(DbConnection conn);
        /// <summary>
        /// 添加角色
        /// </summary>
        /// <param name="roleModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(RoleModel roleModel, DbConnection conn);
        /// <summary>
        /// 修改角色的信息
        /// </summary>
        /// <param name="roleModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(RoleModel roleModel, DbConnection conn);
        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool DeleteById(string id, DbConnection conn);
        /// <summary>
        /// 删除多个角色
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool DeleteById(List<string> ids, DbConnection conn);
        /// <summary>
        /// 通过ID查询角色
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        RoleModel FindByRoleId(string roleId, DbConnection conn);
        /// <summary>
        /// 通过Name查询角色
        /// </summary>
        /// <param name="roleName"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        RoleModel FindByRoleName(string roleName, DbConnection conn);
        /// <summary>
        /// 通过用户ID查询角色
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<RoleModel> FindByUserID(string userID, DbConnection conn);
    }
}
