/*
 * Comparer for DocumentProperty objects keyed on ZhiNengName, using the same rules as the Name
 * comparer: nulls first, then natural ordering. Passing any other type makes the cast throw
 * InvalidCastException.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
	public class DocumentPropertyPaiXu_ZhiNeng : System.Collections.IComparer
	{
		public int Compare(object x, object y)
		{
			int result = 0;
			DocumentProperty documentProperty = (DocumentProperty)x;
			DocumentProperty documentProperty2 = (DocumentProperty)y;
			if (documentProperty.ZhiNengName == null)
			{
				bool flag;
				if (documentProperty2.ZhiNengName != null)
				{
					flag = true;
				}
				else
				{
					flag = false;
				}
				// The flag is true only when y has a value, so x sorts first with -1; if both are
				// null the result is 0.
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
				if (documentProperty2.ZhiNengName != null)
				{
					result = WinAPI.StrCmpLogicalW(documentProperty.ZhiNengName, documentProperty2.ZhiNengName);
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
