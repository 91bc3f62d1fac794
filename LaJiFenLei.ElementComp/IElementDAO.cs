/*
 * Declares storage operations for elements, each on a DbConnection the caller supplies. Elements
 * are added and modified one at a time, and listed or deleted by program id.
 */
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IElementDAO
    {
        string Add(ElementModel elementModel, System.Data.Common.DbConnection conn);

        /// <summary>
        /// The parameter is named id, but the method name says deletion is keyed by program.
        /// </summary>
        bool DeleteByProgramId(string id, System.Data.Common.DbConnection conn);

        List<ElementModel> FindByProgramID(string ProgramID, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Reports the outcome as a bool, while Add returns a string.
        /// </summary>
        bool Modify(ElementModel elementModel, System.Data.Common.DbConnection conn);
    }
}
