/*
 * Win32 SetBkMode values: TRANSPARENT leaves the background behind text unchanged, while OPAQUE
 * fills it.
 */
namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    public enum BackgroundMode
    {
        TRANSPARENT = 1,
        OPAQUE = 2
    }
}
