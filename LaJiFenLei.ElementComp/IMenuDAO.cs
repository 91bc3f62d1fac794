/*
 * Declares menu queries and role assignment, each on a DbConnection the caller supplies. Menus are
 * found by id, by one role, or by a list of roles. The tree can be walked downward through direct
 * children or all descendants, and upward through the parent list. Count is overloaded, with and
 * without a user id.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IMenuDAO
    {
        /// <summary>
        /// Assigns a whole list of menu ids to one role in a single call and returns a bool.
        /// </summary>
        bool AllocateMenuToRole(string roleId, List<string> menuIdList, System.Data.Common.DbConnection conn);

        int Count(string menuId, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Adds a user id to the count. The overload is chosen by the number of string arguments.
        /// </summary>
        int Count(string sysUserId, string menuId, System.Data.Common.DbConnection conn);

        MenuModel FindByID(String menuID, System.Data.Common.DbConnection conn);

        List<MenuModel> FindByRoleID(String roleID, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes RoleModel objects rather than role id strings.
        /// </summary>
        List<MenuModel> FindByRoles(List<RoleModel> roles, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns only the direct children; FindDescendantByID covers every level below.
        /// </summary>
        List<MenuModel> FindChildrenByID(string menuID, System.Data.Common.DbConnection conn);

        List<MenuModel> FindDescendantByID(string menuID, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns menu ids as strings, while FindByRoleID returns full MenuModel objects.
        /// </summary>
        List<string> FindMenuByRole(string roleId, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Walks upward from the given menu, the opposite direction to the two methods above.
        /// </summary>
        List<MenuModel> GetParentList(string menuId, System.Data.Common.DbConnection conn);
    }
}
