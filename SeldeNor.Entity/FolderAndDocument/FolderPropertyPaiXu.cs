/*
 * Comparer for FolderProperty objects keyed on Name, with null names first and natural ordering
 * otherwise. Unlike the other comparers, it returns 0 at once for objects that Equals reports as
 * equal.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
	public class FolderPropertyPaiXu : System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			int result = 0;
			// The call is made on x, so x must not be null; the casts below run only when the
			// objects differ.
			if (!x.Equals(y))
			{
				FolderProperty folderProperty = (FolderProperty)x;
				FolderProperty folderProperty2 = (FolderProperty)y;
				if (folderProperty.Name == null)
				{
					bool flag;
					if (folderProperty2.Name != null)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
					if (flag)
					{
						result = -1;
					}
					else
					{
						result = 0;
					}
				}
				else
				{
					if (folderProperty2.Name != null)
					{
						result = WinAPI.StrCmpLogicalW(folderProperty.Name, folderProperty2.Name);
					}
					else
					{
						result = 1;
					}
				}
			}
			return result;
		}
	}
}
