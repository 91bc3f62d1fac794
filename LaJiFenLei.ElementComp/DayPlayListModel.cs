/*
 * Describes one day playlist: identifiers and name, a player MAC, type and state strings, and a
 * start and end time. It also holds user ids and times for create, modify, check, uncheck and
 * send. Two lists hold DayPlayList_ProgramModel entries and ProgramModel objects. Every property
 * passes straight to its field; the only logic is the constructor, which stamps the creation times
 * and sets the window to the whole current day.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei {
    /// <summary>
    /// [Serializable] lets a binary formatter copy the fields, which includes both lists and
    /// everything they hold.
    /// </summary>
    [Serializable]
    public class DayPlayListModel {
        private string bak1;

        private string bak2;
        /// <summary>
        /// CheckTime, SendTime and UncheckTime have no default here, so they stay DateTime.MinValue
        /// until set, and the string fields stay null.
        /// </summary>
        private DateTime checkTime;
        private string checkUserId;
        private DateTime createTime;
        private string createUserId;
        /// <summary>
        /// Both lists start empty rather than null, so callers can Add at once; the setters accept
        /// any list, null included. Elements here are DayPlayList_ProgramModel, whose PlayType and
        /// time setters recompute times, not the plain DayPlayListProgramModel.
        /// </summary>
        private List<DayPlayList_ProgramModel> dayPlayList_ProgramModelList = new List<DayPlayList_ProgramModel>();
        private string dayplaylistId;
        private string dayplaylistName;
        private DateTime endTime;
        private DateTime modifyTime;
        private string modifyUserId;
        private string playerMac;
        private string playListSendId;
        private string playlistType;
        private string playState;
        private List<ProgramModel> programModelList = new List<ProgramModel>();
        private string remark;
        private DateTime sendTime;
        private string sendUserId;
        private DateTime startTime;
        private DateTime uncheckTime;
        private string uncheckUserId;

        /// <summary>
        /// Reads DateTime.Now once per assignment, so CreateTime and ModifyTime can differ by a few
        /// ticks.
        /// </summary>
        public DayPlayListModel() {
            CreateTime = DateTime.Now;
            ModifyTime = DateTime.Now;

            // The window runs from 00:00:00 to 23:59:59 of the date of construction; e.g. an
            // instance built at 14:05 covers that whole day. Nothing checks that StartTime stays
            // before EndTime once either is set.
            StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
        }

        public string Bak1 {
            get {
                return bak1;
            }
            set {
                bak1 = value;
            }
        }

        public string Bak2 {
            get {
                return bak2;
            }
            set {
                bak2 = value;
            }
        }

        public DateTime CheckTime {
            get {
                return checkTime;
            }
            set {
                checkTime = value;
            }
        }

        public string CheckUserId {
            get {
                return checkUserId;
            }
            set {
                checkUserId = value;
            }
        }

        public DateTime CreateTime {
            get {
                return createTime;
            }
            set {
                createTime = value;
            }
        }

        public string CreateUserId {
            get {
                return createUserId;
            }
            set {
                createUserId = value;
            }
        }

        /// <summary>
        /// Returns the live list, so changes made through the getter change this instance.
        /// </summary>
        public List<DayPlayList_ProgramModel> DayPlayList_ProgramModelList {
            get {
                return dayPlayList_ProgramModelList;
            }
            set {
                dayPlayList_ProgramModelList = value;
            }
        }

        public string DayplaylistId {
            get {
                return dayplaylistId;
            }
            set {
                dayplaylistId = value;
            }
        }

        public string DayplaylistName {
            get {
                return dayplaylistName;
            }
            set {
                dayplaylistName = value;
            }
        }

        /// <summary>
        /// Defaults to 23:59:59 of the day of construction, the last whole second of that day.
        /// </summary>
        public DateTime EndTime {
            get {
                return endTime;
            }
            set {
                endTime = value;
            }
        }

        public DateTime ModifyTime {
            get {
                return modifyTime;
            }
            set {
                modifyTime = value;
            }
        }

        public string ModifyUserId {
            get {
                return modifyUserId;
            }
            set {
                modifyUserId = value;
            }
        }

        public string PlayerMac {
            get {
                return playerMac;
            }
            set {
                playerMac = value;
            }
        }

        public string PlayListSendId {
            get {
                return playListSendId;
            }
            set {
                playListSendId = value;
            }
        }

        public string PlaylistType {
            get {
                return playlistType;
            }
            set {
                playlistType = value;
            }
        }

        public string PlayState {
            get {
                return playState;
            }
            set {
                playState = value;
            }
        }

        /// <summary>
        /// Separate from DayPlayList_ProgramModelList; nothing here keeps the two lists in step.
        /// </summary>
        public List<ProgramModel> ProgramModelList {
            get {
                return programModelList;
            }
            set {
                programModelList = value;
            }
        }

        public string Remark {
            get {
                return remark;
            }
            set {
                remark = value;
            }
        }

        public DateTime SendTime {
            get {
                return sendTime;
            }
            set {
                sendTime = value;
            }
        }

        public string SendUserId {
            get {
                return sendUserId;
            }
            set {
                sendUserId = value;
            }
        }

        /// <summary>
        /// Defaults to 00:00:00 of the day of construction.
        /// </summary>
        public DateTime StartTime {
            get {
                return startTime;
            }
            set {
                startTime = value;
            }
        }

        public DateTime UncheckTime {
            get {
                return uncheckTime;
            }
            set {
                uncheckTime = value;
            }
        }

        public string UncheckUserId {
            get {
                return uncheckUserId;
            }
            set {
                uncheckUserId = value;
            }
        }
    }
}
