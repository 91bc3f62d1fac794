namespace SeldeNor.Control.Folder.FolderComboxTreeView.Wizards.Utility
{
    /// <summary>
    /// GDIUtils.Draw3DBox 画的立体框样式
    /// </summary>
    public enum Canvas3DStyle
    {
        /// <summary>
        /// Single draws dark top and left edges, and light bottom and right edges.
        /// </summary>
        Single,
        Flat,
        Raised,
        Upped,
        Title
    }

    /// <summary>
    /// GDIUtils.DrawActiveRectangle 画的激活框样式
    /// </summary>
    public enum HightlightStyle
    {
        Office2003
    }
}
