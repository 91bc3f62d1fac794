/*
 * Template header: id, name, creating and modifying user ids, remark, two spare strings,
 * timestamps, and the list of TempletElementModel items it holds. The constructor stamps both
 * times and creates an empty element list. Membership in the list and each element's TempletId are
 * independent.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei
{
    public class TempletModel
    {
        private string bak1;
        private string bak2;
        private DateTime createTime;
        private string createUserId;
        private DateTime modifyTime;
        private string modifyUserId;
        private string remark;
        /// <summary>
        /// Null until the constructor assigns an empty list through the property.
        /// </summary>
        private List<TempletElementModel> templetElementModelList;
        private string templetId;
        private string templetName;

        public TempletModel()
        {
            this.CreateTime = DateTime.Now;
            this.ModifyTime = DateTime.Now;
            // The empty list lets callers add elements right after construction without a null
            // check.
            this.TempletElementModelList = new List<TempletElementModel>();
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

        public string CreateUserId
        {
            get
            {
                return this.createUserId;
            }
            set
            {
                this.createUserId = value;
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

        public string ModifyUserId
        {
            get
            {
                return this.modifyUserId;
            }
            set
            {
                this.modifyUserId = value;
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

        public List<TempletElementModel> TempletElementModelList
        {
            get
            {
                return this.templetElementModelList;
            }
            // Replaces the list reference and accepts null. Code that reads the list afterwards
            // then has to handle null.
            set
            {
                this.templetElementModelList = value;
            }
        }

        /// <summary>
        /// Not copied into the elements' TempletId when changed.
        /// </summary>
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

        public string TempletName
        {
            get
            {
                return this.templetName;
            }
            set
            {
                this.templetName = value;
            }
        }
    }
}
