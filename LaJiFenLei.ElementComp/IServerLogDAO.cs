/*
 * Adds, deletes, modifies and looks up server log records through a DbConnection the caller
 * supplies. Add returns a string here rather than the bool the player log interface gives.
 * FindByCondition narrows a start and end range further by a message string.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    public interface IServerLogDAO
    {
        string Add(ServerLogModel serverLogModel, DbConnection conn);
        bool Delete(string id, DbConnection conn);
        bool Modify(ServerLogModel serverLogModel, DbConnection conn);
        List<ServerLogModel> FindAll(DbConnection conn);
        ServerLogModel FindById(string id, DbConnection conn);
        List<ServerLogModel> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// Same start and end range shape as FindByCreateTime, but matched against modification
        /// time.
        /// </summary>
        List<ServerLogModel> FindByModifyTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 按照记录记录内容查询
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="msg"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<ServerLogModel> FindByCondition(DateTime start, DateTime end, string msg, DbConnection conn);
    }
}
