/*
 * Serializable description of one player terminal: identity and group, server IP, hardware text
 * and usage figures, screen geometry, a download window, and scheduled power, restart, sleep and
 * file-clean settings. Most properties pass straight through to their fields. The exceptions are
 * PlayerName, which also refreshes sortKey, and Other, which parses a leading integer into
 * PassValue. CompareTo orders players by name through IComparable. Many descriptive strings start
 * as "", while identity and network strings such as PlayerId, Ip and Mac start as null. The daily
 * schedule times default to fixed hours on the date the object was created.
 */
using System;

namespace LaJiFenLei
{
    /// <summary>
    /// 播放端模型
    /// </summary>
    [Serializable]
    public class PlayerModel : IComparable
    {

        #region IComparable 成员

        /// <summary>
        /// Orders two players by name. Names of equal length are compared with string.CompareTo,
        /// which is culture-sensitive, so "P1" sorts before "P2". Names of different lengths are
        /// ordered by comparing the GetKey result for each. obj must be a PlayerModel, or the cast
        /// throws InvalidCastException. Both playerName values must be non-null, or reading Length
        /// throws NullReferenceException; a null obj fails at the same point.
        /// </summary>
        public int CompareTo(object obj)
        {
            PlayerModel playermodel = (PlayerModel)obj;

            if (this.playerName.Length == playermodel.playerName.Length) 
            {
                return this.playerName.CompareTo(playermodel.playerName);
            }

            int gkey = GetKey(this.playerName);
            int gkey1 = GetKey(playermodel.playerName);
            return gkey.CompareTo(gkey1);
        }
        #endregion

        private int sortKey;

        /// <summary>
        /// Returns 0 straight away for a null or empty string. Otherwise it removes ASCII periods,
        /// ideographic full stops and fullwidth full stops before walking the remaining characters,
        /// so "A.1" and "A1" are scanned identically.
        /// </summary>
        private int GetKey(string str) {
            if (string.IsNullOrEmpty(str)) {
                return 0;
            }

            str = str.Replace(".", "").Replace("。", "").Replace("．", "");
            char[] zwcs0 = str.ToCharArray();

            int gkey = 0;
            for (int i = 0; i < zwcs0.Length; i++) {
                char c = zwcs0[i];
                
            }
            return gkey;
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
        /// Hardware-description strings such as Cpu start as "", so they can be trimmed or
        /// concatenated without a null check until a caller assigns null.
        /// </summary>
        private string cpu = "";
        public string Cpu
        {
            get { return cpu; }
            set { cpu = value; }
        }

        /// <summary>
        /// CpuHz, CpuUsage and the disk and memory figures are decimals with no unit or range
        /// enforced here.
        /// </summary>
        private decimal cpuHz;
        public decimal CpuHz
        {
            get { return cpuHz; }
            set { cpuHz = value; }
        }

        private decimal cpuUsage;
        public decimal CpuUsage
        {
            get { return cpuUsage; }
            set { cpuUsage = value; }
        }

        private System.DateTime createTime = DateTime.Now;
        public System.DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        private string createUserId;
        public string CreateUserId
        {
            get { return createUserId; }
            set { createUserId = value; }
        }

        /// <summary>
        /// The settings ending in Enabled are ints rather than bools; nothing in this class limits
        /// them to 0 and 1.
        /// </summary>
        private int downloadConfigEnabled;
        public int DownloadConfigEnabled
        {
            get { return downloadConfigEnabled; }
            set { downloadConfigEnabled = value; }
        }


        private System.DateTime downloadEndTime = DateTime.Now;
        public System.DateTime DownloadEndTime
        {
            get { return downloadEndTime; }
            set { downloadEndTime = value; }
        }

        private int downloadSpeed;
        public int DownloadSpeed
        {
            get { return downloadSpeed; }
            set { downloadSpeed = value; }
        }

        private System.DateTime downloadStartTime = DateTime.Now;
        public System.DateTime DownloadStartTime
        {
            get { return downloadStartTime; }
            set { downloadStartTime = value; }
        }

        private int fileCleanCycle;
        public int FileCleanCycle
        {
            get { return fileCleanCycle; }
            set { fileCleanCycle = value; }
        }

        private System.DateTime fileCleanLastTime = DateTime.Now;
        public System.DateTime FileCleanLastTime
        {
            get { return fileCleanLastTime; }
            set { fileCleanLastTime = value; }
        }


        private System.DateTime fileCleanTime = DateTime.Now;
        public System.DateTime FileCleanTime
        {
            get { return fileCleanTime; }
            set { fileCleanTime = value; }
        }

        /// <summary>
        /// A new player belongs to group "1" until GroupId is set. GroupName starts empty and is
        /// not derived from the ID.
        /// </summary>
        private string groupId = "1";
        public string GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        private string groupName = "";
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        private string harddisk = "";
        public string Harddisk
        {
            get { return harddisk; }
            set { harddisk = value; }
        }

        private decimal hardDiskfree;
        public decimal HardDiskfree
        {
            get { return hardDiskfree; }
            set { hardDiskfree = value; }
        }

        private decimal hardDiskTotal;
        public decimal HardDiskTotal
        {
            get { return hardDiskTotal; }
            set { hardDiskTotal = value; }
        }


        private decimal hardDiskUsage;
        public decimal HardDiskUsage
        {
            get { return hardDiskUsage; }
            set { hardDiskUsage = value; }
        }


        private string hardware = "";
        public string Hardware
        {
            get { return hardware; }
            set { hardware = value; }
        }

        private string ip;
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        private string mac;
        public string Mac
        {
            get { return mac; }
            set { mac = value; }
        }

        private string mainboard = "";
        public string Mainboard
        {
            get { return mainboard; }
            set { mainboard = value; }
        }

        private string memory = "";
        public string Memory
        {
            get { return memory; }
            set { memory = value; }
        }

        private decimal memorySize;
        public decimal MemorySize
        {
            get { return memorySize; }
            set { memorySize = value; }
        }

        private decimal memoryUsage;
        public decimal MemoryUsage
        {
            get { return memoryUsage; }
            set { memoryUsage = value; }
        }

        private System.DateTime modifyTime = DateTime.Now;
        public System.DateTime ModifyTime
        {
            get { return modifyTime; }
            set { modifyTime = value; }
        }

        private string modifyUserId;
        public string ModifyUserId
        {
            get { return modifyUserId; }
            set { modifyUserId = value; }
        }

        private int offEnabled;
        public int OffEnabled
        {
            get { return offEnabled; }
            set { offEnabled = value; }
        }

        /// <summary>
        /// Defaults to 22:00 on the date of construction: year, month and day come from
        /// DateTime.Now and the time of day is fixed. For example, an object created at 15:40 gets
        /// 22:00 of that same day.
        /// </summary>
        private System.DateTime offTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 22, 0, 0);
        public System.DateTime OffTime
        {
            get { return offTime; }
            set { offTime = value; }
        }

