/*
 * Binds Shlwapi's StrCmpLogicalW, the Explorer-style natural string comparison, which is available
 * only on Windows.
 */
using System.Runtime.InteropServices;

namespace SeldeNor.Entity.FolderAndDocument
{
	internal class WinAPI
	{
		[DllImport("Shlwapi.dll", EntryPoint = "StrCmpLogicalW", CharSet = CharSet.Unicode)]
		public static extern int StrCmpLogicalW(string param1, string param2);
	}
}
