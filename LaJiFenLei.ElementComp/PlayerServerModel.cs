/*
 * Bundles a player list and a server list returned together. Both lists start empty, so the
 * getters return non-null lists unless a caller assigns null.
 */
using System.Collections.Generic;

namespace LaJiFenLei
{
    /// <summary>
    /// 由多端口服务端返回的播放端列表
    /// </summary>
    public class PlayerServerModel
    {
        /// <summary>
        /// 播放端列表
        /// </summary>
        public List<PlayerModel> PlayerModelList
        {
            get { return playerModelList; }
            // The setter replaces the whole list reference rather than copying its items.
            set { playerModelList = value; }
        }
        private List<PlayerModel> playerModelList = new List<PlayerModel>();

        /// <summary>
        /// 多端口服务器列表
        /// </summary>
        public List<ServerModel> ServerModelList
        {
            get { return serverModelList; }
            set { serverModelList = value; }
        }
        private List<ServerModel> serverModelList = new List<ServerModel>();
    }
}
