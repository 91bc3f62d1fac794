/*
 * User entity that adds a password, a second password, a local IP and a Right to the base object's
 * identity and metadata.
 */
namespace SeldeNor.Entity.UserAndGroup
{
	public class User : BaseObject
	{
		private Right userRight;

		private string password;

		private string secondPassword;

		private string localIP;

		public User()
		{
			this.password = "";
			this.secondPassword = "";
			this.localIP = "";
		}

		public User(string id)
		{
			this.password = "";
			this.secondPassword = "";
			this.localIP = "";
			// Replaces the GUID the base constructor assigned, so equality for this user follows
			// the supplied id.
			this.sID = id;
		}

		public string LocalIP
		{
			get
			{
				return this.localIP;
			}
			set
			{
				this.localIP = value;
			}
		}

		public string Password
		{
			get
			{
				return this.password;
			}
			set
			{
				this.password = value;
			}
		}

		public string SecondPassword
		{
			get
			{
				return this.secondPassword;
			}
			set
			{
				this.secondPassword = value;
			}
		}

		public Right UserRight
		{
			get
			{
				return this.userRight;
			}
			set
			{
				this.userRight = value;
			}
		}
	}
}
