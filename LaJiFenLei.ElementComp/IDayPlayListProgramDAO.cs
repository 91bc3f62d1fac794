/*
 * Declares storage operations for the records that link day play lists to programs, each on a
 * DbConnection the caller supplies. Records can be deleted by their own id or by program id.
 */
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IDayPlayListProgramDAO
    {
        string Add(DayPlayList_ProgramModel dayPlayList_ProgramModel, System.Data.Common.DbConnection conn);

        bool Delete(string id, System.Data.Common.DbConnection conn);

        bool DeleteByProgramId(string programId, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns a list even though it takes a single id, so more than one record can come back.
        /// </summary>
        List<DayPlayList_ProgramModel> FindById(string id, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns DayPlayListProgramModel, a different type from the DayPlayList_ProgramModel the
        /// other methods use. It filters by play list id and a program type passed as a string.
        /// </summary>
        List<DayPlayListProgramModel> FindListByID(string DayPlayListID, string ProgramType, System.Data.Common.DbConnection conn);
    }
}
