using System.Windows.Forms;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Win32
{
    /// <summary>
    /// Implicit numbering 0, 1, 2 matches the Win32 WA_ values, so keep this order.
    /// </summary>
    public enum ActivateState
    {
        /// <summary>
        /// Deactivated.
        /// </summary>
        WA_INACTIVE,
        
        /// <summary>
        /// Activated by some method other than a mouse click
        /// (for example, by a call to the SetActiveWindow function or by use of the keyboard interface to select the window).
        /// </summary>
        WA_ACTIVE,
        
        /// <summary>
        /// Activated by a mouse click.
        /// </summary>
        WA_CLICKACTIVE
    }
}
