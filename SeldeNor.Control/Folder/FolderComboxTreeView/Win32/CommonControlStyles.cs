/*
 * Win32 common control style bits for toolbars and status bars; the later members are built by
 * OR-ing the basic bits.
 */
namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    public enum CommonControlStyles : int
    {
        // Old version of the Platform SDK references this
        CCS_TOP = 0x00000001,
        CCS_NOMOVEY = 0x00000002,
        /// <summary>
        /// CCS_BOTTOM = 1 | 2 = 3, CCS_NOMOVEX = 0x80 | 2 = 0x82, CCS_RIGHT = 0x82 | 3 = 0x83 and
        /// CCS_LEFT = 0x81.
        /// </summary>
        CCS_BOTTOM = CCS_TOP | CCS_NOMOVEY,
        CCS_NORESIZE = 0x00000004,
        CCS_NOPARENTALIGN = 0x00000008,
        CCS_NOHILITE = 0x00000010,
        CCS_ADJUSTABLE = 0x00000020,
        CCS_NODIVIDER = 0x00000040,
        CCS_VERT = 0x00000080,
        CCS_NOMOVEX = CCS_VERT | CCS_NOMOVEY,
        CCS_RIGHT = CCS_NOMOVEX | CCS_BOTTOM,
        CCS_LEFT = CCS_VERT | CCS_TOP,
    }
}
