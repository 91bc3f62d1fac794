using System;
using System.Collections.Generic;
using System.Data.Common;

namespace LaJiFenLei
{
    /// <summary>
    /// 播放机访问类接口
    /// </summary>
    public interface IPlayerDAO
    {
        /// <summary>
        /// 查询全部播放机
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<PlayerModel> FindAll(DbConnection conn);
        /// <summary>
        /// 添加播放机
        /// </summary>
        /// <param name="playerModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        string Add(PlayerModel playerModel, DbConnection conn);

        /// <summary>
        /// Overload of Add that also takes a region group id; like the two-argument form it returns
        /// a string.
        /// </summary>
        string Add(PlayerModel playerModel, string groupId, DbConnection conn);

        /// <summary>
        /// 修改播放机的信息
        /// </summary>
        /// <param name="playerModel"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Modify(PlayerModel playerModel, DbConnection conn);
        /// <summary>
        /// 删除播放机
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(string id, DbConnection conn);
        /// <summary>
        /// 批量删除播放机
        /// </summary>
        /// <param name="idList">播放机id列表</param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool Delete(List<string> idList, DbConnection conn);
        /// <summary>
        /// 通过ID查询播放机
        /// </summary>
        /// <param name="id"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        PlayerModel FindById(string id, DbConnection conn);
        /// <summary>
        /// 通过Name查询播放机
        /// </summary>
        /// <param name="name"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        PlayerModel FindByName(string name, DbConnection conn);
        /// <summary>
        /// 关键字搜索
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<PlayerModel> FindByKeywords(string keywords, DbConnection conn);

        /// <summary>
        /// 根据mac地址查询数据库中是否存在此播放机
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        PlayerModel FindByMac(string mac, DbConnection conn);

        /// <summary>
        /// 根据指定时间段查询播放机(创建时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<PlayerModel> FindByCreateTime(DateTime start, DateTime end, DbConnection conn);
        /// <summary>
        /// 根据指定时间段查询播放机(修改时间)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        List<PlayerModel> FindByModifyTime(DateTime start, DateTime end, DbConnection conn);

        /// <summary>
        /// 修改设备的连接状态为在线，根据播放机的Mac地址
        /// </summary>
        /// <param name="mac">播放机的Mac</param>
        /// <param name="conn">数据库连接</param>
        /// <returns></returns>
        bool SetPlayerOnLine(string mac, DbConnection conn);

        /// <summary>
        /// 修改设备连接状态为离线，根据播放机的Mac地址
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool SetPlayerOffLine(string mac, DbConnection conn);
        /// <summary>
        /// 查询播放机的状态，根据播放机的mac地址
        /// </summary>
        /// <param name="mac">播放机的mac地址</param>
        /// <returns>0 播放机不在线
        ///          1 播放机在线</returns>
        string GetPlayerState(string mac, DbConnection conn);

        /// <summary>
        /// 重置所有播放机为离线状态
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        int SetAllPlayerOffline(DbConnection conn);

        /// <summary>
        /// 批量更新播放机状态
        /// 根据播放机mac地址id修改播放机状态-------在线状态
        /// </summary>
        /// <param name="macSet">播放机mac地址id集合</param>
        /// <param name="conn"></param>
        /// <returns>返回修改成功的条数</returns>
        int BatchSetPlayerOnline(System.Collections.ICollection macSet, DbConnection conn);

        /// <summary>
        /// 给播放机分配区域
        /// </summary>
        /// <param name="playerId"></param>
        /// <param name="groupIdList"></param>
        /// <param name="conn"></param>
        /// <returns></returns>
        bool AllocateGroupToPlayer(string playerId, List<string> groupIdList, DbConnection conn);

        /// <summary>
        /// Runs the given SQL text on the supplied connection and reports only a bool, whereas the
        /// ExecuteSql methods on IStockDAO, IStockKLineDAO and ITrainDAO return an int.
        /// </summary>
        bool ExecuteSql(string sql, DbConnection conn);

        /// <summary>
        /// 查询全部播放机,按区域组名排序
        /// </summary>
        /// <returns></returns>
        List<PlayerModel> FindAllPlayerGroup(DbConnection conn);

