/*
 * Declares storage for operation log records, each on a DbConnection the caller supplies. Records
 * can be added, modified, deleted and found by id. They can also be listed in full, by creation
 * time, by modification time, or by a time range together with a message string.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IOperationLogDAO
    {
        /// <summary>
        /// Returns a string, as Add does across these interfaces.
        /// </summary>
        string Add(OperationLogModel operationLogModel, System.Data.Common.DbConnection conn);

        bool Delete(string id, System.Data.Common.DbConnection conn);

        List<OperationLogModel> FindAll(System.Data.Common.DbConnection conn);

        /// <summary>
        /// Combines a start time, an end time and a message string in one query.
        /// </summary>
        List<OperationLogModel> FindByCondition(DateTime start, DateTime end, string msg, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Filters by creation time. FindByModifyTime takes the same arguments but filters on
        /// modification time.
        /// </summary>
        List<OperationLogModel> FindByCreateTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        OperationLogModel FindById(string id, System.Data.Common.DbConnection conn);

        List<OperationLogModel> FindByModifyTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Reports the outcome as a bool.
        /// </summary>
        bool Modify(OperationLogModel operationLogModel, System.Data.Common.DbConnection conn);
    }
}
