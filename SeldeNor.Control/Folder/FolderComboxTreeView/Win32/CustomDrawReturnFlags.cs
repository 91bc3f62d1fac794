namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    /// <summary>
    /// Bit flags. CDRF_DODEFAULT is zero, so OR-ing it with others changes nothing.
    /// </summary>
    public enum CustomDrawReturnFlags : int
    {
        CDRF_DODEFAULT = 0x00000000,
        CDRF_NEWFONT = 0x00000002,
        CDRF_SKIPDEFAULT = 0x00000004,
        CDRF_NOTIFYPOSTPAINT = 0x00000010,
        CDRF_NOTIFYITEMDRAW = 0x00000020,
        CDRF_NOTIFYSUBITEMDRAW = CDRF_NOTIFYITEMDRAW, // flags are the same, we can distinguish by context
        CDRF_NOTIFYPOSTERASE = 0x00000040
    }
}
