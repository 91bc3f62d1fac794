/*
 * Declares storage for play list send records, each on a DbConnection the caller supplies. Records
 * can be added, modified, deleted and found by id, name, MAC or time. FindAll and FindByChecked
 * each have three overloads that add, step by step, a list of MACs and a message string. Other
 * operations append a remark, check a send record, and list future sends for one player MAC.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IPlayListSendDAO
    {
        /// <summary>
        /// Returns a string, as Add does across these interfaces.
        /// </summary>
        string Add(PlayListSendModel playlistSendModel, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a record id and a state string, and returns a bool.
        /// </summary>
        bool AppendRemark(string id, string state, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a whole send model and returns a bool.
        /// </summary>
        bool CheckPlayListSend(PlayListSendModel playlistSendModel, System.Data.Common.DbConnection conn);

        bool Delete(string id, System.Data.Common.DbConnection conn);

        List<PlayListSendModel> FindAll(System.Data.Common.DbConnection conn);

        /// <summary>
        /// Narrows the full listing with a list of MAC strings; the next overload adds a message
        /// string.
        /// </summary>
        List<PlayListSendModel> FindAll(List<string> macs, System.Data.Common.DbConnection conn);

        List<PlayListSendModel> FindAll(List<string> macs, string msg, System.Data.Common.DbConnection conn);

        /// <summary>
        /// The checked value is passed as a string. The two overloads after this one add MACs, then
        /// a message.
        /// </summary>
        List<PlayListSendModel> FindByChecked(string checkedValue, System.Data.Common.DbConnection conn);

        List<PlayListSendModel> FindByChecked(string checkedValue, List<string> macs, System.Data.Common.DbConnection conn);

        List<PlayListSendModel> FindByChecked(string checkedValue, List<string> macs, string msg, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Filters by creation time. FindByModifyTime takes the same arguments but filters on
        /// modification time.
        /// </summary>
        List<PlayListSendModel> FindByCreateTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        PlayListSendModel FindById(string id, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns one record for a MAC and an int play list type.
        /// </summary>
        PlayListSendModel FindByMac(string mac, int playListType, System.Data.Common.DbConnection conn);

        List<PlayListSendModel> FindByModifyTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        PlayListSendModel FindByName(string name, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a player MAC and an int p, and returns a list.
        /// </summary>
        List<PlayListSendModel> FindFuturePlayListSendList(String playerMac, int p, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Reports the outcome as a bool.
        /// </summary>
        bool Modify(PlayListSendModel playlistSendModel, System.Data.Common.DbConnection conn);
    }
}
