/*
 * Non-generic comparer that orders DocumentProperty objects by Name for ArrayList or Array
 * sorting; a null name sorts before any non-null name, and two null names compare equal.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
	public class DocumentPropertyPaiXu : System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			int result = 0;
			DocumentProperty documentProperty = (DocumentProperty)x;
			DocumentProperty documentProperty2 = (DocumentProperty)y;
			if (documentProperty.Name == null)
			{
				bool flag;
				if (documentProperty2.Name != null)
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
				if (documentProperty2.Name != null)
				{
					// Both names exist, so the shell's natural comparison decides, putting "doc2"
					// before "doc10".
					result = WinAPI.StrCmpLogicalW(documentProperty.Name, documentProperty2.Name);
				}
				else
				{
					result = 1;
				}
			}
			return result;
		}
	}
}
