/*
 * Win32 combo box message; CB_GETDROPPEDSTATE returns nonzero while the drop-down list is shown.
 */
namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    public enum ComboBoxMessages : int
    {
        CB_GETDROPPEDSTATE = 0x0157
    }
}