        /// <summary>
        /// 根据区域组编号查询播放机
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        List<PlayerModel> FindByGroupId(string groupId, DbConnection conn);

        /// <summary>
        /// 设置播放机电源
        /// </summary>
        /// <param name="player">播放机信息，不能为空</param>
        /// <param name="onTime">到此时间播放机开机</param>
        /// <param name="offTime">到此时间播放机关机</param>
        /// <param name="restartTime">到此时间播放机重启</param>
        /// <returns></returns>
        bool SetPlayerPower(List<PlayerModel> player, bool on, DateTime onTime, bool off, DateTime offTime, bool restart, DateTime restartTime, DbConnection conn);

        /// <summary>
        /// Adds a shutdown value, passed as a string, to the overload above. DateTime is a value
        /// type, so every time argument must be supplied even when its paired flag is false.
        /// </summary>
        bool SetPlayerPower(List<PlayerModel> player, bool on, DateTime onTime, bool off, DateTime offTime, bool restart, DateTime restartTime, string shutdown, DbConnection conn);

        /// <summary>
        /// Also takes a download flag with a download start and end time. Both times are required
        /// even when download is false.
        /// </summary>
        bool SetPlayerPower(List<PlayerModel> player, bool on, DateTime onTime, bool off, DateTime offTime, bool restart, DateTime restartTime, bool download, DateTime downloadStartTime, DateTime downloadEndTime, string shutdown, DbConnection conn);

        /// <summary>
        /// Widest form of SetPlayerPower; it adds a sleep value passed as a string to the overload
        /// above.
        /// </summary>
        bool SetPlayerPower(List<PlayerModel> player, bool on, DateTime onTime, bool off, DateTime offTime, bool restart, DateTime restartTime, bool download, DateTime downloadStartTime, DateTime downloadEndTime, string shutdown, string sleep, DbConnection conn);

        /// <summary>
        /// Unlike SetPlayerPower, this targets one player by its MAC address, not a list of
        /// PlayerModel.
        /// </summary>
        bool SetPlayerPowerOff(string mac, bool off, DateTime offTime, DbConnection conn);

        /// <summary>
        /// Adds a shutdown value, passed as a string, to the overload above.
        /// </summary>
        bool SetPlayerPowerOff(string mac, bool off, DateTime offTime, string shutdown, DbConnection conn);

        /// <summary>
        /// Adds a multiSleep value, passed as a string.
        /// </summary>
        bool SetPlayerPowerOff(string mac, bool off, DateTime offTime, string shutdown, string multiSleep, DbConnection conn);

        /// <summary>
        /// Widest form of SetPlayerPowerOff. It also carries restart and download flags with their
        /// times, all required because DateTime cannot be null.
        /// </summary>
        bool SetPlayerPowerOff(string mac, bool off, DateTime offTime, bool restart, DateTime restartTime, bool download, DateTime downloadStartTime, DateTime downloadEndTime, string shutdown, string multiSleep, DbConnection conn);

        /// <summary>
        /// Matches the player by MAC address, not by id.
        /// </summary>
        bool ModifyBak2ByMac(string mac, string bak2, DbConnection conn);
        /// <summary>
        /// Matches by MAC address, like ModifyBak2ByMac.
        /// </summary>
        bool ModifyOtherByMac(string mac, string other, DbConnection conn);

        /// <summary>
        /// Renames the player found by MAC address.
        /// </summary>
        bool SetPlayerName(string mac, string playerName, DbConnection conn);
        /// <summary>
        /// Sets the remark of the player found by MAC address.
        /// </summary>
        bool ModifyRemarkByMac(string mac, string remark, DbConnection conn);

        /// <summary>
        /// Combines the group filter of FindByGroupId with the keyword filter of FindByKeywords.
        /// </summary>
        List<PlayerModel> FindByGroupIdAndKeywords(string groupId, string keywords, DbConnection conn);

        /// <summary>
        /// Overload of FindByGroupId with an extra msg argument.
        /// </summary>
        List<PlayerModel> FindByGroupId(string groupId, string msg, DbConnection conn);
    }
}
