/*
 * Declares storage for play list instancy records, each on a DbConnection the caller supplies.
 * Records can be added, modified, deleted, and found by id or name. They can also be listed in
 * full, by creation time, by modification time, or by play list id with a program type.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IPlayListInstancyDAO
    {
        /// <summary>
        /// Returns a string, as Add does across these interfaces.
        /// </summary>
        string Add(PlayListInstancyModel playlistInstancyModel, System.Data.Common.DbConnection conn);

        bool Delete(string id, System.Data.Common.DbConnection conn);

        List<PlayListInstancyModel> FindAll(System.Data.Common.DbConnection conn);

        List<PlayListInstancyModel> FindByCreateTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        PlayListInstancyModel FindById(string id, System.Data.Common.DbConnection conn);

        List<PlayListInstancyModel> FindByModifyTime(DateTime start, DateTime end, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns a single model for one name.
        /// </summary>
        PlayListInstancyModel FindByName(string name, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Here the program type is an int, while IDayPlayListProgramDAO.FindListByID takes it as a
        /// string.
        /// </summary>
        List<PlayListInstancyModel> FindInsertListByID(string PlayListID, int ProgramType, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Reports the outcome as a bool.
        /// </summary>
        bool Modify(PlayListInstancyModel playlistInstancyModel, System.Data.Common.DbConnection conn);
    }
}
