/*
 * Holds one program entry of a day playlist and keeps its display strings and end time in step
 * with its inputs. The StartTime and EndTime setters rewrite StartTimeStr and EndTimeStr. The
 * PlayType setter resets the window or recomputes it from Len and StartTime. Because PlayType
 * reads Len and StartTime at the moment it is set, the order of assignments decides the result.
 */
using System;

namespace LaJiFenLei {
    [Serializable]
    public class DayPlayList_ProgramModel {
        private DateTime createTime;
        private string dayplaylistId;
        private string dayplaylistProgramId;
        private DateTime endTime;
        private string endTimeStr;
        private int len;
        private DateTime modifyTime;
        private string playType;
        private string playTypeStr;
        private string programId;
        private string programName;
        private string remark;
        private int sequence;
        private DateTime startTime;
        private string startTimeStr;
        private int times;

        /// <summary>
        /// StartTime is first set to midnight today, then PlayType "0" sets StartTime and EndTime
        /// to midnight again. A new instance therefore reads 00:00:00 in both strings instead of
        /// having a null EndTimeStr.
        /// </summary>
        public DayPlayList_ProgramModel() {
            DateTime now = DateTime.Now;
            CreateTime = now;
            ModifyTime = now;
            StartTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            PlayType = "0";
        }

        public DateTime CreateTime {
            get {
                return createTime;
            }
            set {
                createTime = value;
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

        public string DayplaylistProgramId {
            get {
                return dayplaylistProgramId;
            }
            set {
                dayplaylistProgramId = value;
            }
        }

        public DateTime EndTime {
            get {
                return endTime;
            }
            set {
                endTime = value;
                // The format is 24-hour, e.g. 08:01:30; ':' in a custom format string is replaced
                // by the culture's time separator.
                EndTimeStr = endTime.ToString("HH:mm:ss");
            }
        }

        public string EndTimeStr {
            get {
                return endTimeStr;
            }
            set {
                endTimeStr = value;
            }
        }

        public int Len {
            get {
                return len;
            }
            set {
                len = value;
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

        public string PlayType {
            get {
                return playType;
            }
            set {
                playType = value;

                DateTime now = DateTime.Now;
                // PlayType "0" takes the date from DateTime.Now, not from StartTime, and sets both
                // ends to 00:00:00 of today.
                if("0".Equals(value)) {
                    StartTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
                    EndTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
                } else {
                    // Any other PlayType ends the window Len seconds after the current StartTime,
                    // e.g. StartTime 08:00:00 and Len 90 give EndTime 08:01:30. Set Len and
                    // StartTime first, because changing either one later does not move EndTime
                    // until PlayType is assigned again.
                    EndTime = startTime.AddSeconds(Len);
                    EndTimeStr = EndTime.ToString("HH:mm:ss");
                }
            }
        }

        /// <summary>
        /// PlayTypeStr is independent of PlayType; setting one never changes the other.
        /// </summary>
        public string PlayTypeStr {
            get {
                return playTypeStr;
            }
            set {
                playTypeStr = value;
            }
        }

        public string ProgramId {
            get {
                return programId;
            }
            set {
                programId = value;
            }
        }

        public string ProgramName {
            get {
                return programName;
            }
            set {
                programName = value;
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

        public int Sequence {
            get {
                return sequence;
            }
            set {
                sequence = value;
            }
        }

        public DateTime StartTime {
            get {
                return startTime;
            }
            set {
                startTime = value;
                StartTimeStr = startTime.ToString("HH:mm:ss");
            }
        }

        /// <summary>
        /// StartTimeStr and EndTimeStr can also be set directly, and the next StartTime or EndTime
        /// assignment overwrites them.
        /// </summary>
        public string StartTimeStr {
            get {
                return startTimeStr;
            }
            set {
                startTimeStr = value;
            }
        }

        public int Times {
            get {
                return times;
            }
            set {
                times = value;
            }
        }
    }
}
