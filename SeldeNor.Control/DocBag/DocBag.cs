/*
 * Delegate signatures for document bag events; every one except DocBag_AddedItem takes a sender
 * and an ElementEventArgs, so one handler method can serve several of them.
 */
using SeldeNor.OperateProxy.EventArgs;

namespace SeldeNor.Control.DocBag
{
    /// <summary>
    /// 文档筐添加项目后委托
    /// </summary>
    public delegate void DocBag_AddedItem();

    /// <summary>
    /// 文档筐添加后委托
    /// </summary>
    public delegate void DocBag_AfterAdd(object sender, ElementEventArgs e);

    /// <summary>
    /// 文档筐删除后委托
    /// </summary>
    public delegate void DocBag_AfterDelete(object sender, ElementEventArgs e);

    /// <summary>
    /// 文档筐拖动后委托
    /// </summary>
    public delegate void DocBag_AfterDragDrop(object sender, ElementEventArgs e);

    /// <summary>
    /// The select, double-click and reload delegates share the same signature as the add, delete
    /// and drag-drop delegates above.
    /// </summary>
    public delegate void DocBag_AfterSelect(object sender, ElementEventArgs e);

    public delegate void DocBag_DoubleClick(object sender, ElementEventArgs e);

    public delegate void DocBag_ReLoad(object sender, ElementEventArgs e);
}
