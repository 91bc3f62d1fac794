/*
 * Describes one program for play lists: timing, play length, state and the elements it draws, kept
 * in one list behind two properties. ElementmodelList is the runtime view and sorts the list by
 * ElementOrder each time it is read. _DoNotUse_ElementmodelList exposes the same list to
 * XmlSerializer, unsorted, under the element name ElementmodelList. Setting PlayLen also updates
 * the integer Len, but setting Len does not change PlayLen.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;

namespace LaJiFenLei
{
    [Serializable]
    public class ProgramModel
    {

        public ProgramModel()
        {
            this.CreateTime = System.DateTime.Now;
            this.ModifyTime = System.DateTime.Now;
            // Assigning through ElementmodelList starts every instance with an empty list;
            // XmlSerializer can later replace it through the XML-facing property.
            this.ElementmodelList = new List<ElementModel>();
        }

        /// <summary>
        /// Len starts at 180 while playLen starts at 0, so until PlayLen is assigned the two report
        /// different lengths. State starts as "0".
        /// </summary>
        int len = 180;
        string state = "0";

        private List<ElementModel> elList;
        /// <summary>
        /// Uses the same storage as ElementmodelList. Reading it does not sort, so serialized
        /// output follows the list's current order, which is Z order only if ElementmodelList has
        /// been read since the last change.
        /// </summary>
        [XmlElement(ElementName = "ElementmodelList")]
        public List<ElementModel> _DoNotUse_ElementmodelList
        {
            set
            {
                elList = value;
            }
            get
            {
                return elList;
            }
        }
        /// <summary>
        /// Hidden from XmlSerializer so the list is written only once. Each read sorts the shared
        /// list in place by ElementOrder using List.Sort, which is not stable, so elements with
        /// equal ElementOrder may change their relative order. A null list or a null element makes
        /// the read throw.
        /// </summary>
        [XmlIgnore]
        public List<ElementModel> ElementmodelList
        {
            set
            {
                elList = value;
            }
            get
            {
                //按Z序进行排序
                elList.Sort(new Icp());
                return elList;
            }
        }
        private class Icp : IComparer<ElementModel>
        {
            #region IComparer<ElementModel> 成员

            /// <summary>
            /// Compares only ElementOrder, ascending, so a lower value sorts first.
            /// </summary>
            public int Compare(ElementModel x, ElementModel y)
            {
                return x.ElementOrder.CompareTo(y.ElementOrder);
            }

            #endregion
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

        private string bgPicture;
        public string BgPicture
        {
            get { return bgPicture; }
            set { bgPicture = value; }
        }

        private System.DateTime createTime;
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

        private System.DateTime endTime;
        public System.DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        //应急播放长度。为了避免与播放端产生兼容性问题，增加该字段
        private decimal instancyPlayLen;
        public decimal InstancyPlayLen
        {
            get { return instancyPlayLen; }
            set { instancyPlayLen = value; }
        }

        private string instancyType;
        public string InstancyType
        {
            get { return instancyType; }
            set { instancyType = value; }
        }

        /// <summary>
        /// 是否为点播节目
        /// </summary>
        public bool isEmbeded = false;

        public int Len
        {
            set { len = value; }
            get { return len; }
        }

        private System.DateTime modifyTime;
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

        /// <summary>
        /// Keeps the exact decimal and sets len to Convert.ToInt32(value), which rounds to the
        /// nearest integer with halves going to the even number: 12.5 gives 12 and 13.5 gives 14. A
        /// value outside the int range throws OverflowException; playLen has already been updated
        /// by then, but len keeps its old value.
        /// </summary>
        public decimal PlayLen
        {
            set
            {
                playLen = value;
                this.len = Convert.ToInt32(value);//常规播放长度，不能超过int型
            }
            get { return playLen; }
        }

        private string playType;
        public string PlayType
        {
            get { return playType; }
            set { playType = value; }
        }

        private string programId;
        public string ProgramId
        {
            get { return programId; }
            set { programId = value; }
        }

        private string programName;
        public string ProgramName
        {
            get { return programName; }
            set { programName = value; }
        }

        private string remark;
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        private int sequence;
        public int Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        public string State
        {
            get { return state; }
            set { state = value; }
        }

        private System.DateTime startTime;
        public System.DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        //播放长度，用小数存储，避免计算时出现误差
        private decimal playLen;
    }
}
