/*
 * Role record with id, name, remark, two spare strings and creation and modification times. Every
 * string field starts as "", so getters never return null until a caller assigns null. The
 * property names use underscores, such as Role_id and Create_time, and callers must use those
 * exact names.
 */
using System;

namespace LaJiFenLei
{
    public class RoleModel
    {
        private string m_bak1 = "";
        private string m_bak2 = "";
        /// <summary>
        /// Both times take DateTime.Now at construction, read separately.
        /// </summary>
        private DateTime m_create_time = DateTime.Now;
        private DateTime m_modify_time = DateTime.Now;
        private string m_remark = "";
        private string m_role_id = "";
        private string m_role_name = "";

        public string Bak1
        {
            get
            {
                return this.m_bak1;
            }
            set
            {
                this.m_bak1 = value;
            }
        }

        public string Bak2
        {
            get
            {
                return this.m_bak2;
            }
            set
            {
                this.m_bak2 = value;
            }
        }

        public DateTime Create_time
        {
            get
            {
                return this.m_create_time;
            }
            set
            {
                this.m_create_time = value;
            }
        }

        public DateTime Modify_time
        {
            get
            {
                return this.m_modify_time;
            }
            set
            {
                this.m_modify_time = value;
            }
        }

        public string Remark
        {
            get
            {
                return this.m_remark;
            }
            set
            {
                this.m_remark = value;
            }
        }

        /// <summary>
        /// The id starts as an empty string, and this class never generates one.
        /// </summary>
        public string Role_id
        {
            get
            {
                return this.m_role_id;
            }
            set
            {
                this.m_role_id = value;
            }
        }

        public string Role_name
        {
            get
            {
                return this.m_role_name;
            }
            set
            {
                this.m_role_name = value;
            }
        }
    }
}
