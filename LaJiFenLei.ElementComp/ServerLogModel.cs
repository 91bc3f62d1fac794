/*
 * Serializable log entry of an action on a server: action, info, server id and name, ip, mac,
 * remark, and operation, creation and modification times. Unlike the Remote models, its strings
 * default to null.
 */
using System;

namespace LaJiFenLei{
	[Serializable]
	public class ServerLogModel {
        private string action;
        private DateTime createTime;
        private string info;
        private string ip;
        private string mac;
        private DateTime modifyTime;
        private DateTime operationTime;
        private string remark;
        private string serverId;
        private string serverLogId;
        private string serverName;
	
		/// <summary>
		/// Stamps all three times with DateTime.Now through the properties, each read separately.
		/// </summary>
		public ServerLogModel() {
			OperationTime = DateTime.Now;
			CreateTime=DateTime.Now;
			ModifyTime=DateTime.Now;

		}
				
		public string Action {
			get{ return action;  }
			set{ action=value; }
		}
				
		public DateTime CreateTime {
			get{ return createTime;  }
			set{ createTime=value; }
		}
				
		public string Info {
			get{ return info;  }
			set{ info=value; }
		}
				
		public string Ip {
			get{ return ip;  }
			set{ ip=value; }
		}
				
		public string Mac {
			get{ return mac;  }
			set{ mac=value; }
		}
				
		public DateTime ModifyTime {
			get{ return modifyTime;  }
			set{ modifyTime=value; }
		}
				
		public DateTime OperationTime {
			get{ return operationTime;  }
			set{ operationTime=value; }
		}
				
		public string Remark {
			get{ return remark;  }
			set{ remark=value; }
		}
				
		public string ServerId {
			get{ return serverId;  }
			set{ serverId=value; }
		}
				
		public string ServerLogId {
			get{ return serverLogId;  }
			set{ serverLogId=value; }
		}
				
		public string ServerName {
			get{ return serverName;  }
			set{ serverName=value; }
		}
				
	}//end ServerLogModel

}//end namespace
