/*
 * Returns 2 when the array is empty, 1 when its first string is empty, and 0 when the first string
 * has text.
 */
namespace SeldeNor.Entity
{
	public class ParameterChecker
	{
		public int CheckParameters(string[] parameters, string option)
		{
			int result = 2;
			bool flag = parameters.Length < 1;
			if (!flag && parameters[0].Length < 1)
			{
				result = 1;
			}
			if (!flag && parameters[0] != "")
			{
				result = 0;
			}
			
			return result;
		}
	}
}
