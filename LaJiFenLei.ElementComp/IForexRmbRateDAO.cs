/*
 * Declares storage for two record types, ExchangerateInfo and ForexrmbrateInfo, each on a
 * DbConnection the caller supplies. Add and Modify are overloaded, so the compile-time type of the
 * argument picks which record type is written. Lookups go by code or by symbol. Time-range queries
 * and the delete use either the create time or the last time.
 */
using System;
using System.Collections.Generic;
using LaJiFenLei.ElementComp;

namespace LaJiFenLei
{
    public interface IForexRmbRateDAO
    {
        string Add(ExchangerateInfo exchangerateInfo, System.Data.Common.DbConnection conn);

        /// <summary>
        /// An Add overload for ForexrmbrateInfo. A variable typed as ExchangerateInfo would bind to
        /// the overload above instead.
        /// </summary>
        string Add(ForexrmbrateInfo forexrmbrateInfo, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a record as well as a start and end time, and returns an int.
        /// </summary>
        int DeleteForexrmbrateByLastTime(ForexrmbrateInfo forexrmbrateInfo, DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Looks up one ExchangerateInfo by the string given as p.
        /// </summary>
        ExchangerateInfo FindExchangerateByCode(string p, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes no filter and returns a list of ExchangerateInfo.
        /// </summary>
        List<ExchangerateInfo> FindExchangerateInfoList(System.Data.Common.DbConnection conn);

        /// <summary>
        /// Filters by creation time. The next method filters the same records by last time.
        /// </summary>
        List<ForexrmbrateInfo> FindForexrmbrateByCreateTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        List<ForexrmbrateInfo> FindForexrmbrateByLastTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns one ForexrmbrateInfo per symbol.
        /// </summary>
        ForexrmbrateInfo FindForexrmbrateBySymbol(string symbol, System.Data.Common.DbConnection conn);

        bool Modify(ExchangerateInfo exchangerateInfo, System.Data.Common.DbConnection conn);

        /// <summary>
        /// A Modify overload chosen for ForexrmbrateInfo arguments, returning a bool like its twin.
        /// </summary>
        bool Modify(ForexrmbrateInfo forexrmbrateInfo, System.Data.Common.DbConnection conn);
    }
}
