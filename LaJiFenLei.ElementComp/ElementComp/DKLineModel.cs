/*
 * Name, description and on/off flag, read from a DKLine element by LoadStockKLine.
 */
namespace LaJiFenLei.ElementComp
{
    public class DKLineModel
    {
        public string Desc { get; set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
    }
}
