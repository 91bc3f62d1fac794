/*
 * Exposes the document property form it inherits under the name Document, returning the base
 * class's DocumentProperty and adding no behaviour of its own.
 */
using SeldeNor.Entity.FolderAndDocument;

namespace SeldeNor.Control.Doc
{
    /// <summary>
    /// 文档信息窗体：即文档属性窗体（常规属性与索引模板），保存后 Document 为修改后的文档
    /// </summary>
    public class FRM_DocInfo : FRM_DocProperty
    {
        public FRM_DocInfo(DocumentProperty property)
            : base(property)
        {
        }

        public DocumentProperty Document
        {
            get { return this.DocumentProperty; }
        }
    }
}
