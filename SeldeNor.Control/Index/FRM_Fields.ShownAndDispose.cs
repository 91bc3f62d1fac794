/*
 * Releases the form's designer components on disposal, copies the date picker's value into the
 * selected field's date-time control as its default, and on first display shows a new empty field
 * while a loading flag is raised.
 */
namespace SeldeNor.Control.Index
{
    using SeldeNor.Control;
    using SeldeNor.Entity;
    using SeldeNor.Entity.Template;
    using SeldeNor.Utility;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    public partial class FRM_Fields : RadForm
    {
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; when disposing is false, only
            // base cleanup runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dtDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.selectedField != null)
            {
                // The cast throws InvalidCastException if the selected field holds a different
                // control type.
                clsDateTimeFieldCtrol fieldCtrol = (clsDateTimeFieldCtrol) this.selectedField.FieldCtrol;
                fieldCtrol.DefaultValue = this.dtDefaultValue.Value;
            }
        }

        private void FRM_Fields_Shown(object sender, EventArgs e)
        {
            this.selectedField = new Fields();
            // The flag stays true only while SetFieldsDisplay fills the controls.
            this.isLoading = true;
            this.SetFieldsDisplay(this.selectedField);
            this.isLoading = false;
        }
    }
}
