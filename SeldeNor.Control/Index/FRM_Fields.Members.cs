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
            // Rejects no selection (-1) and any index beyond the last field type, so the cast
            // below always yields a defined value.
            if (this.selectedField == null || index < 0 || index > (int)enmFieldType.eDBTextBox)
            {
                return;
            }
            enmFieldType fieldType = (enmFieldType)index;
            // An existing control is kept while a display is in progress or when the type is
            // unchanged. A field without a control gets a new one even during loading.
            if (this.selectedField.FieldCtrol != null && (this.isLoading || this.selectedField.FieldCtrolType == fieldType))
            {
                return;
            }
            this.selectedField.FieldCtrolType = fieldType;
            // String is the default value type; only the integer and date cases override it.
            this.selectedField.FieldValueType = enmFieldValueType.strField;
            switch (fieldType)
            {
                case enmFieldType.TextBox:
                    this.selectedField.FieldCtrol = new clsTextFieldCtrol();
                    break;
                case enmFieldType.IntTextBox:
                    this.selectedField.FieldCtrol = new clsIntTextFieldCtrol();
                    this.selectedField.FieldValueType = enmFieldValueType.Int;
                    break;
                case enmFieldType.ComboBox:
                    this.selectedField.FieldCtrol = new clsComboxListFieldCtrol(5);
                    break;
                case enmFieldType.OptionList:
                    this.selectedField.FieldCtrol = new clsOptionFieldCtrol(5);
                    break;
                case enmFieldType.CheckList:
                    this.selectedField.FieldCtrol = new clsCheckFieldCtrol(5);
                    break;
                case enmFieldType.Date:
                    this.selectedField.FieldCtrol = new clsDateTimeFieldCtrol();
                    this.selectedField.FieldValueType = enmFieldValueType.DateTimeField;
                    break;
                case enmFieldType.DBTextBox:
                    this.selectedField.FieldCtrol = new clsDBTextFieldCtrol();
                    break;
            }
            // isLoading is held true around the redraw so the SelectedIndex assignment inside
            // SetFieldsDisplay does not start another redraw from this handler.
            if (!this.isLoading)
            {
                this.isLoading = true;
                this.SetFieldsDisplay(this.selectedField);
                this.isLoading = false;
            }
        }
    }
}
