/*
 * Declares storage for day play lists, each on a DbConnection the caller supplies. Lists are
 * added, modified, deleted and found by id or by name. Several queries take a list of SysUserModel
 * along with their other criteria. FindAll and FindByModifyTime are overloaded, so the argument
 * count picks the variant.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IPlayListDAO
    {
        /// <summary>
        /// Returns a string, as Add does across these interfaces.
        /// </summary>
        string Add(DayPlayListModel dayPlayListModel, System.Data.Common.DbConnection conn);

        bool Delete(string id, System.Data.Common.DbConnection conn);

        List<DayPlayListModel> FindAll(System.Data.Common.DbConnection conn);

        /// <summary>
        /// An overload of FindAll that takes a name string and returns a list.
        /// </summary>
        List<DayPlayListModel> FindAll(string name, System.Data.Common.DbConnection conn);

        List<DayPlayListModel> FindByCreateTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        DayPlayListModel FindById(string id, System.Data.Common.DbConnection conn);

        List<DayPlayListModel> FindByModifyTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        /// <summary>
        /// The same time range as the overload above, with a user list added.
        /// </summary>
        List<DayPlayListModel> FindByModifyTime(DateTime start, DateTime end, List<SysUserModel> userList, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns one model for an exact name, while FindAll with a name returns a list.
        /// </summary>
        DayPlayListModel FindByName(string name, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a keyword string and a user list.
        /// </summary>
        List<DayPlayListModel> FindDayPlayListModelByKeyword(string keywords, List<SysUserModel> userList, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Both this method and the next take a name and a user list and return lists; they are
        /// separate operations.
        /// </summary>
        List<DayPlayListModel> FindOnlyPlayListLikeByName(string name, List<SysUserModel> userList, System.Data.Common.DbConnection conn);

        List<DayPlayListModel> FindPlayListLikeByName(string name, List<SysUserModel> userList, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Reports the outcome as a bool.
        /// </summary>
        bool Modify(DayPlayListModel dayPlayListModel, System.Data.Common.DbConnection conn);
    }
}
