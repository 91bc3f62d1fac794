/*
 * Delegate signatures for folder tree and list events, plus callbacks for locating items and
 * selecting schedule entries; the event delegates share the (sender, ElementEventArgs) shape,
 * while the goto delegates take plain folder and element id strings.
 */
using SeldeNor.OperateProxy.EventArgs;

namespace SeldeNor.Control
{
    /// <summary>
    /// 图目录切换代理
    /// </summary>
    public delegate void Folder_AfterAdd(object sender, ElementEventArgs e);

    /// <summary>
    /// 图目录删除后委托
    /// </summary>
    public delegate void Folder_AfterDelete(object sender, ElementEventArgs e);

    /// <summary>
    /// 图目录拖动后委托，目录树Folder_Tv专用
    /// 在激活状态，参数FolderProperty不为空
    /// </summary>
    public delegate void Folder_AfterDragDrop(object sender, ElementEventArgs e);
    /// <summary>
    /// Select and double-click use the same ElementEventArgs signature as the add and delete
    /// delegates.
    /// </summary>
    public delegate void Folder_AfterSelect(object sender, ElementEventArgs e);
    public delegate void Folder_DoubleClick(object sender, ElementEventArgs e);

    /// <summary>
    /// 快速定位当前工作目录
    /// </summary>
    public delegate void Folder_GotoSelectFolder(string folderId, string elementId);

    /// <summary>
    /// FolderOrDocument_GotoSelectFolder below adds an isFolder flag to the goto callback to choose
    /// between a folder and a document.
    /// </summary>
    public delegate void Folder_ReLoad(object sender, ElementEventArgs e);

    /// <summary>
    /// 图目录添加项目后委托
    /// </summary>
    public delegate void Folder_AddedItem();

    /// <summary>
    /// 快速定位当前工作目录或文档
    /// </summary>
    public delegate void FolderOrDocument_GotoSelectFolder(bool isFolder, string folderId, string elementId);

    /// <summary>
    /// 选中进度项后委托
    /// </summary>
    public delegate void Schedule_AfterSelect(int index);
}
