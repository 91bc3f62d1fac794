/*
 * Base entity that gives each object a GUID string identity, a name, a description, creation and
 * modification metadata and a modification state. Equality is decided by ID alone, so two
 * instances with the same ID compare equal whatever their other fields hold. The Name, Description
 * and CreateUser setters flag the object as modified, but the date setters don't. Subclasses write
 * the protected fields directly, and that is how they replace the ID, since the public ID property
 * has no setter.
 */
using System;

namespace SeldeNor.Entity
{
	public class BaseObject
	{
		protected DateTime dtCreateDate;
		protected DateTime dtModifyDate;
		protected enmObjectModifyType modifyType;
		protected string sCreateUser;
		protected string sID;
		protected string sMeno;
		protected string sName;
	
		public BaseObject()
		{
			this.dtCreateDate = DateTime.Now;
			this.dtModifyDate = DateTime.Now;
			this.modifyType = enmObjectModifyType.eNone;
			this.sCreateUser = "";
			this.sID = "";
			this.sMeno = "";
			this.sName = "";
			// The ID is overwritten here with a fresh GUID, and the state ends as eModify, so a
			// new object starts out marked as modified.
			this.sID = Guid.NewGuid().ToString();
			this.modifyType = enmObjectModifyType.eModify;
		}
	
		public override bool Equals(object obj)
		{
			bool result;
			BaseObject baseObject = obj as BaseObject;
			if (baseObject == null)
			{
				result = false;
			}
			else
			{
				result = (this.ID == baseObject.ID);
			}
			return result;
		}
	
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	
		public static string GetNewObjectID()
		{
			Guid guid = Guid.NewGuid();
			return guid.ToString();
		}
	
		public virtual string GetObjectXml()
		{
			return null;
		}
	
		public virtual DateTime CreateDate
		{
			get
			{
				return this.dtCreateDate;
			}
			set
			{
				this.dtCreateDate = value;
			}
		}
	
		public virtual string CreateUser
		{
			get
			{
				return this.sCreateUser;
			}
			set
			{
				this.sCreateUser = value;
				this.modifyType = enmObjectModifyType.eModify;
			}
		}
	
		public virtual string Description
		{
			get
			{
				return this.sMeno;
			}
			set
			{
				this.sMeno = value;
				this.modifyType = enmObjectModifyType.eModify;
			}
		}
	
		public virtual string ID
		{
			get
			{
				return this.sID;
			}
		}
	
		public virtual DateTime ModifyDate
		{
			get
			{
				return this.dtModifyDate;
			}
			set
			{
				this.dtModifyDate = value;
			}
		}
	
		public virtual enmObjectModifyType ModifyType
		{
			get
			{
				return this.modifyType;
			}
			set
			{
				this.modifyType = value;
			}
		}
	
		public virtual string Name
		{
			get
			{
				return this.sName;
			}
			set
			{
				this.sName = value;
				this.modifyType = enmObjectModifyType.eModify;
			}
		}
	}
}
