/*
 * Declares storage operations for items, each on a DbConnection the caller supplies. Items are
 * added and modified one at a time and listed by element id.
 */
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IItemDAO
    {
        /// <summary>
        /// Returns a string, as Add does in the other interfaces here.
        /// </summary>
        string Add(ItemModel itemModel, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns every item under one element id as a list.
        /// </summary>
        List<ItemModel> FindByElementId(string ElementID, System.Data.Common.DbConnection conn);

        bool Modify(ItemModel itemModel, System.Data.Common.DbConnection conn);
    }
}
