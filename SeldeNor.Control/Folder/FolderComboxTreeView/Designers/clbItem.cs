/*
 * An immutable name, integer value and tooltip for one entry of a selection list; ToString returns
 * Name, so list controls display the name.
 */
namespace SeldeNor.Control.Folder.FolderComboxTreeView.Designers
{
    /// <summary>
    /// 枚举值选择列表（HatchStylesEditor）中的一项：名称、值与提示
    /// </summary>
    public class clbItem
    {
        public clbItem(string name, int value, string tooltip)
        {
            this.Name = name;
            this.Value = value;
            this.Tooltip = tooltip;
        }

        public string Name { get; private set; }

        public int Value { get; private set; }

        public string Tooltip { get; private set; }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
