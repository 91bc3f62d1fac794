/*
 * Byte values for the blend operation and alpha format fields of the Win32 BLENDFUNCTION
 * structure.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    // Used for alpha blending
    public enum AlphaFlags : byte
    {
        AC_SRC_OVER = 0x00,
        AC_SRC_ALPHA = 0x01
    }
}
