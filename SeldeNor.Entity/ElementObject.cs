/*
 * Abstract base that adds an object-type tag and a parent identifier to BaseObject; both are
 * virtual properties over protected fields, and the parent ID starts empty.
 */
using SeldeNor.Entity.FolderAndDocument;
namespace SeldeNor.Entity
{
	public abstract class ElementObject : BaseObject
	{
		protected string strParentID = "";

		protected enmObjectType eObjectType;

		public virtual enmObjectType ObjectType
		{
			get
			{
				return this.eObjectType;
			}
			set
			{
				this.eObjectType = value;
			}
		}

		public virtual string ParentID
		{
			get
			{
				return this.strParentID;
			}
			set
			{
				this.strParentID = value;
			}
		}
	}
}
