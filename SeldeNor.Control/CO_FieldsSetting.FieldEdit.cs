/*
 * Edits the field definitions listed under the first root node of tvFields, and the item lists of
 * choice-type fields. Menu handlers add, copy, delete or rename tree nodes whose Tag holds a
 * Fields object. Value-change handlers write limits into the selected field's control settings.
 * Every change is recorded in modifiedFields with a ModifyType, so edits and deletions stay in
 * that collection after the tree node goes away. UpdateItem keeps the preview control in flowPanel
 * in step with an item list, while method_ADD, method_EDIT and method_REMOVE change the stored
 * list of the field itself.
 */
using SeldeNor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SeldeNor.Entity.Template;
using SeldeNor.Entity;
using static Module1;
using SeldeNor.Control.Index;

namespace SeldeNor.Control
{
    public partial class CO_FieldsSetting : UserControl, InterfacLoadData
    {
        /// <summary>
        /// Assumes the preview control is the first control in flowPanel and matches fieldType.
        /// Returns true only when the text was appended and false when it replaced an existing
        /// item. Any other fieldType changes nothing and returns false. Layout is suspended so the
        /// panel redraws once.
        /// </summary>
        private bool UpdateItem(string itemText, enmFieldType fieldType, int index)
        {
            bool flag = false;
            this.flowPanel.SuspendLayout();
            switch (fieldType)
            {
                case enmFieldType.Combox:
                    {
                        ComboBox box = (ComboBox)this.flowPanel.Controls[0];
                        // An index at or past the end appends rather than failing. With 3 items,
                        // index 1 replaces the second item, while index 3 or 5 both add a fourth
                        // item at position 3.
                        if (box.Items.Count <= index)
                        {
                            box.Items.Add(itemText);
                            flag = true;
                        }
                        else
                        {
                            box.Items[index] = itemText;
                        }
                        break;
                    }

                case enmFieldType.OptionList:
                    {
                        CO_RadioButtonList radioList = (CO_RadioButtonList)this.flowPanel.Controls[0];
                        // The test is reversed compared with the other branches but gives the same
                        // result: an index below Length replaces, otherwise the item is appended.
                        if (radioList.Length > index)
                        {
                            radioList[index] = itemText;
                        }
                        else
                        {
                            radioList.AddItem(itemText);
                            flag = true;
                        }
                        break;
                    }

                case enmFieldType.CheckList:
                    {
                        CheckedListBox checkedListBox = (CheckedListBox)this.flowPanel.Controls[0];
                        if (checkedListBox.Items.Count <= index)
                        {
                            checkedListBox.Items.Add(itemText);
                            flag = true;
                        }
                        else
                        {
                            checkedListBox.Items[index] = itemText;
                        }
                        break;
                    }
            }
            this.flowPanel.ResumeLayout();
            return flag;
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Sets the field to EditDetail and stores it in modifiedFields under its ID. An entry that
        /// is already there is replaced, so repeated edits leave one entry per field. A null field
        /// is ignored.
        /// </summary>
        private void MarkFieldModified(Fields field)
        {
            if (field != null)
            {
                field.ModifyType = enmObjectModifyType.EditDetail;
                if (this.modifiedFields.IsExistField(field))
                {
                    this.modifiedFields[field.ID] = field;
                    return;
                }
                this.modifiedFields.AddField(field);
            }
        }

        /// <summary>
        /// Sends the new item to the list control that matches the field's type. The cast assumes
        /// FieldCtrol has the class for that type. Other types and a null field are ignored.
        /// </summary>
        private void method_ADD(Fields field, string itemText)
        {
            if (field != null)
            {
                enmFieldType fieldCtrolType = field.FieldCtrolType;
                switch (fieldCtrolType)
                {
                    case enmFieldType.OptionList:
                        ((clsOptionFieldCtrol)field.FieldCtrol).AddItem(itemText);
                        return;

                    case enmFieldType.Combox:
                        ((clsComboxListFieldCtrol)field.FieldCtrol).AddItem(itemText);
                        return;

                    case enmFieldType.CheckList:
                        ((clsCheckFieldCtrol)field.FieldCtrol).AddItem(itemText);
                        return;
                }
            }
        }

        /// <summary>
        /// Same dispatch as method_ADD, passing the item text and ID on to EtidItem.
        /// </summary>
        private void method_EDIT(Fields field, string itemText, int ID)
        {
            if (field != null)
            {
                enmFieldType fieldCtrolType = field.FieldCtrolType;
                switch (fieldCtrolType)
                {
                    case enmFieldType.OptionList:
                        ((clsOptionFieldCtrol)field.FieldCtrol).EtidItem(itemText, ID);
                        return;

                    case enmFieldType.Combox:
                        ((clsComboxListFieldCtrol)field.FieldCtrol).EtidItem(itemText, ID);
                        return;

                    case enmFieldType.CheckList:
                        ((clsCheckFieldCtrol)field.FieldCtrol).EtidItem(itemText, ID);
                        return;
                }
            }
        }

        /// <summary>
        /// Same dispatch as method_ADD, passing both the text and the ID on to RemoveItem.
        /// </summary>
        private void method_REMOVE(Fields field, string itemText, int ID)
        {
            if (field != null)
            {
                enmFieldType fieldCtrolType = field.FieldCtrolType;
                switch (fieldCtrolType)
                {
                    case enmFieldType.OptionList:
                        ((clsOptionFieldCtrol)field.FieldCtrol).RemoveItem(itemText, ID);
                        return;

                    case enmFieldType.Combox:
                        ((clsComboxListFieldCtrol)field.FieldCtrol).RemoveItem(itemText, ID);
                        return;

                    case enmFieldType.CheckList:
                        ((clsCheckFieldCtrol)field.FieldCtrol).RemoveItem(itemText, ID);
                        return;
                }
            }
        }

        private void mnuFieldAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // A new field always starts as a string text field, whatever type it is given
                // later.
                Fields tag = new Fields();
                tag.FieldCtrol = new clsTextFieldCtrol();
                tag.FieldValueType = enmFieldValueType.strField;
                this.ucRegard1.Visible = false;
                // Focus has to return to the tree before BeginEdit, so the new node's label opens
                // for editing at once.
                this.tvFields.Focus();
                tag.Name = Cmile_96_E2F0622090<string>(405367980u);
                TreeNode node = this.tvFields.Nodes[0].Nodes.Add(tag.Name);
                node.Tag = tag;
                node.ImageIndex = 1;
                node.ToolTipText = Cmile_96_83AAD33E1D<string>(3203635079u);
                this.tvFields.SelectedNode = node;
                node.BeginEdit();
            }
            catch (Exception exception)
            {
                Log.AddErrorLog(Cmile_96_05D28C916D<string>(3277110694u), Cmile_96_E2F0622090<string>(4052844597u), Cmile_96_E65BC236DD<string>(182488673u), exception.Message);
                MessageBox.Show(Cmile_96_E65BC236DD<string>(780020019u) + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the selected field with NewClone, puts a prefix before its name and adds it as a
        /// new node under the first root. The copy is not added to modifiedFields here.
        /// </summary>
        private void mnuFieldCopy_Click(object sender, EventArgs e)
        {
            this.ucRegard1.Visible = false;
            if (this.tvFields.SelectedNode != null)
            {
                // Assumes every selectable node carries a Fields object in Tag. The cast fails if
                // a node without one is selected.
                Fields newClone = ((Fields)this.tvFields.SelectedNode.Tag).NewClone();
                newClone.Name = Cmile_96_E65BC236DD<string>(443838388u) + newClone.Name;
                this.tvFields.Focus();
                TreeNode node = this.tvFields.Nodes[0].Nodes.Add(newClone.Name);
                node.Tag = newClone;
                node.ImageIndex = 1;
                node.ToolTipText = Cmile_96_C8DD2DF4E0<string>(3231812675u);
                this.tvFields.SelectedNode = node;
                this.tvFields.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Removes the node from the tree but keeps the field in modifiedFields, marked Delete, so
        /// the deletion is still recorded.
        /// </summary>
        private void mnuFieldDelete_Click(object sender, EventArgs e)
        {
            if (this.tvFields.SelectedNode != null)
            {
                Fields tag = (Fields)this.tvFields.SelectedNode.Tag;
                bool flag = this.modifiedFields.IsExistField(tag);
                tag.ModifyType = enmObjectModifyType.Delete;
                if (flag)
                {
                    // The stored entry is set as well, because the object held in modifiedFields
                    // under this ID may not be the same one as the node's Tag.
                    this.modifiedFields[tag.ID].ModifyType = enmObjectModifyType.Delete;
                }
                else
                {
                    this.modifiedFields.AddField(tag);
                }
                this.tvFields.Nodes.Remove(this.tvFields.SelectedNode);
            }
        }

        private void mnuFieldModify_Click(object sender, EventArgs e)
        {
            if (this.tvFields.SelectedNode != null)
            {
                this.tvFields.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Assumes the selected field uses a clsTextFieldCtrol; the cast throws
        /// InvalidCastException for any other control class. The decimal spinner value becomes an
        /// int MaxLength.
        /// </summary>
        private void nudLength_ValueChanged(object sender, EventArgs e)
        {
            Fields selectedField = this.SelectedField;
            if (selectedField != null)
            {
                clsTextFieldCtrol fieldCtrol = (clsTextFieldCtrol)selectedField.FieldCtrol;
                fieldCtrol.MaxLength = Convert.ToInt32(this.nudLength.Value);
                this.MarkFieldModified(selectedField);
            }
        }

        /// <summary>
        /// Writes the spinner value straight to MaxValue with no check against MinValue. The
        /// selected field must use a clsIntTextFieldCtrol.
        /// </summary>
        private void nudMaxValue_ValueChanged(object sender, EventArgs e)
        {
            Fields selectedField = this.SelectedField;
            if (selectedField != null)
            {
                clsIntTextFieldCtrol fieldCtrol = (clsIntTextFieldCtrol)selectedField.FieldCtrol;
                fieldCtrol.MaxValue = this.nudMaxValue.Value;
                this.MarkFieldModified(selectedField);
            }
        }

        /// <summary>
        /// Mirror of nudMaxValue_ValueChanged for MinValue. It does no ordering check, so MinValue
        /// may end up larger than MaxValue.
        /// </summary>
        private void nudMinValue_ValueChanged(object sender, EventArgs e)
        {
            Fields selectedField = this.SelectedField;
            if (selectedField != null)
            {
                clsIntTextFieldCtrol fieldCtrol = (clsIntTextFieldCtrol)selectedField.FieldCtrol;
                fieldCtrol.MinValue = this.nudMinValue.Value;
                this.MarkFieldModified(selectedField);
            }
        }
    }
}
