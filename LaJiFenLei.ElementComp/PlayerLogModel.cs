/*
 * Holds one display-log entry from a player: which player (ID, name, IP, MAC), when it happened,
 * an Info text and an Action description, plus a remark and timestamps. It is marked Serializable
 * and has pass-through properties only.
 */
using System;

namespace LaJiFenLei
{
    /// <summary>
    /// 播放端显示日志实体类
    /// </summary>
    [Serializable]
    public class PlayerLogModel
    {
        /// <summary>
        /// Sets OperationTime, CreateTime and ModifyTime to DateTime.Now, each read separately.
        /// Until a caller overwrites it, OperationTime holds the object's creation time.
        /// </summary>
        public PlayerLogModel()
        {
            this.OperationTime = System.DateTime.Now;
            this.CreateTime = System.DateTime.Now;
            this.ModifyTime = System.DateTime.Now;
        }
        private string playerLogId;
        public string PlayerLogId
        {
            get { return playerLogId; }
            set { playerLogId = value; }
        }

        /// <summary>
        /// PlayerId and PlayerName are independent copies; changing one does not update the other,
        /// and neither is checked against a PlayerModel.
        /// </summary>
        private string playerId;
        public string PlayerId
        {
            get { return playerId; }
            set { playerId = value; }
        }

        private string playerName;
        public string PlayerName
        {
            get { return playerName; }
            set { playerName = value; }
        }

        private System.DateTime operationTime;
        public System.DateTime OperationTime
        {
            get { return operationTime; }
            set { operationTime = value; }
        }

        /// <summary>
        /// Info and Action are separate free-text strings that are stored as given.
        /// </summary>
        private string info;
        public string Info
        {
            get { return info; }
            set { info = value; }
        }

        private string remark;
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        private System.DateTime createTime;
        public System.DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private System.DateTime modifyTime;
        public System.DateTime ModifyTime
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }

        private string mac;
        public string Mac
        {
            get { return mac; }
            set { mac = value; }
        }

        private string ip;
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        private string action;
        /// <summary>
        /// 操作描述 
        /// </summary>
        public string Action
        {
            get { return action; }
            set { action = value; }
        }

    }
}
