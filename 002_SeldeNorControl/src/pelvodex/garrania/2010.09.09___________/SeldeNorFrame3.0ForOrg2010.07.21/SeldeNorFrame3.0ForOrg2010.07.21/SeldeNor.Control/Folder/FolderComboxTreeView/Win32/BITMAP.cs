using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct BITMAP
    {
        public Int64 bmType;
        public Int64 bmWidth;
        public Int64 bmHeight;
        public Int64 bmWidthBytes;
        public Int16 bmPlanes;
        public Int16 bmBitsPixel;
        public IntPtr bmBits;
    }
}
