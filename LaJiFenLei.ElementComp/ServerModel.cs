/*
 * Serializable server record: identity and network address fields, FTP port, credentials and
 * speed, share folder and credentials, download start and end times, on and off times, an on/off
 * int, a group id and audit user ids. The constructor sets every date to the current time and the
 * FTP port to 21. All strings default to null.
 */
using System;

namespace LaJiFenLei{
	[Serializable]
	public class ServerModel {
        /// <summary>
        /// The field and its property keep the spelling "creare".
        /// </summary>
        private string creareUserId;
        private DateTime createTime;
        /// <summary>
        /// The download window, on time and off time have no ordering check. Any pair of dates is
        /// accepted.
        /// </summary>
        private DateTime downloadEndTime;
        private int downloadSpeed;
        private DateTime downloadStartTime;
        private string ftpPassword;
        /// <summary>
        /// 0x15 is 21. The constructor later assigns 21 again, so FtpPort is 21 either way.
        /// </summary>
        private int ftpPort = 0x15;
        private int ftpSpeed;
        private string ftpUser;
        private string groupId;
        private string ip;
        private string mac;
        private DateTime modifyTime;
        private string modifyUserId;
        private DateTime offTime;
        /// <summary>
        /// An int that defaults to 0. No values or meanings are defined in this class.
        /// </summary>
        private int onOff;
        private DateTime onTime;
        private string remark;
        private string serverId;
        private string serverIp;
        private string serverName;
        private string shareFolder;
        private string sharePassword;
        private string shareUser;
	
		/// <summary>
		/// Six separate DateTime.Now reads run in order. On a new instance DownloadEndTime is read
		/// after DownloadStartTime, so it is equal to or a tick later than the start.
		/// </summary>
		public ServerModel() {
			OnTime =DateTime.Now;
			OffTime =DateTime.Now;
			DownloadStartTime=DateTime.Now;
			DownloadEndTime=DateTime.Now;
			CreateTime=DateTime.Now;
			ModifyTime=DateTime.Now;
			FtpPort=21;
		}
				
		public string CreareUserId {
			get{ return creareUserId;  }
			set{ creareUserId=value; }
		}
				
		public DateTime CreateTime {
			get{ return createTime;  }
			set{ createTime=value; }
		}
				
		public DateTime DownloadEndTime {
			get{ return downloadEndTime;  }
			set{ downloadEndTime=value; }
		}
				
		public int DownloadSpeed {
			get{ return downloadSpeed;  }
			set{ downloadSpeed=value; }
		}
				
		public DateTime DownloadStartTime {
			get{ return downloadStartTime;  }
			set{ downloadStartTime=value; }
		}
				
		public string FtpPassword {
			get{ return ftpPassword;  }
			set{ ftpPassword=value; }
		}
				
		public int FtpPort {
			get{ return ftpPort; }
			set{ ftpPort=value; }
		}
				
		public int FtpSpeed {
			get{ return ftpSpeed;  }
			set{ ftpSpeed=value; }
		}
				
		public string FtpUser {
			get{ return ftpUser;  }
			set{ ftpUser=value; }
		}
				
		public string GroupId {
			get{ return groupId;  }
			set{ groupId=value; }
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
				
		public string ModifyUserId {
			get{ return modifyUserId;  }
			set{ modifyUserId=value; }
		}
				
		public DateTime OffTime {
			get{ return offTime;  }
			set{ offTime=value; }
		}
				
		public int OnOff {
			get{ return onOff;  }
			set{ onOff=value; }
		}
				
		public DateTime OnTime {
			get{ return onTime;  }
			set{ onTime=value; }
		}
				
		public string Remark {
			get{ return remark;  }
			set{ remark=value; }
		}
				
		public string ServerId {
			get{ return serverId;  }
			set{ serverId=value; }
		}
				
		public string ServerIp {
			get{ return serverIp;  }
			set{ serverIp=value; }
		}
				
		public string ServerName {
			get{ return serverName;  }
			set{ serverName=value; }
		}
				
		public string ShareFolder {
			get{ return shareFolder;  }
			set{ shareFolder=value; }
		}
				
		public string SharePassword {
			get{ return sharePassword;  }
			set{ sharePassword=value; }
		}
				
		public string ShareUser {
			get{ return shareUser;  }
			set{ shareUser=value; }
		}
				
	}//end ServerModel

}//end namespace
