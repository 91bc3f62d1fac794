/*
 * Edits the currently selected field definition by copying form input into that field's control
 * object as the user types or changes values. Each handler does nothing while no field is
 * selected. Option lists are edited in a tree view, and each label edit is applied twice: first to
 * the preview control held as the first child of flowPanel, then to the field's own control
 * object. Both are addressed by the tree node's index, so the preview, the tree and the model stay
 * aligned only while their items are kept in the same order.
 */
using System;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using Telerik.WinControls;
using SeldeNor.Utility;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;

namespace SeldeNor.Control.Index
{
    public partial class FRM_Fields : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// 选定的字段信息
        /// </summary>
        public Fields SelectedField
        {
            get
            {
                return this.selectedField;
            }
            set
            {
                this.selectedField = value;
            }
        }

        #region 添加od修改项目的通用方法
        /// <summary>
        /// 添加项目
        /// </summary>
        /// <param name="Items">选项</param>
        private bool Set_Item(string Items, enmFieldType type, int ItemNumber)
        {
            // The preview control at flowPanel.Controls[0] is cast according to type, so it must
            // already match that field type. An index below the item count replaces that item;
            // anything else appends. With three items, ItemNumber 1 overwrites the second item and
            // returns false, while ItemNumber 3 appends and returns true. Any other field type
            // changes nothing and returns false.
            enmFieldType emFieldType = type;
            ComboBox cbxOption;
            CO_RadioButtonList crbl;
            CheckedListBox clbCheck;
            bool result = false;
            switch (emFieldType)
            {
                case enmFieldType.OPTIONFIELD://单选选项
                    crbl = (CO_RadioButtonList)this.flowPanel.Controls[0];
                    if (crbl.Length > ItemNumber)
                    {
                        crbl[ItemNumber] = Items;
                    }
                    else
                    {
                        crbl.AddItem(Items);
                        result = true;
                    }
                    break;
                case enmFieldType.CHECKFIELD:
                    this.flowPanel.SuspendLayout();
                    clbCheck = (CheckedListBox)this.flowPanel.Controls[0];
                    if (clbCheck.Items.Count > ItemNumber)
                    {
                        clbCheck.Items[ItemNumber] = Items;
                    }
                    else
                    {
                        clbCheck.Items.Add(Items);
                        result = true;
                    }
                    break;
                case enmFieldType.COMBOXFIELD:
                    cbxOption = (ComboBox)this.flowPanel.Controls[0];
                    if (cbxOption.Items.Count > ItemNumber)
                    {
                        cbxOption.Items[ItemNumber] = Items;
                    }
                    else
                    {
                        cbxOption.Items.Add(Items);
                        result = true;
                    }
                    break;
            }
            // The layout is resumed after every case, whichever branch ran.
            this.flowPanel.ResumeLayout();
            return result;
        }

        #region 添加项目方法
        /// <summary>
        /// 添加项目方法
        /// </summary>
        /// <param name="fields">字段对象</param>
        /// <param name="items">子项目</param>
        private void Add_Item(Fields fields, string items)
        {
            // Applies an append to the field's own control object after Set_Item has appended to
            // the preview. A null field or a type without options is ignored.
            if (fields != null)
            {
                enmFieldType enmFieldType = fields.FieldCtrolType;
                if (enmFieldType != enmFieldType.OPTIONFIELD)
                {
                    if (enmFieldType != enmFieldType.CHECKFIELD)
                    {
                        if (enmFieldType == enmFieldType.COMBOXFIELD)
                        {
                            ((clsComboxListFieldCtrol)fields.FieldCtrol).AddItem(items);
                        }

                    }
                    else
                    {
                        ((clsCheckFieldCtrol)fields.FieldCtrol).AddItem(items);
                    }
                }
                else
                {
                    ((clsOptionFieldCtrol)fields.FieldCtrol).AddItem(items);
                }
            }
        }
        #endregion

        #region 修改项目方法
        /// <summary>
        /// 修改项目方法
        /// </summary>
        /// <param name="fields">字段信息</param>
        /// <param name="items">项目文本</param>
        private void Edit_Item(Fields fields, string items, int ID)
        {
            // Replaces the item at index ID in the field's control object, matching the in-place
            // replacement Set_Item made in the preview.
            if (fields != null)
            {
                switch (fields.FieldCtrolType)
                {
                    case enmFieldType.OPTIONFIELD:
                        ((clsOptionFieldCtrol)fields.FieldCtrol).EtidItem(items, ID);
                        break;
                    case enmFieldType.CHECKFIELD:
                        ((clsCheckFieldCtrol)fields.FieldCtrol).EtidItem(items, ID);
                        break;
                    case enmFieldType.COMBOXFIELD:
                        ((clsComboxListFieldCtrol)fields.FieldCtrol).EtidItem(items, ID);
                        break;
                }
            }
        }
        #endregion

        #region 删除项目方法
        /// <summary>
        /// 删除项目方法
        /// </summary>
        /// <param name="fields">字段信息</param>
        /// <param name="items">项目文本</param>
        /// <param name="ID">ID</param>
        private void Remove_Item(Fields fields, string items, int ID)
        {
            // Passes both the item text and its index to the control object's RemoveItem. Null
            // fields and types without options are ignored.
            if (fields != null)
            {
                switch (fields.FieldCtrolType)
                {
                    case enmFieldType.OPTIONFIELD:
                        ((clsOptionFieldCtrol)fields.FieldCtrol).RemoveItem(items, ID);
                        break;
                    case enmFieldType.CHECKFIELD:
                        ((clsCheckFieldCtrol)fields.FieldCtrol).RemoveItem(items, ID);
                        break;
                    case enmFieldType.COMBOXFIELD:
                        ((clsComboxListFieldCtrol)fields.FieldCtrol).RemoveItem(items, ID);
                        break;
                }
            }
        }
        #endregion
        #endregion 添加od修改项目的通用方法

