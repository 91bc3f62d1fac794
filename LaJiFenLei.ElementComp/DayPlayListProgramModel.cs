/*
 * A plain container for one program entry of a day playlist: ids, name, play type, remark,
 * sequence, Len, Times and a time window. All members are auto-properties with no side effects.
 * Unlike in DayPlayList_ProgramModel, setting PlayType, Len or StartTime here recomputes nothing.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei {
    public class DayPlayListProgramModel {
        /// <summary>
        /// Stamps all four times with the current time, each from its own DateTime.Now call.
        /// ProgramModelList is left null, so callers must create it before adding to it.
        /// </summary>
        public DayPlayListProgramModel() {
            CreateTime = DateTime.Now;
            ModifyTime = DateTime.Now;
            StartTime = DateTime.Now;
            EndTime = DateTime.Now;
        }

        public DateTime CreateTime {
            get;
            set;
        }

        public string DayplaylistId {
            get;
            set;
        }

        public string DayplaylistProgramId {
            get;
            set;
        }

        public DateTime EndTime {
            get;
            set;
        }

        public int Len {
            get;
            set;
        }

        public DateTime ModifyTime {
            get;
            set;
        }

        public string PlayType {
            get;
            set;
        }

        public string ProgramId {
            get;
            set;
        }

        public List<ProgramModel> ProgramModelList {
            get;
            set;
        }

        public string ProgramName {
            get;
            set;
        }

        public string Remark {
            get;
            set;
        }

        public int Sequence {
            get;
            set;
        }

        public DateTime StartTime {
            get;
            set;
        }

        public int Times {
            get;
            set;
        }
    }
}
