/*
 * Comparer for FolderProperty objects keyed on ZhiNengName, with nulls first and the shell's
 * natural ordering otherwise, so "a9" sorts before "a10".
 */
namespace SeldeNor.Entity.FolderAndDocument
{
	public class FolderPropertyPaiXu_ZhiNengName : System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			int result = 0;
			FolderProperty folderProperty = (FolderProperty)x;
			FolderProperty folderProperty2 = (FolderProperty)y;
			if (folderProperty.ZhiNengName == null)
			{
				bool flag;
				if (folderProperty2.ZhiNengName != null)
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
				if (folderProperty2.ZhiNengName != null)
				{
					result = WinAPI.StrCmpLogicalW(folderProperty.ZhiNengName, folderProperty2.ZhiNengName);
				}
				else
				{
					// Only y is null here, so x sorts after it, mirroring the -1 case above.
					result = 1;
				}
			}
			return result;
		}
	}
}
