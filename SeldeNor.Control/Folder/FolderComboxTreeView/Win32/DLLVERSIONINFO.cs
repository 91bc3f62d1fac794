/*
 * Mirrors the Win32 DLLVERSIONINFO structure filled by a DLL's DllGetVersion; cbSize must be set
 * to the structure's size before the call.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct DLLVERSIONINFO
    {
        public int cbSize;
        public int dwMajorVersion;
        public int dwMinorVersion;
        public int dwBuildNumber;
        public int dwPlatformID;
    }
}
