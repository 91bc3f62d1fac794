/*
 * Inserts one player hardware record on the given connection, reporting a bool.
 */
using System.Data.Common;

namespace LaJiFenLei
{
    public interface IPlayerHardwareInfoDAO
    {
        bool Add(PlayerHardwareInfoModel playerhardwareModel, DbConnection conn);
    }
}
