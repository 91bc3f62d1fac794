/*
 * Describes one group in a hierarchy: its id, parent id, level, name, online and offline counts,
 * remark, two spare strings and creation and modification times. Parent links exist only as id
 * strings, and nothing checks that they resolve. The constructor stamps both timestamps with local
 * time.
 */
using System;

namespace LaJiFenLei
{
    public class RegionGroupModel
    {
        /// <summary>
        /// Spare strings with a null default. The class gives them no fixed meaning.
        /// </summary>
        private string bak1;
        private string bak2;
        private DateTime createTime;
        /// <summary>
        /// Refers to the parent's GroupId by value only. An empty, null or unknown id is stored
        /// unchanged.
        /// </summary>
        private string groupFatherId;
        private string groupId;
        /// <summary>
        /// Defaults to 0. It is not computed from the parent chain.
        /// </summary>
        private int groupLevel;
        private string groupName;
        private DateTime modifyTime;
        /// <summary>
        /// Both counts default to 0 and are never derived from other data here, so they stay 0
        /// until a caller sets them.
        /// </summary>
        private int offlineCount;
        private int onlineCount;
        private string remark;

        public RegionGroupModel()
        {
            // DateTime.Now is read twice, so ModifyTime can be a tick later than CreateTime on a
            // new instance.
            this.CreateTime = DateTime.Now;
            this.ModifyTime = DateTime.Now;
        }

        public string Bak1
        {
            get
            {
                return this.bak1;
            }
            set
            {
                this.bak1 = value;
            }
        }

        public string Bak2
        {
            get
            {
                return this.bak2;
            }
            set
            {
                this.bak2 = value;
            }
        }

        public DateTime CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }

        public string GroupFatherId
        {
            get
            {
                return this.groupFatherId;
            }
            set
            {
                this.groupFatherId = value;
            }
        }

        public string GroupId
        {
            get
            {
                return this.groupId;
            }
            set
            {
                this.groupId = value;
            }
        }

        public int GroupLevel
        {
            get
            {
                return this.groupLevel;
            }
            set
            {
                this.groupLevel = value;
            }
        }

        public string GroupName
        {
            get
            {
                return this.groupName;
            }
            set
            {
                this.groupName = value;
            }
        }

        public DateTime ModifyTime
        {
            get
            {
                return this.modifyTime;
            }
            set
            {
                this.modifyTime = value;
            }
        }

        public int OfflineCount
        {
            get
            {
                return this.offlineCount;
            }
            set
            {
                this.offlineCount = value;
            }
        }

        public int OnlineCount
        {
            get
            {
                return this.onlineCount;
            }
            set
            {
                this.onlineCount = value;
            }
        }

        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }
    }
}
