/*
 * Declares FTP configuration storage, each operation on a DbConnection the caller supplies. FTP
 * servers are added, listed and modified. One client MAC address leads to both the client model
 * and a server model. SetFtpServerIP takes a bare IP string.
 */
using System.Collections.Generic;

namespace LaJiFenLei
{
    public interface IFtpDAO
    {
        /// <summary>
        /// Returns a bool, while the other interfaces' add methods return a string.
        /// </summary>
        bool AddFtpServer(FtpServerModel ftpServerMode, System.Data.Common.DbConnection connl);

        List<FtpServerModel> FindAllFtpServer(System.Data.Common.DbConnection connl);

        /// <summary>
        /// Keyed by a MAC address string rather than by an id.
        /// </summary>
        FtpClientModel GetFtpClientModelByFtpClientMac(string mac, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Uses the same client MAC as the previous method, but returns a server model.
        /// </summary>
        FtpServerModel GetFtpServerModelByFtpClientMac(string mac, System.Data.Common.DbConnection conn);

        bool ModifyFtpServer(FtpServerModel ftpServerMode, System.Data.Common.DbConnection connl);

        /// <summary>
        /// Takes only the IP string and the connection, with no server id.
        /// </summary>
        bool SetFtpServerIP(string ip, System.Data.Common.DbConnection conn);
    }
}
