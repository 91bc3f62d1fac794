using SeldeNor.Entity.Template;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace SeldeNor.Control.Index
{
    /// <summary>
    /// 编辑字段：选择录入框类型
    /// </summary>
    public partial class FRM_Fields : RadForm
    {
        /// <summary>
        /// 选择录入框类型：字段换用该类型的录入框设置，并按新类型显示
        /// </summary>
        private void cmbFieldControlType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            int index = this.cmbFieldControlType.SelectedIndex;
            if (this.fields_0 == null || index < 0 || index > (int)enmFieldType.eDBTextBox)
            {
                return;
            }
            enmFieldType fieldType = (enmFieldType)index;
            if (this.fields_0.FieldCtrol != null && (this.isLoading || this.fields_0.FieldCtrolType == fieldType))
            {
                return;
            }
            this.fields_0.FieldCtrolType = fieldType;
            this.fields_0.FieldValueType = enmFieldValueType.strField;
            switch (fieldType)
            {
                case enmFieldType.TextBox:
                    this.fields_0.FieldCtrol = new clsTextFieldCtrol();
                    break;
                case enmFieldType.IntTextBox:
                    this.fields_0.FieldCtrol = new clsIntTextFieldCtrol();
                    this.fields_0.FieldValueType = enmFieldValueType.Int;
                    break;
                case enmFieldType.ComboBox:
                    this.fields_0.FieldCtrol = new clsComboxListFieldCtrol(5);
                    break;
                case enmFieldType.OptionList:
                    this.fields_0.FieldCtrol = new clsOptionFieldCtrol(5);
                    break;
                case enmFieldType.CheckList:
                    this.fields_0.FieldCtrol = new clsCheckFieldCtrol(5);
                    break;
                case enmFieldType.Date:
                    this.fields_0.FieldCtrol = new clsDateTimeFieldCtrol();
                    this.fields_0.FieldValueType = enmFieldValueType.DateTimeField;
                    break;
                case enmFieldType.DBTextBox:
                    this.fields_0.FieldCtrol = new clsDBTextFieldCtrol();
                    break;
            }
            if (!this.isLoading)
            {
                this.isLoading = true;
                this.SetFieldsDisplay(this.fields_0);
                this.isLoading = false;
            }
        }
    }
}
