/*
 * Holds a single `WS` client that every proxy class shares through `ws`. The client is created on
 * first access, with its `Url` taken from the application settings. `RunKey` is a global value
 * that other proxies send along with some calls.
 */
using SeldeNor.OperateWebProxy.SynoRixWeb;

namespace SeldeNor.OperateWebProxy
{
    /// <summary>
    /// Web Service代理类
    /// </summary>
    public class WebServiceProxy
    {
        /// <summary>
        /// 通讯对象全局变量
        /// </summary>
        private static WS mCoormswebservice;
        /// <summary>
        ///全局唯一的应用密钥
        /// </summary>
        public static string RunKey = "";
        /// <summary>
        /// 通讯对象属性
        /// </summary>
        public static WS ws
        {
            get
            {
                // The client is built only once; every later access returns the same instance.
                if (mCoormswebservice == null)
                {
                    mCoormswebservice = new WS();
                    // The URL is read only at creation time, so a settings change after first use
                    // does not reach the existing client.
                    mCoormswebservice.Url = Properties.Settings.Default.SynoRix_OperateWebProxy_SynoRixWeb_WS;
                }
                return mCoormswebservice;
            }
        }
    }
}