        private int onEnabled;
        public int OnEnabled
        {
            get { return onEnabled; }
            set { onEnabled = value; }
        }

        private int onOff = 1;
        /// <summary>
        ///定时开关机：1开机  0关机 
        /// </summary>
        public int OnOff
        {
            get { return onOff; }
            set { onOff = value; }
        }

        /// <summary>
        /// Defaults to 07:00 on the construction date, built the same way as OffTime.
        /// </summary>
        private System.DateTime onTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 7, 0, 0);
        public System.DateTime OnTime
        {
            get { return onTime; }
            set { onTime = value; }
        }

        private string os = "";
        public string Os
        {
            get { return os; }
            set { os = value; }
        }


        private string other = "";
        public string Other
        {
            get { return other; }
            // Stores the raw value first, then tries to derive PassValue, stopping at once for
            // null, empty or whitespace-only input. The text is split on '|'; with a single piece,
            // such as "7", PassValue keeps its previous value. With two or more pieces, the first
            // is converted with Convert.ToInt32, so "5|abc" sets PassValue to 5. If the first
            // piece is not integer text, as in "|x" or "a|b", Convert.ToInt32 throws
            // FormatException after other has already been updated.
            set
            {
                other = value;
                if (other != null && !"".Equals(other.Trim()))
                {
                    string[] s = other.Split('|');
                    if (s.Length <= 1)
                    {
                        return;
                    }
                    else
                    {
                        PassValue = Convert.ToInt32(s[0]);
                    }
                }
            }
        }

        private int otherEnabled;
        public int OtherEnabled
        {
            get { return otherEnabled; }
            set { otherEnabled = value; }
        }

        /// <summary>
        /// OtherTime, SleepTime and the download and file-clean times default to the full current
        /// timestamp rather than a fixed hour.
        /// </summary>
        private System.DateTime otherTime = DateTime.Now;
        public System.DateTime OtherTime
        {
            get { return otherTime; }
            set { otherTime = value; }
        }

        /// <summary>
        /// PassDisplay is independent of PassValue; neither setter updates the other.
        /// </summary>
        private string passDisplay = string.Empty;
        public string PassDisplay
        {
            get { return passDisplay; }
            set { passDisplay = value; }
        }

        private int passValue;
        public int PassValue
        {
            get { return passValue; }
            set { passValue = value; }
        }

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
            // Besides storing the name, recomputes sortKey through GetKey on each assignment.
            set {
                playerName = value;
                sortKey = GetKey(value);
            }
        }

        private string playerState;
        public string PlayerState
        {
            get { return playerState; }
            set { playerState = value; }
        }

        private string remark;
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        private int restartEnabled;
        public int RestartEnabled
        {
            get { return restartEnabled; }
            set { restartEnabled = value; }
        }

        /// <summary>
        /// Defaults to 03:00 on the construction date.
        /// </summary>
        private System.DateTime restartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 3, 0, 0);
        public System.DateTime RestartTime
        {
            get { return restartTime; }
            set { restartTime = value; }
        }

        /// <summary>
        /// Screen position and size are plain ints starting at 0, with no bounds or sign check.
        /// </summary>
        private int screenH;
        public int ScreenH
        {
            get { return screenH; }
            set { screenH = value; }
        }

        private int screenW;
        public int ScreenW
        {
            get { return screenW; }
            set { screenW = value; }
        }

        private int screenX;
        public int ScreenX
        {
            get { return screenX; }
            set { screenX = value; }
        }

        private int screenY;
        public int ScreenY
        {
            get { return screenY; }
            set { screenY = value; }
        }

        private string serverIp;
        public string ServerIp
        {
            get { return serverIp; }
            set { serverIp = value; }
        }

        private int sleepEnabled;
        public int SleepEnabled
        {
            get { return sleepEnabled; }
            set { sleepEnabled = value; }
        }

        private System.DateTime sleepTime = DateTime.Now;
        public System.DateTime SleepTime
        {
            get { return sleepTime; }
            set { sleepTime = value; }
        }

        private string software = "";
        public string Software
        {
            get { return software; }
            set { software = value; }
        }

        /// <summary>
        /// Version starts as string.Empty and is stored as given, with no format check.
        /// </summary>
        private string version = string.Empty;
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        private string videocard = "";
        public string Videocard
        {
            get { return videocard; }
            set { videocard = value; }
        }

    }
}
