/*
 * Declares storage operations for simple and advanced table records, plus a query for air records
 * created in a time range. Each one runs on a DbConnection the caller supplies. Adding returns a
 * string and modifying returns a bool. Simple tables are found by id through FindById, and
 * advanced tables through FindAdvancedTableInfoById.
 */
using System;
using System.Collections.Generic;
using LaJiFenLei.ElementComp;

namespace LaJiFenLei
{
    public interface ICompDAO
    {
        /// <summary>
        /// Takes the Simple_tableInfo defined in this assembly and returns a string.
        /// </summary>
        string Add(Simple_tableInfo simple_tableInfo, System.Data.Common.DbConnection conn);

        string AddAdvancedTableInfo(AdvancedTableInfo simple_tableInfo, System.Data.Common.DbConnection conn);

        AdvancedTableInfo FindAdvancedTableInfoById(string id, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a start and an end time and returns a list of AirInfo.
        /// </summary>
        List<AirInfo> FindAirByCreateTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        Simple_tableInfo FindById(string id, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Reports the outcome as a bool; the separate advanced-table method works the same way for
        /// AdvancedTableInfo.
        /// </summary>
        bool Modify(Simple_tableInfo simple_tableInfo, System.Data.Common.DbConnection conn);

        bool ModifyAdvancedTableInfo(AdvancedTableInfo simple_tableInfo, System.Data.Common.DbConnection conn);
    }
}
