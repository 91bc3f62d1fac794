/*
 * Declares permission-action queries, each run on a DbConnection the caller supplies. There are
 * two counts: by action alone, or by user and action. A third query lists the action ids granted
 * to a role.
 */
using System.Collections.Generic;

namespace LaJiFenLei
{
    /// <summary>
    /// 操作权限
    /// </summary>
    public interface IActionDAO
    { 
        int Count(string actionId, System.Data.Common.DbConnection conn);

        /// <summary>
        /// An overload of Count that adds a user id. Which overload runs is chosen by the number of
        /// string arguments.
        /// </summary>
        int Count(string sysUserId, string actionId, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns action ids as strings, not action models.
        /// </summary>
        List<string> FindActionByRole(string roleId, System.Data.Common.DbConnection conn);
    }
}
