/*
 * Snapshot of one player machine's hardware and network details: machine ID and name, CPU, board,
 * memory, disk and OS descriptions as free text, IP and MAC, a single-character State and spare
 * fields. It is marked Serializable, and every property is a straight pass-through to its private
 * field.
 */
using System;

namespace LaJiFenLei
{
    /// <summary>
    /// 播放端硬件信息实体类
    /// </summary>
    [Serializable]
    public class PlayerHardwareInfoModel
    {

        /// <summary>
        /// Stamps CreateTime and ModifyTime with the current local time, read separately so they
        /// can differ by a few ticks. All other fields keep their defaults, which is null for
        /// strings.
        /// </summary>
        public PlayerHardwareInfoModel()
        {
            this.CreateTime = System.DateTime.Now;
            this.ModifyTime = System.DateTime.Now;
        }
        /// <summary>
        /// MachineID is only a string; nothing here checks its uniqueness or format.
        /// </summary>
        private string machineID;
        public string MachineID
        {
            get { return machineID; }
            set { machineID = value; }
        }

        private string cpuInfo;
        public string CpuInfo
        {
            get { return cpuInfo; }
            set { cpuInfo = value; }
        }

        private string boardInfo;
        public string BoardInfo
        {
            get { return boardInfo; }
            set { boardInfo = value; }
        }

        private string memInfo;
        public string MemInfo
        {
            get { return memInfo; }
            set { memInfo = value; }
        }

        private string diskInfo;
        public string DiskInfo
        {
            get { return diskInfo; }
            set { diskInfo = value; }
        }

        /// <summary>
        /// IP and Mac are stored as plain strings with no format check.
        /// </summary>
        private string iP;
        public string IP
        {
            get { return iP; }
            set { iP = value; }
        }

        private string mac;
        public string Mac
        {
            get { return mac; }
            set { mac = value; }
        }

        private string oSInfo;
        public string OSInfo
        {
            get { return oSInfo; }
            set { oSInfo = value; }
        }

        private string machineName;
        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }

        /// <summary>
        /// State is a char, so it is '\0' until set; no set of allowed characters is enforced here.
        /// </summary>
        private char state;
        public char State
        {
            get { return state; }
            set { state = value; }
        }

        private string remark;
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        private string bak1;
        public string Bak1
        {
            get { return bak1; }
            set { bak1 = value; }
        }

        private string bak2;
        public string Bak2
        {
            get { return bak2; }
            set { bak2 = value; }
        }

        /// <summary>
        /// Other is an unstructured string; unlike PlayerModel.Other, setting it parses nothing.
        /// </summary>
        private string other;
        public string Other
        {
            get { return other; }
            set { other = value; }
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
    }
}
