/*
 * Carries one operation log entry: who acted (LoginId, SysUserId), what was done (Name), the
 * outcome with Result and Reason, a remark, spare Bak fields and three timestamps. It is marked
 * Serializable so instances can pass through .NET serialization, and every property is a plain
 * pass-through to its field.
 */
using System;

namespace LaJiFenLei {
    /// <summary>
    /// 操作日志实体类
    /// </summary>
    [Serializable]
    public class OperationLogModel {

        /// <summary>
        /// Each timestamp is read from DateTime.Now separately, so the three values can differ by a
        /// few ticks. All are local time, and any of them may be overwritten after construction.
        /// </summary>
        public OperationLogModel() {
            this.OperationTime = System.DateTime.Now;
            this.CreateTime = System.DateTime.Now;
            this.ModifyTime = System.DateTime.Now;
        }

        private string operationLogId;
        public string OperationLogId {
            get { return operationLogId; }
            set { operationLogId = value; }
        }

        private string name;
        public string Name {
            get { return name; }
            set { name = value; }
        }

        private System.DateTime operationTime;
        public System.DateTime OperationTime {
            get { return operationTime; }
            set { operationTime = value; }
        }

        private string loginId;
        public string LoginId {
            get { return loginId; }
            set { loginId = value; }
        }

        private string result;
        public string Result {
            get { return result; }
            set { result = value; }
        }

        private string reason;
        public string Reason {
            get { return reason; }
            set { reason = value; }
        }

        private string remark;
        public string Remark {
            get { return remark; }
            set { remark = value; }
        }

        private string bak1;
        public string Bak1 {
            get { return bak1; }
            set { bak1 = value; }
        }

        /// <summary>
        /// Unlike the other backing fields, bak2 is public, so it can be changed directly as well
        /// as through Bak2; both paths use the same storage.
        /// </summary>
        public string bak2;
        public string Bak2 {
            get { return bak2; }
            set { bak2 = value; }
        }

        private System.DateTime createTime;
        public System.DateTime CreateTime {
            get { return createTime; }
            set { createTime = value; }
        }

        private System.DateTime modifyTime;
        public System.DateTime ModifyTime {
            get { return modifyTime; }
            set { modifyTime = value; }
        }

        private string sysUserId;
        public string SysUserId {
            get { return sysUserId; }
            set { sysUserId = value; }
        }
    }
}