        #region 选择事件
        private void txtFieldName_TextChanged(object sender, EventArgs e)
        {
            if (this.selectedField != null)
            {
                // Stored trimmed, so leading and trailing spaces never reach the field name.
                this.selectedField.Name = this.txtFieldName.Text.Trim();
            }
        }

        private void txtDefaultValue_TextChanged(object sender, EventArgs e)
        {
            string defValue = this.txtDefaultValue.Text.Trim();
            // Text that is empty after trimming is ignored, so clearing the box leaves the
            // previous default value in place.
            if (this.selectedField != null && defValue != "")
            {
                // Relies on the selected field's control being a text field control; the cast
                // throws for any other control type.
                clsTextFieldCtrol tmpFieldCtrol = (clsTextFieldCtrol)this.selectedField.FieldCtrol;
                tmpFieldCtrol.DefaultValue = defValue;
            }
        }

        private void nudLength_ValueChanged(object sender, EventArgs e)
        {
            if (this.selectedField != null)
            {
                clsTextFieldCtrol tmpFieldCtrol = (clsTextFieldCtrol)this.selectedField.FieldCtrol;
                // Convert.ToInt32 rounds a decimal to the nearest even integer, so 2.5 becomes 2
                // and 3.5 becomes 4.
                tmpFieldCtrol.MaxLength = Convert.ToInt32(this.nudLength.Value);
            }
        }

        private void nudMaxValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.selectedField != null)
            {
                clsIntTextFieldCtrol tmpFieldCtrol = (clsIntTextFieldCtrol)this.selectedField.FieldCtrol;
                // The decimal value is stored without conversion, unlike the length, which is
                // converted to an integer.
                tmpFieldCtrol.MaxValue = this.nudMaxValue.Value;
            }
        }

        private void nudMinValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.selectedField != null)
            {
                clsIntTextFieldCtrol tmpFieldCtrol = (clsIntTextFieldCtrol)this.selectedField.FieldCtrol;
                tmpFieldCtrol.MinValue = this.nudMinValue.Value;
            }
        }

        #region 添加项目
        private void tvItems_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string itemText;
            try
            {
                // Label is null when the edit is cancelled or the text is unchanged, so the node's
                // existing text is used instead.
                if (e.Label != null)
                {
                    itemText = e.Label.ToString();
                }
                else
                {
                    itemText = e.Node.Text;
                }
                // The field type is taken from the combo box position cast to the enum, so the
                // combo's item order must match the enum's order. A true result means the node's
                // index was past the end of the preview list, so the item is new. For example, a
                // new third node (index 2) against two preview items is appended.
                if (this.Set_Item(itemText, (enmFieldType)this.cmbFieldControlType.SelectedIndex, e.Node.Index))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Appends to the field model only after the preview has been appended, keeping
                    // both lists the same length.
                    this.Add_Item(this.selectedField, itemText);
                    this.tvItems.SelectedNode = e.Node;
                    this.btnDeleteItem.Enabled = true;
                    this.btnAddItem.Enabled = true;
                    this.btnModifyItem.Enabled = true;                 
                }
                else
                {
                    // The node already had a matching preview item, so only its text is replaced
                    // in the model at the same index.
                    this.Edit_Item(this.selectedField, itemText, e.Node.Index);
                }
            }
            catch (Exception ex)
            {
                // Any failure from the casts or the control calls is shown to the user rather than
                // propagated.
                GeneralFunction.DisplayError("添加新选项时发生错误：", ex);
            }
            finally
            {
                // Runs even after an error, so the wait cursor set for a new item is always
                // cleared.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 修改选项
        private void tvItems_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Clicking a node with any mouse button selects it, so delete and modify always act on
            // the node that was clicked.
            this.tvItems.SelectedNode = e.Node;
            this.btnDeleteItem.Enabled = true;
            this.btnModifyItem.Enabled = true;
        }
        #endregion
        #endregion

        #region 字段控件
        private void txtDBCString_TextChanged(object sender, EventArgs e)
        {
            if (this.selectedField != null)
            {
                clsDBTextFieldCtrol tmpFieldCtrol = (clsDBTextFieldCtrol)this.selectedField.FieldCtrol;
                // Stored untrimmed, unlike the field name.
                tmpFieldCtrol.DBConnectionString = this.txtDBCString.Text;
            }
        }

        private void txtDBSelectSql_TextChanged(object sender, EventArgs e)
        {
            if (this.selectedField != null)
            {
                clsDBTextFieldCtrol tmpFieldCtrol = (clsDBTextFieldCtrol)this.selectedField.FieldCtrol;
                // Relies on the selected field's control being a database text field control, as
                // does the connection string handler above; the cast throws otherwise.
                tmpFieldCtrol.SelectSql = this.txtDBSelectSql.Text;
            }
        }
        #endregion

        #region 文本类型输入限制
        private void txtFieldName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The check runs for each key press before the character reaches the text box.
            if (FunctionTool.IsLawlessChar(e.KeyChar))
            {
                System.Windows.Forms.MessageBox.Show("字段名中含有非法字符，请重新输入！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Marking the key as handled keeps the rejected character out of the field name.
                e.Handled = true;
            }
        }
        #endregion
    }
}
