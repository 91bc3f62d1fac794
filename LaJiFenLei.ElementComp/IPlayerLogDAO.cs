/*
 * Adds, deletes, modifies and looks up player log records, passing the caller's DbConnection
 * through every call. Besides fetching by id or all at once, it queries by creation or
 * modification time range, or by a range plus a message string.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
   public interface IPlayerLogDAO
    {
       bool Add(PlayerLogModel playerLogModel, DbConnection conn);
       bool Delete(string id, DbConnection conn);
       bool Modify(PlayerLogModel playerLogModel, DbConnection conn);
       List<PlayerLogModel> FindAll(DbConnection conn);
       PlayerLogModel FindById(string id, DbConnection conn);
       List<PlayerLogModel> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);
       List<PlayerLogModel> FindByModifyTime(DateTime start, DateTime end, DbConnection conn);
       /// <summary>
       /// Unlike Add, which gives back only a bool, this returns a string.
       /// </summary>
       string AddReturnsID(PlayerLogModel playerLogModel, DbConnection conn);
       List<PlayerLogModel> FindByCondition(DateTime start, DateTime end, string msg, DbConnection conn);
    }
}
