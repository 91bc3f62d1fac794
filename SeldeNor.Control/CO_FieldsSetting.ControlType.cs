/*
 * Reacts to edits in a field-settings control, where each node in the tvFields tree carries a
 * Fields object in its Tag. Picking a control type replaces the selected field's FieldCtrol,
 * FieldCtrolType and FieldValueType together, then redraws the field with FieldsShow and records
 * it with MarkFieldModified. Opening the context menu enables its items from the current selection
 * and from whether FieldsProxy reports the field as used. A change in the date picker writes the
 * selected field's date default and marks the field modified in the same way.
 */
using System;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using SeldeNor.Utility;
using SeldeNor.Entity;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy.Template;

using System.ComponentModel;


namespace SeldeNor.Control
{
    public partial class CO_FieldsSetting : UserControl, InterfacLoadData
    {
        private void cmbFieldControlType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // This flag is cleared on every selection change, whether or not the field is then
                // updated.
                controlTypeMouseDown = false;

                // The field is rewritten only when isFieldShown is false and a tree node is
                // selected; otherwise the handler just resets the cursor.
                bool flag = !isFieldShown && tvFields.SelectedNode != null;

                if (flag)
                {
                    Fields field = (Fields)tvFields.SelectedNode.Tag;

                    if (field != null)
                    {
                        // The combo text picks one of seven control types, and each branch sets
                        // the control object, its enum and the value type as a matching set. For
                        // example, "日期" gives clsDateTimeFieldCtrol with
                        // enmFieldValueType.DateTimeField, and "整数文本" gives clsIntTextFieldCtrol
                        // with enmFieldValueType.Int.
                        string text = cmbFieldControlType.Text.Trim();

                        if (text != "单行文本")
                        {
                            if (text == "字典文本")
                            {
                                field.FieldCtrolType = enmFieldType.DictTxt;
                                field.FieldCtrol = new clsDBTextFieldCtrol();
                                field.FieldValueType = enmFieldValueType.strField;
                            }
                            else if (text != "整数文本")
                            {
                                if (text != "日期")
                                {
                                    if (text == "单选框")
                                    {
                                        field.FieldCtrol = new clsOptionFieldCtrol(5);
                                        field.FieldCtrolType = enmFieldType.Opt;
                                        field.FieldValueType = enmFieldValueType.strField;
                                    }
                                    else if (text != "多选框")
                                    {
                                        if (text == "选择项")
                                        {
                                            field.FieldCtrol = new clsComboxListFieldCtrol(5);
                                            field.FieldCtrolType = enmFieldType.Cmb;
                                            field.FieldValueType = enmFieldValueType.strField;
                                        }
                                    }
                                    else
                                    {
                                        field.FieldCtrol = new clsCheckFieldCtrol(5);
                                        field.FieldCtrolType = enmFieldType.Check;
                                        field.FieldValueType = enmFieldValueType.strField;
                                    }
                                }
                                else
                                {
                                    field.FieldCtrol = new clsDateTimeFieldCtrol();
                                    field.FieldCtrolType =enmFieldType.Date;
                                    field.FieldValueType=enmFieldValueType.DateTimeField;
                                }                        
                            }
                            else
                            {
                                field.FieldCtrolType = enmFieldType.InteTxt;
                                field.FieldCtrol = new clsIntTextFieldCtrol();
                                field.FieldValueType = enmFieldValueType.Int;
                            }
                        }
                        else
                        {
                            field.FieldCtrolType = enmFieldType.Txt;
                            field.FieldCtrol = new clsTextFieldCtrol();
                            field.FieldValueType = enmFieldValueType.strField;
                        }
                        // These two calls run even when the text matches no branch, so an unknown
                        // entry redraws the field and marks it modified without changing it.
                        FieldsShow(field);
                        MarkFieldModified(field);
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure is logged under this handler's name and shown to the user in a message
                // box; the cursor is reset in the finally block.
                Log.AddErrorLog("FiledsSetting", "cmbFieldControlType_SelectedIndexChanged", "控件类型修改", exception.Message);
                MessageBox.Show("提示信息："+ exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void cmLstFields_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both branches set the same starting state: only Add is enabled.
            if (tvFields.Nodes[0].Nodes.Count > 0)
            {
                mnuFieldAdd.Enabled = true;
                mnuFieldCopy.Enabled = false;
                mnuFieldModify.Enabled = false;
                mnuFieldDelete.Enabled = false;
            }
            else
            {
                mnuFieldAdd.Enabled = true;
                mnuFieldCopy.Enabled = false;
                mnuFieldModify.Enabled = false;
                mnuFieldDelete.Enabled = false;
            }

            bool flag = tvFields.SelectedNode != null;

            if (flag)
            {
                mnuFieldAdd.Enabled = true;

                // The "表体" node, or a node with no SelectedField, cannot be modified or deleted,
                // and ucRegard1 is hidden.
                bool flag2 = tvFields.SelectedNode.Text == "表体" || SelectedField == null;
                if (flag2)
                {
                    mnuFieldDelete.Enabled = false;
                    mnuFieldModify.Enabled = false;
                    ucRegard1.Visible = false;
                }
                else
                {
                    // A field that IsUsedField reports as used, checked with its ID and the
                    // template's index field count, shows ucRegard1 and cannot be modified or
                    // deleted.
                    bool flag3 = FieldsProxy.IsUsedField(SelectedField.ID, IndexTemplateSettings.IndexFieldsCount);

                    ucRegard1.Visible = flag3;

                    mnuFieldAdd.Enabled = true;
                    mnuFieldDelete.Enabled = !flag3;

                    mnuFieldModify.Enabled = !flag3;
                }

               // Inside this block a node is always selected, so Copy is enabled here.
               mnuFieldCopy.Enabled = (tvFields.SelectedNode != null);
            }
           
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container before the base class disposes the control.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dtDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            Fields field = this.SelectedField;
            // The cast requires the selected field's control to be a clsDateTimeFieldCtrol; any
            // other control type throws here, because this handler has no catch.
            if (field != null)
            {
                ((clsDateTimeFieldCtrol)field.FieldCtrol).DefaultValue = this.dtDefaultValue.Value;
                this.MarkFieldModified(field);
            }
        }
    }
}
