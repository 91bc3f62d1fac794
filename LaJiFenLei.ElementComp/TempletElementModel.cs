/*
 * Describes one element placed on a template: the owning template id, position, size and order,
 * file type, touch program id and timeout, name, remark, two spare strings and timestamps. The
 * constructor stamps creation and modification times. Every other value comes from a field
 * default. The link to a template exists only as the TempletId string.
 */
using System;

namespace LaJiFenLei
{
    public class TempletElementModel
    {
        private string bak1;
        private string bak2;
        private DateTime createTime;
        /// <summary>
        /// Height, left, top and width default to 0, so a new element has no area until sized.
        /// Negative values are not rejected.
        /// </summary>
        private int elementHeight;
        private int elementLeft;
        /// <summary>
        /// Defaults to 0, so several new elements share order 0 until a caller numbers them.
        /// Duplicates are not checked.
        /// </summary>
        private int elementOrder;
        private int elementTop;
        private int elementWidth;
        /// <summary>
        /// A free string with no list of allowed types here.
        /// </summary>
        private string fileType;
        private DateTime modifyTime;
        private string remark;
        private string templetElementId;
        private string templetElementName;
        /// <summary>
        /// Adding this element to TempletModel.TempletElementModelList does not set this field.
        /// Callers must keep the two in step themselves.
        /// </summary>
        private string templetId;
        /// <summary>
        /// Stored as a string id with no check that it refers to anything.
        /// </summary>
        private string touchProgramId;
        /// <summary>
        /// Defaults to 180, with no unit fixed in this class. Any int, including 0 or a negative
        /// value, is accepted.
        /// </summary>
        private int touchTimeout = 180;

        public TempletElementModel()
        {
            // Two separate DateTime.Now reads, so ModifyTime can be a tick after CreateTime.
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

        public int ElementHeight
        {
            get
            {
                return this.elementHeight;
            }
            set
            {
                this.elementHeight = value;
            }
        }

        public int ElementLeft
        {
            get
            {
                return this.elementLeft;
            }
            set
            {
                this.elementLeft = value;
            }
        }

        public int ElementOrder
        {
            get
            {
                return this.elementOrder;
            }
            set
            {
                this.elementOrder = value;
            }
        }

        public int ElementTop
        {
            get
            {
                return this.elementTop;
            }
            set
            {
                this.elementTop = value;
            }
        }

        public int ElementWidth
        {
            get
            {
                return this.elementWidth;
            }
            set
            {
                this.elementWidth = value;
            }
        }

        public string FileType
        {
            get
            {
                return this.fileType;
            }
            set
            {
                this.fileType = value;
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

        public string TempletElementId
        {
            get
            {
                return this.templetElementId;
            }
            set
            {
                this.templetElementId = value;
            }
        }

        public string TempletElementName
        {
            get
            {
                return this.templetElementName;
            }
            set
            {
                this.templetElementName = value;
            }
        }

        public string TempletId
        {
            get
            {
                return this.templetId;
            }
            set
            {
                this.templetId = value;
            }
        }

        public string TouchProgramId
        {
            get
            {
                return this.touchProgramId;
            }
            set
            {
                this.touchProgramId = value;
            }
        }

        public int TouchTimeout
        {
            get
            {
                return this.touchTimeout;
            }
            set
            {
                this.touchTimeout = value;
            }
        }
    }
}
