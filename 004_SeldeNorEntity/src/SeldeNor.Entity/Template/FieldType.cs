namespace SeldeNor.Entity.Template
{
    public enum enmFieldType
    {
        eTextBox,
        eIntTextBox,
        eComBoxList,
        eOptionList,
        eCheckList,
        eDate,
        eDBTextBox
    }
}
