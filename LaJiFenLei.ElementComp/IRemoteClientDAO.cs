/*
 * Looks up a single RemoteClientModel by a code string.
 */
using System.Data.Common;

namespace LaJiFenLei
{
    public interface IRemoteClientDAO
    {
        RemoteClientModel GetRemoteClientByCode(string code, DbConnection conn);
    }
}
