using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using SeldeNor.Control.Folder.FolderComboxTreeView.Win32;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.General
{
    /// <summary>
    /// Members have no explicit values, so Normal is 0 and reordering changes any stored or cast
    /// integers.
    /// </summary>
    public enum DrawState
    {
        /// <summary>
        /// Normal display state and not pressed.
        /// </summary>
        Normal,
        
        /// <summary>
        /// Item is displayed disabled.
        /// </summary>
        Disable,

        /// <summary>
        /// Item 'hot' and not pressed.
        /// </summary>
        Hot,

        /// <summary>
        /// Item is pressed.
        /// </summary>
        Pressed
    }
}
