/*
 * Records one send of a play list: schedule times, check status, who sent, checked and revoked it,
 * plus the target's group, name, IP and MAC. The constructor fills a static Hashtable that maps
 * the check codes "0", "1" and "2" to display labels. The Checked setter looks its code up in that
 * table to build CheckedCodeName. The table is shared by all instances and is filled only during
 * construction. Because Checked is an instance member, at least one constructor has always run
 * before it is used.
 */
using System;
using System.Collections;

namespace LaJiFenLei {
    public class PlayListSendModel {

        /// <summary>
        /// Stamps CreateTime and ModifyTime with the current local time and sets SendType to 0,
        /// then makes sure the shared label table holds an entry for each of the three codes.
        /// </summary>
        public PlayListSendModel() {
            this.CreateTime = System.DateTime.Now;
            this.ModifyTime = System.DateTime.Now;
            this.SendType = 0;
            try {
                // The two literals differ, so this comparison is false and the else branch stores
                // the English labels. The Chinese labels are stored only through the catch block.
                if ("cn".Equals("454")) {
                    // The table is static, so every constructor call reaches these lines.
                    // Hashtable.Add throws ArgumentException on a duplicate key, so the
                    // ContainsKey checks make later calls leave existing entries alone. Whichever
                    // label set is stored first therefore stays for the life of the process.
                    if (!checkedHashtable.ContainsKey("0")) {
                        checkedHashtable.Add("0", "未审核");
                    }
                    if (!checkedHashtable.ContainsKey("1")) {
                        checkedHashtable.Add("1", "未通过审核");
                    }
                    if (!checkedHashtable.ContainsKey("2")) {
                        checkedHashtable.Add("2", "审核通过");
                    }
                } else {
                    if (!checkedHashtable.ContainsKey("0")) {
                        checkedHashtable.Add("0", "Not audited");
                    }
                    if (!checkedHashtable.ContainsKey("1")) {
                        checkedHashtable.Add("1", "Not approved");
                    }
                    if (!checkedHashtable.ContainsKey("2")) {
                        checkedHashtable.Add("2", "Approved");
                    }
                }
            } catch (Exception) {
                // Reached only if the try block throws. It fills any missing code with the Chinese
                // label and again skips keys already present, so entries added before the
                // exception keep their earlier labels.
                if (!checkedHashtable.ContainsKey("0")) {
                    checkedHashtable.Add("0", "未审核");
                }
                if (!checkedHashtable.ContainsKey("1")) {
                    checkedHashtable.Add("1", "未通过审核");
                }
                if (!checkedHashtable.ContainsKey("2")) {
                    checkedHashtable.Add("2", "审核通过");
                }
            }
        }

        /// <summary>
        /// 是否有效   0无效   1有效 
        /// </summary>
        private int active;
        /// <summary>
        /// Active is a plain int; nothing here restricts it to 0 or 1.
        /// </summary>
        public int Active {
            get { return active; }
            set { active = value; }
        }

        private string bak1;
        public string Bak1 {
            get { return bak1; }
            set { bak1 = value; }
        }

        private string bak2;
        public string Bak2 {
            get { return bak2; }
            set { bak2 = value; }
        }

        /// <summary>
        /// 是否被审核
        /// </summary>
        private string check;
        /// <summary>
        /// Holds the check code as text; the codes with labels are "0", "1" and "2", matching the
        /// keys in checkedHashtable.
        /// </summary>
        public string Checked {
            get { return check; }
            // Stores the code first, then derives CheckedCodeName from it. A null code passes null
            // as the label, because the Hashtable indexer throws ArgumentNullException for a null
            // key. An unknown code such as "3" makes the indexer return null, so the label passed
            // on is null too. With the English table, setting "2" passes "2" and "Approved" to
            // CodeNameUtil.ToCodeName.
            set {
                this.check = value;
                CheckedCodeName = CodeNameUtil.ToCodeName(this.check, check == null ? null : (String)checkedHashtable[check]);
            }
        }

        /// <summary>
        /// Static and shared across all instances; its keys are check codes as strings and its
        /// values are label strings.
        /// </summary>
        private static Hashtable checkedHashtable = new Hashtable();



        /// <summary>
        /// 是否被审核
        /// </summary>
        private string checkedCodeName;
        /// <summary>
        /// 是否被审核
        /// </summary>
        public string CheckedCodeName {
            // Overwritten whenever Checked is set, so a value assigned here directly lasts only
            // until the next Checked assignment.
            get { return checkedCodeName; }
            set { checkedCodeName = value; }
        }

