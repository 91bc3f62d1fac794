/*
 * User account record: login id and password, user id and name, remark, two spare strings,
 * creation and modification times, and lists of RegionGroupModel and RoleModel. Both lists start
 * empty. SysUser_name is the only property that changes what it stores: it maps null to "" and
 * strips carriage returns and line feeds from both ends.
 */
using System;
using System.Collections.Generic;

namespace LaJiFenLei
{
    public class SysUserModel
    {
        private string bak1;
        private string bak2;
        /// <summary>
        /// Both times take DateTime.Now at construction.
        /// </summary>
        private DateTime createTime = DateTime.Now;
        private string loginId;
        private string loginPwd;
        private DateTime modifyTime = DateTime.Now;
        /// <summary>
        /// Both lists start empty, so a new user can be enumerated without null checks. The setters
        /// still accept null, however.
        /// </summary>
        private List<RegionGroupModel> regionGroupModelList = new List<RegionGroupModel>();
        private string remark;
        private List<RoleModel> roleModelList = new List<RoleModel>();
        private string sysUser_id;
        private string sysUser_name;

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

        public string LoginId
        {
            get
            {
                return this.loginId;
            }
            set
            {
                this.loginId = value;
            }
        }

        public string LoginPwd
        {
            get
            {
                return this.loginPwd;
            }
            set
            {
                this.loginPwd = value;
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

        /// <summary>
        /// The setter replaces the list reference. Edits to a previously obtained list no longer
        /// affect this model.
        /// </summary>
        public List<RegionGroupModel> RegionGroupModelList
        {
            get
            {
                return this.regionGroupModelList;
            }
            set
            {
                this.regionGroupModelList = value;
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

        public List<RoleModel> RoleModelList
        {
            get
            {
                return this.roleModelList;
            }
            set
            {
                this.roleModelList = value;
            }
        }

        public string SysUser_id
        {
            get
            {
                return this.sysUser_id;
            }
            set
            {
                this.sysUser_id = value;
            }
        }

        /// <summary>
        /// Only '\r' and '\n' at the ends are removed, not spaces or inner line breaks. For
        /// example, " ab\r\n" reads back as " ab". Because the setter already trims, the trim in
        /// the getter returns the same value.
        /// </summary>
        public string SysUser_name
        {
            get
            {
                return (this.sysUser_name == null) ? "" : this.sysUser_name.Trim(new char[] { '\r', '\n' });
            }
            set
            {
                // Null is stored as "", so the getter never returns null.
                this.sysUser_name = (value == null) ? "" : value.Trim(new char[] { '\r', '\n' });
            }
        }
    }
}
