/*
 * Builds and refreshes a settings screen for form fields. InitUserControl loads every field from
 * FieldsProxy into a tree under one root node and stores each Fields object in its node's Tag.
 * FieldsShow takes one field, shows the group box for its control type, and fills the editors from
 * that field's control object. It also places a sample control of that type in flowPanel.
 * intTxtDefaultValue_TextChanged writes a typed integer back into the selected field's control
 * object and passes the field to MarkFieldModified.
 */
using System;
using System.Windows.Forms;
using SeldeNor.Component;
using SeldeNor.Utility;

using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy.Template;

using SeldeNor.Entity;

using Telerik.WinControls.UI;
using SeldeNor.Control.Index;

namespace SeldeNor.Control
{
    public partial class CO_FieldsSetting : UserControl, InterfacLoadData
    {
        /// <summary>
        /// Rebuilds the field tree from scratch and resets the per-load state. Any exception is
        /// shown in a message box and logged rather than rethrown, and the cursor is restored in
        /// every case.
        /// </summary>
        public void InitUserControl()
        {
            TreeNode allFieldNode;
            FieldList tmpFields;
            int rsCounter = 0;
            TreeNode tmpNode;
            bool bHas = false;


            try
            {
                this.Cursor = Cursors.WaitCursor;
                // NumericUpDown starts with a 0 to 100 range and throws when Value is set outside
                // it, so these wider bounds must be in place before FieldsShow copies lengths or
                // limits such as 500 or -20.
                nudLength.Maximum = 999999;
                nudLength.Minimum = -999999;
                nudMaxValue.Maximum = 999999;
                nudMaxValue.Minimum = -999999;
                nudMinValue.Maximum = 999999;
                nudMinValue.Minimum = -999999;

                // The property group stays disabled until later code enables it, since no field is
                // chosen right after a reload.
                gbPro.Enabled = false;

                // Clearing first keeps repeated calls from stacking a second root node and
                // duplicate children.
                tvFields.Nodes.Clear();
                allFieldNode = tvFields.Nodes.Add(GlobalClass.CRgetStringGB("所有字段"));
                allFieldNode.ImageIndex = 0;

                // A new empty FieldList(0) replaces any list from an earlier load each time the
                // screen is initialised.
                modifiedFields = new FieldList(0);
                tmpFields = FieldsProxy.GetAllFields();
                rsCounter = 0;
                // This loop is equivalent to a for loop over 0 to Length - 1. With 3 fields it
                // adds nodes for indexes 0, 1 and 2, then stops when rsCounter reaches 3. With no
                // fields, only the root node is shown.
                bHas = (rsCounter < tmpFields.Length);
                while ((!(bHas == false)))
                {
                    tmpNode = allFieldNode.Nodes.Add(tmpFields[rsCounter].Name);
                    tmpNode.ImageIndex = 1;
                    tmpNode.ToolTipText = GlobalClass.CRgetStringGB("点击此处进行设置");
                    // The Fields object itself travels with its node, so code handling a click can
                    // recover the field without another lookup.
                    tmpNode.Tag = tmpFields[rsCounter];

                    rsCounter++;
                    bHas = (rsCounter < tmpFields.Length);
                }

                allFieldNode.ToolTipText = GlobalClass.CRgetStringGB("空间字段管理");
                allFieldNode.ExpandAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(GlobalClass.CRgetStringGB("加载界面组件发生错误:") + ex.Message, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.AddErrorLog(GlobalClass.CRgetStringGB("窗体控件"), GlobalClass.CRgetStringGB("用户界面"), 
                    GlobalClass.CRgetStringGB("初始化窗体"), ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Empty, whitespace-only, decimal or out-of-range text such as "12.5" or "99999999999"
        /// fails int.TryParse. It then gets the message and focus back instead of being written to
        /// the field.
        /// </summary>
        private void intTxtDefaultValue_TextChanged(object sender, EventArgs e)
        {
            Fields tmpField;
            clsIntTextFieldCtrol tmpIntTextControl;
            string txtvalue = intTxtDefaultValue.Text.Trim();
            int intValue;

            if (FunctionTool.IsNumeric(txtvalue) && int.TryParse(txtvalue, out intValue))
            {
                // When no field is selected, a valid number is accepted silently and nothing is
                // stored.
                tmpField = SelectedField;
                if (tmpField != null)
                {
                    // The cast expects the selected field's control object to be the integer text
                    // kind, which matches the IntTextBox group that shows this box.
                    tmpIntTextControl = (clsIntTextFieldCtrol)tmpField.FieldCtrol;
                    tmpIntTextControl.DefaultValue = intValue;
                    
                    // This runs only after the default value has been assigned, so the field
                    // passed on already carries the new number.
                    MarkFieldModified(tmpField);
                }
            }
            else
            {
                MessageBox.Show(GlobalClass.CRgetStringGB("默认值非数字"));
                intTxtDefaultValue.Focus();
            }
        }

        /// <summary>
        /// Renders one field. It hides every type-specific group, then re-shows only the group that
        /// matches the field's type, and replaces the sample control in flowPanel. A null field
        /// returns at once, but the finally block still resets the cursor.
        /// </summary>
        private void FieldsShow(Fields field)
        {
            clsOptionFieldCtrol tmpOptionControl;
            CO_RadioButtonList radioButtonList;
            int rsCounter;

            ComboBox cmbItem;
            clsComboxListFieldCtrol tmpComboxListControl;

            CheckedListBox ckklstItem;
            clsCheckFieldCtrol tmpCheckControl;

            bool bHas;

            enmFieldType tmpEnmFieldType;

            RadTextBox tmpTextBox;
            clsTextFieldCtrol tmpTextCtrol;
            bool bValue;

            RadTextBox tmpIntTextBox;
            clsIntTextFieldCtrol tmpIntTextControl;

            bool bValid = false;
            bool bItem = false;
            bool bCheck = false;


            RadDateTimePicker tmpDateTimePicker;
            clsDateTimeFieldCtrol tmpDateTimeControl;
            bool bDateTime = false;

            bool bDBText = false;
            clsDBTextFieldCtrol tmpDBTextControl;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (field == null)
                {
                    return;
                }

                // Layout is suspended while the old sample control is removed and a new one is
                // added, so the panel lays out once at ResumeLayout.
                flowPanel.SuspendLayout();
                flowPanel.Controls.Clear();

                // All groups are hidden first so that switching from, say, a ComboBox field to a
                // DateTime field leaves no stale editor visible.
                gbItem.Visible = false;
                gbTextBox.Visible = false;
                gbIntTextBox.Visible = false;
                gbDateTime.Visible = false;
                gbDBText.Visible = false;

                lblControlViewName.Text = ((BaseObject)field).Name;
                tmpEnmFieldType = field.FieldCtrolType;
                // The enum's integer value is used directly as the list index, so the items in
                // cmbFieldControlType must be in the same order as enmFieldType.
                cmbFieldControlType.SelectedIndex = (int)field.FieldCtrolType;
                txtFieldName.Text = field.Name;

                switch (tmpEnmFieldType)
                {
                    // A DBText field only fills the connection string and query boxes. It adds no
                    // sample control, so flowPanel stays empty for this type.
                    case enmFieldType.DBText:
                        gbDBText.Visible = true;
                        tmpDBTextControl = (clsDBTextFieldCtrol)field.FieldCtrol;
                        bDBText = (tmpDBTextControl != null);
                        if (bDBText)
                        {
                            txtDBCString.Text = tmpDBTextControl.DBConnectionString;
                            txtDBSelectSql.Text = tmpDBTextControl.SelectSql;
                        }
                        break;


                    case enmFieldType.TextBox:
                        gbTextBox.Visible = true;

                        tmpTextBox = new RadTextBox();
                        tmpTextCtrol = (clsTextFieldCtrol)field.FieldCtrol;
                        // If the control object is null, the length and default boxes keep
                        // whatever they showed for the previous field.
                        bValue = (tmpTextCtrol != null);
                        if (bValue)
                        {
                            // MaxLength must lie within the ±999999 range set in InitUserControl,
                            // or setting Value throws and ends up in the catch block.
                            nudLength.Value = tmpTextCtrol.MaxLength;
                            txtDefaultValue.Text = tmpTextCtrol.DefaultValue;
                        }

                        flowPanel.Controls.Add(tmpTextBox);
                        break;


                    case enmFieldType.IntTextBox:
                        gbIntTextBox.Visible = true;

                        tmpIntTextBox = new RadTextBox();
                        tmpIntTextControl = (clsIntTextFieldCtrol)field.FieldCtrol;
                        bValid = (tmpIntTextControl != null);
                        if (bValid)
                        {
                            nudMaxValue.Value = tmpIntTextControl.MaxValue;
                            nudMinValue.Value = tmpIntTextControl.MinValue;
                            intTxtDefaultValue.Text = tmpIntTextControl.DefaultValue.ToString();
                        }

                        flowPanel.Controls.Add(tmpIntTextBox);
                        break;


                    case enmFieldType.DateTime:
                        gbDateTime.Visible = true;
                        
                        tmpDateTimePicker = new RadDateTimePicker();
                        // The picker shows the current time unless the field has a date control
                        // object. In that case its stored format and default value replace it.
                        tmpDateTimePicker.Value = DateTime.Now;
                        tmpDateTimeControl = (clsDateTimeFieldCtrol)field.FieldCtrol;
                        bDateTime = (tmpDateTimeControl != null);
                        if (bDateTime)
                        {
                            cboFormat.Text = tmpDateTimeControl.DateTimeFormat;
                            tmpDateTimePicker.CustomFormat = tmpDateTimeControl.DateTimeFormat;
                            chkAutoPrompt.Checked = tmpDateTimeControl.IsAutoPrompt;
                            tmpDateTimePicker.Value = tmpDateTimeControl.DefaultValue;
                        }
                        flowPanel.Controls.Add(tmpDateTimePicker);
                        break;

                    case enmFieldType.ComboBox:
                        gbItem.Visible = true;
                        tvItems.Nodes.Clear();

                        cmbItem = new ComboBox();

                        tmpComboxListControl = (clsComboxListFieldCtrol)field.FieldCtrol;
                        bValid = (tmpComboxListControl !=null);
                        rsCounter = 0;
                        // bValid guards the Length read so that a null list object never gets
                        // dereferenced. With no control object, the combo box and item tree stay
                        // empty.
                        bHas = bValid && (rsCounter < tmpComboxListControl.Length);
                        while (bValid && (bHas))
                        {
                            cmbItem.Items.Add(tmpComboxListControl[rsCounter]);
                            tvItems.Nodes.Add(tmpComboxListControl[rsCounter]);

                            rsCounter++;

                            bHas = (rsCounter < tmpComboxListControl.Length);
                        }

                        flowPanel.Controls.Add(cmbItem);
                        break;

                    case enmFieldType.OptionItem:
                        gbItem.Visible = true;
                        tvItems.Nodes.Clear();

                        tmpOptionControl = (clsOptionFieldCtrol)field.FieldCtrol;
                        radioButtonList = new CO_RadioButtonList();

                        bItem = (tmpOptionControl != null);
                        rsCounter = 0;
                        // This follows the same pattern as the combo case: each option goes both
                        // to the sample radio list and to tvItems, in index order.
                        bHas = bItem && (rsCounter < tmpOptionControl.Length);
                        while (bItem && (bHas))
                        {
                            radioButtonList.AddItem(tmpOptionControl[rsCounter]);
                            tvItems.Nodes.Add(tmpOptionControl[rsCounter]);

                            rsCounter++;
                            bHas = (rsCounter < tmpOptionControl.Length);
                        }

                        flowPanel.Controls.Add(radioButtonList);
                        break;

                    case enmFieldType.CheckBox:
                        gbItem.Visible = true;
                        tvItems.Nodes.Clear();

                        ckklstItem = new CheckedListBox();

                        tmpCheckControl = (clsCheckFieldCtrol)field.FieldCtrol;
                        bCheck = (tmpCheckControl !=null);
                        rsCounter = 0;
                        // Items in the check list keep their stored order. Two entries with the
                        // same text are both added.
                        bHas = bCheck && (rsCounter < tmpCheckControl.Length);
                        while (bCheck && (bHas))
                        {
                            ckklstItem.Items.Add(tmpCheckControl[rsCounter]);
                            tvItems.Nodes.Add(tmpCheckControl[rsCounter]);

                            rsCounter++;

                            bHas = (rsCounter < tmpCheckControl.Length);
                        }

                        flowPanel.Controls.Add(ckklstItem);
                        break;

                }

                // Only the three item-based types make gbItem visible. The item tree has just been
                // rebuilt with nothing selected, so only adding is allowed at first.
                if (gbItem.Visible)
                {
                    btnAddItem.Enabled = true;
                    btnModifyItem.Enabled = false;
                    btnDeleteItem.Enabled = false;
                }

                // If an exception occurs after SuspendLayout, the catch block reports it but does
                // not reach this call.
                flowPanel.ResumeLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show(GlobalClass.CRgetStringGB("模块配置界面发生错误:") + ex.Message, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                Log.AddErrorLog(GlobalClass.CRgetStringGB("UserControl"), GlobalClass.CRgetStringGB("用户界面"),
                    GlobalClass.CRgetStringGB("用户界面值设置"), ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

    }
}