        /// <summary>
        ///审核时间 
        /// </summary>
        private System.DateTime checkTime;
        /// <summary>
        ///审核时间
        /// </summary>
        public System.DateTime CheckTime {
            get { return checkTime; }
            set { checkTime = value; }
        }

        /// <summary>
        /// 审核人
        /// </summary>
        private string checkUserId;
        /// <summary>
        /// 审核人
        /// </summary>
        public string CheckUserId {
            get { return checkUserId; }
            set { checkUserId = value; }
        }

        /// <summary>
        ///创建时间 
        /// </summary>
        private System.DateTime createTime;
        /// <summary>
        ///创建时间
        /// </summary>
        public System.DateTime CreateTime {
            get { return createTime; }
            set { createTime = value; }
        }

        /// <summary>
        /// 播发结束时间
        /// </summary>
        private System.DateTime endTime;
        /// <summary>
        /// 播发结束时间
        /// </summary>
        public System.DateTime EndTime {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// 播放组网络编码
        /// </summary>
        private string groupId;
        /// <summary>
        /// 播放组网络编码
        /// </summary>
        public string GroupId {
            get { return groupId; }
            set { groupId = value; }
        }

        private string ip;
        public string Ip {
            get { return ip; }
            set { ip = value; }
        }

        private string mac;
        public string Mac {
            get { return mac; }
            set { mac = value; }
        }

        /// <summary>
        ///最后修改时间 
        /// </summary>
        private System.DateTime modifyTime;
        /// <summary>
        ///最后修改时间
        /// </summary>
        public System.DateTime ModifyTime {
            get { return modifyTime; }
            set { modifyTime = value; }
        }

        /// <summary>
        /// 播放端名称
        /// </summary>
        private string playerName;
        /// <summary>
        /// 播放端名称
        /// </summary>
        public string PlayerName {
            get { return playerName; }
            set { playerName = value; }
        }

        /// <summary>
        /// 播发播表ID
        /// </summary>
        private string playId;
        /// <summary>
        /// 播发播表ID
        /// </summary>
        public string PlayId {
            get { return playId; }
            set { playId = value; }
        }

        /// <summary>
        /// 发送播放表ID
        /// </summary>
        private string playlistSendId;
        /// <summary>
        /// 发送播放表ID
        /// </summary>
        public string PlaylistSendId {
            get { return playlistSendId; }
            set { playlistSendId = value; }
        }

        /// <summary>
        /// 发送播放表名称  和播放端关联
        /// </summary>
        private string playlistSendName;
        /// <summary>
        /// 发送播放表名称  和播放端关联
        /// </summary>
        public string PlaylistSendName {
            get { return playlistSendName; }
            set { playlistSendName = value; }
        }

        /// <summary>
        /// 发送播表名称
        /// </summary>
        private string playName;
        /// <summary>
        /// 发送播表名称
        /// </summary>
        public string PlayName {
            get { return playName; }
            set { playName = value; }
        }

        private string remark;
        public string Remark {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// 播发日期
        /// </summary>
        private System.DateTime sendTime;
        /// <summary>
        /// 播发日期
        /// </summary>
        public System.DateTime SendTime {
            get { return sendTime; }
            set { sendTime = value; }
        }

        /// <summary>
        /// 发送类型 0表示常规播发，1表示应急播发
        /// </summary>
        private int sendType;
        /// <summary>
        /// 发送类型 0表示常规播发，1表示应急播发
        /// </summary>
        public int SendType {
            // The constructor's explicit 0 matches the int default, so every new instance starts
            // with SendType 0.
            get { return sendType; }
            set { sendType = value; }
        }

        /// <summary>
        /// 播发人
        /// </summary>
        private string sendUserId;
        /// <summary>
        /// 播发人
        /// </summary>
        public string SendUserId {
            get { return sendUserId; }
            set { sendUserId = value; }
        }

        /// <summary>
        /// 播发开始时间
        /// </summary>
        private System.DateTime startTime;
        /// <summary>
        /// 播发开始时间
        /// </summary>
        public System.DateTime StartTime {
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        ///撤销时间 
        /// </summary>
        private System.DateTime unCheckTime;
        /// <summary>
        ///撤销时间
        /// </summary>
        public System.DateTime UnCheckTime {
            get { return unCheckTime; }
            set { unCheckTime = value; }
        }

        /// <summary>
        /// 撤销人
        /// </summary>
        private string unCheckUserId;
        /// <summary>
        /// 撤销人
        /// </summary>
        public string UnCheckUserId {
            get { return unCheckUserId; }
            set { unCheckUserId = value; }
        }
    }
}
