#region

using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy.EventArgs;

#endregion

namespace SeldeNor.Control
{
    /// <summary>
    /// 文档切换代理
    /// </summary>
    public delegate void Document_AfterAdd();

    /// <summary>
    /// 文档删除后委托
    /// </summary>
    public delegate void Document_AfterDelete();

    /// <summary>
    /// 选中一个结点所对应的文档
    /// </summary>
    public delegate void Document_AfterSelect(object sender, ElementEventArgs e);

    /// <summary>
    /// 文档改变状态代理
    /// 1.选中的图像（如删除、添加）
    /// 2.显示状态的更改（如扫描、格式转换）
    /// </summary>
    /// <param name="Status"></param>
    public delegate void Document_ChangeState(enmDocumentState Status);
}
