using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 远程调用日志访问类接口
    /// </summary>
    public interface IRemoteInvokeLogDAO
    {
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="log">远程调用日志实体</param>
        /// <param name="conn">连接对象</param>
        /// <returns></returns>
        string Add(RemoteInvokeLogModel log, DbConnection conn);
    }
}
