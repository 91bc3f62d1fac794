/*
 * Mirrors the Win32 BITMAP structure returned by GetObject; sequential layout keeps the native
 * field order and sizes, and bmBits points to pixel data only for DIB sections.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct BITMAP
    {
        public Int32 bmType;
        public Int32 bmWidth;
        public Int32 bmHeight;
        public Int32 bmWidthBytes;
        public Int16 bmPlanes;
        public Int16 bmBitsPixel;
        public IntPtr bmBits;
    }
}
