namespace SeldeNor.Control.Folder.FolderComboxTreeView.General
{
    /// <summary>
    /// Define a directional arrangement of related objects.
    /// </summary>
    /// <remarks>Example use is for defining orientation of separators.</remarks>
    public enum Direction
    {
        /// <summary>
        /// Items are layed out vertically.
        /// </summary>
        Vertical,
        
        /// <summary>
        /// Items are layed out horizontally.
        /// </summary>
        Horizontal
    }
}
