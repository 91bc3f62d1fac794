/*
 * Wraps the folder picker so the chosen path persists in DirectoryPath between calls: the dialog
 * opens at the last path, and the property changes only when the user confirms with OK.
 */
using System.Windows.Forms;

namespace SeldeNor.Utility
{
    /// <summary>
    /// 选择文件夹对话框
    /// </summary>
    public class FolderBrowserDialogHelper
    {
        /// <summary>
        /// 选中的文件夹
        /// </summary>
        public string DirectoryPath { get; set; }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = DirectoryPath ?? "";
                DialogResult result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    DirectoryPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }
}
