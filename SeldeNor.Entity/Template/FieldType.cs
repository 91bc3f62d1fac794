/*
 * Seven field kinds, eTextBox through eDBTextBox, valued 0 to 6.
 */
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
        eDBTextBox,
        /// <summary>
        /// Every member from here on is an alias. Parsing any alias name yields its target's value:
        /// "Cmb" and "COMBOXFIELD" both give 2, the same as eComBoxList.
        /// </summary>
        TextBox = eTextBox, Txt = eTextBox,
        IntTextBox = eIntTextBox, NumTextBox = eIntTextBox, InteTxt = eIntTextBox,
        ComboBox = eComBoxList, Combox = eComBoxList, COMBOXFIELD = eComBoxList, Cmb = eComBoxList,
        OptionList = eOptionList, OPTIONFIELD = eOptionList, RadioButton = eOptionList, OptionItem = eOptionList, Opt = eOptionList,
        CheckList = eCheckList, CHECKFIELD = eCheckList, CheckedListBox = eCheckList, CheckBox = eCheckList, Check = eCheckList,
        DateTime = eDate, Date = eDate,
        DBTextBox = eDBTextBox, DBText = eDBTextBox, DictTxt = eDBTextBox
    }
}
