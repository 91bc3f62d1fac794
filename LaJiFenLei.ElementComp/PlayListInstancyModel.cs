/*
 * Describes one emergency play-list entry, mostly as public fields, with the two user IDs held
 * privately behind CreateUserId and ModifyUserId. Every DateTime field is initialised to
 * DateTime.Now when the object is created, so an unset date reads as the creation time rather than
 * DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;
namespace LaJiFenLei
{
    /// <summary>
    /// 应急播表
    /// </summary>
    public class PlayListInstancyModel
    {
        public PlayListInstancyModel()
        {
        }

        public string Bak1;

        public string Bak2;
        private string createUserId;
        public System.DateTime CreateTime = System.DateTime.Now;
        public System.DateTime EndDay = System.DateTime.Now;
        public System.DateTime EndTime = System.DateTime.Now;
        /// <summary>
        /// InstancyType is a plain int with no fixed set of values here; it starts at 0.
        /// </summary>
        public int InstancyType;
        public System.DateTime ModifyTime = System.DateTime.Now;
        private string modifyUserId;
        public System.DateTime StartDay = System.DateTime.Now;
        public System.DateTime StartTime = System.DateTime.Now;
        public string PlaylistInstancy_name;

        /// <summary>
        /// 应急播表 ID
        /// </summary>
        public string PlaylistInstancyId;
        /// <summary>
        /// 节目ID
        /// </summary>
        public string ProgramId;
        /// <summary>
        /// 节目名称
        /// </summary>
        public string ProgramName;
        public string Remark;
        public string State;

        /// <summary>
        /// The setter and getter pass the value through unchanged; ModifyUserId works the same way.
        /// </summary>
        public string CreateUserId
        {
            set
            {
                createUserId = value;
            }
            get
            {
                return createUserId;

            }
        }

        public string ModifyUserId
        {
            set
            {
                modifyUserId = value;
            }
            get
            {
                return modifyUserId;

            }
        }
    }
}
