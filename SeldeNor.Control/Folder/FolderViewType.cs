/*
 * Operation kinds for the folder window and file formats for scan output; because the numbers are
 * explicit, reordering the members does not change their integer values.
 */
namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 图目录窗口的操作类型
    /// </summary>
    public enum FolderViewType
    {
        MoveFolder = 0,
        CopyFolder = 1,
        CopyDocument = 2,
        MoveDocument = 3,
        LinkDocument = 4,
        SaveDocument = 5
    }

    /// <summary>
    /// 扫描提交的文件类型
    /// </summary>
    public enum ScanCommitFileType
    {
        eTiff = 0,
        ePDF = 1
    }
}
