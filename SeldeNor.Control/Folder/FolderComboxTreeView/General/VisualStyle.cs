namespace SeldeNor.Control.Folder.FolderComboxTreeView.General
{
    /// <summary>
    /// Whether to use IDE or Plain drawing mode.
    /// </summary>
    public enum VisualStyle
    {
        /// <summary>
        /// Use IDE style drawing.
        /// </summary>
        IDE,
        
        /// <summary>
        /// Use Plain style drawing.
        /// </summary>
        Plain
    }
}
