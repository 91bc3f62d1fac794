/*
 * Event handlers that link a tree of fields (tvFields) and a tree of items (tvItems) to the
 * editing panels of the field settings control. The current field is always the Fields object in
 * the Tag of the selected tvFields node. Text boxes write their edits into that field or its
 * FieldCtrol and then call MarkFieldModified. The isFieldShown flag is raised only after
 * FieldsShow has filled the panels, and the database text handlers check it before they do
 * anything.
 */
using SeldeNor.Entity;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control
{
    using System;
    using System.Windows.Forms;

    public partial class CO_FieldsSetting : UserControl, InterfacLoadData
    {
        private void tvFields_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // The Tag is cast before the label is checked, so a node without a Fields tag
                // makes the cast fail and falls into the error dialog below.
                Fields tag = (Fields) e.Node.Tag;
                // Label is null when the edit is cancelled, so the field is only shown again and
                // nothing is renamed or recorded.
                if (e.Label != null)
                {
                    // The edited node is selected first so that SelectedNode at the Tag assignment
                    // below points at this node.
                    this.tvFields.SelectedNode = e.Node;
                    tag.ModifyType = enmObjectModifyType.ttUpdate;
                    tag.Name = e.Label.ToString();
                    // A field not yet in modifiedFields is shown, stored under its ID and has
                    // every editor group made visible; a field already there goes through AddField
                    // instead.
                    if (!this.modifiedFields.IsExistField(tag))
                    {
                        this.FieldsShow(tag);
                        this.modifiedFields[tag.ID] = tag;
                        this.gbTextBox.Visible = true;
                        this.gbIntTextBox.Visible = true;
                        this.gbItem.Visible = true;
                        this.gbDBText.Visible = true;
                        this.gbDateTime.Visible = true;
                        this.tvFields.SelectedNode.Tag = tag;
                        this.gbPro.Enabled = true;
                    }
                    else
                    {
                        this.modifiedFields.AddField(tag);
                    }
                }
                else
                {
                    this.FieldsShow(tag);
                }
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("CO_FieldsSetting.tvFields_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)", "修改字段失败！", "添加字段", exception.Message);
                MessageBox.Show("修改字段失败！" + exception.Message, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void tvFields_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The node with this fixed text cannot be renamed, and no node can be renamed while
            // the in-use notice (ucRegard1) is visible.
            if (e.Node.Text == "播放顺序")
            {
                e.CancelEdit = true;
            }
            if (this.ucRegard1.Visible)
            {
                e.CancelEdit = true;
            }
        }

        private void tvFields_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.ucRegard1.RegardMessage = "字段";
            // All panels are hidden and isFieldShown is cleared first, so a click that returns
            // early leaves the editor hidden and disabled.
            this.gbTextBox.Visible = false;
            this.gbIntTextBox.Visible = false;
            this.gbItem.Visible = false;
            this.gbDBText.Visible = false;
            this.gbDateTime.Visible = false;
            this.gbPro.Enabled = false;
            this.isFieldShown = false;
            if (e.Node.Text != "播放顺序")
            {
                this.tvFields.SelectedNode = e.Node;
                if (this.SelectedField == null)
                {
                    return;
                }
                // For a field that is already in use, this shows ucRegard1, and while it is
                // visible label edits are cancelled in tvFields_BeforeLabelEdit.
                bool flag = FieldsProxy.IsUsedField(this.SelectedField.ID, IndexTemplateSettings.IndexFieldsCount);
                this.ucRegard1.Visible = flag;
                // isFieldShown is still false here, so any DB text change raised while FieldsShow
                // fills the boxes does not mark the field as modified.
                this.FieldsShow((Fields) e.Node.Tag);
                this.gbPro.Enabled = true;
                this.isFieldShown = true;
            }
            else
            {
                this.cmbFieldControlType.SelectedIndex = -1;
                // The fixed node is not selected, so SelectedField is still the field clicked
                // before it. Unhooking the handler stops the clearing of the box from renaming
                // that field to an empty string.
                this.txtFieldName.TextChanged -= this.txtFieldName_TextChanged;
                this.txtFieldName.Text = "";
                this.txtFieldName.TextChanged += this.txtFieldName_TextChanged;
            }
        }

        private void tvItems_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string str = "";
                if (e.Label != null)
                {
                    // A null label means the edit was cancelled, so the node's current text is
                    // used.
                    str = e.Label.ToString();
                }
                else
                {
                    str = e.Node.Text;
                }
                this.tvItems.SelectedNode = e.Node;
                // The combo index is cast straight to enmFieldType, so the combo order must match
                // the enum. The returned flag chooses between adding the item and editing it at
                // its node index.
                bool flag = this.UpdateItem(str, (enmFieldType) this.cmbFieldControlType.SelectedIndex, e.Node.Index);
                if (flag)
                {
                    this.method_ADD((Fields) this.tvFields.SelectedNode.Tag, str);
                }
                else
                {
                    this.method_EDIT((Fields) this.tvFields.SelectedNode.Tag, str, e.Node.Index);
                }
                this.btnModifyItem.Enabled = true;
                this.btnDeleteItem.Enabled = true;
                this.btnAddItem.Enabled = true;
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("添加字段项", "CO_FieldsSetting.CO_FieldsSetting", "添加字段 " + this.txtFieldName.Text + " 项 " + this.txtFieldName.Text + " 失败!", exception.Message);
                MessageBox.Show("添加项失败！" + exception.Message, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // The cursor is restored in finally, even when the update throws.
                this.Cursor = Cursors.Default;
            }
        }

        private void tvItems_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.tvItems.SelectedNode = e.Node;
            // Modify and delete become available only once an item has been picked.
            this.btnModifyItem.Enabled = true;
            this.btnDeleteItem.Enabled = true;
        }

        private void txtDBCString_TextChanged(object sender, EventArgs e)
        {
            Fields selectedField = this.SelectedField;
            if ((selectedField != null) && this.isFieldShown)
            {
                // The cast assumes the selected field uses a clsDBTextFieldCtrol. The isFieldShown
                // check keeps the panels from writing into a field that is only half shown.
                clsDBTextFieldCtrol fieldCtrol = (clsDBTextFieldCtrol) selectedField.FieldCtrol;
                fieldCtrol.DBConnectionString = this.txtDBCString.Text;
                this.MarkFieldModified(selectedField);
            }
        }

        private void txtDBSelectSql_TextChanged(object sender, EventArgs e)
        {
            Fields selectedField = this.SelectedField;
            if ((selectedField != null) && this.isFieldShown)
            {
                clsDBTextFieldCtrol fieldCtrol = (clsDBTextFieldCtrol) selectedField.FieldCtrol;
                fieldCtrol.SelectSql = this.txtDBSelectSql.Text;
                this.MarkFieldModified(selectedField);
            }
        }

        private void txtDefaultValue_TextChanged(object sender, EventArgs e)
        {
            Fields selectedField = this.SelectedField;
            if (selectedField != null)
            {
                clsTextFieldCtrol fieldCtrol = (clsTextFieldCtrol) selectedField.FieldCtrol;
                // Text that is empty after trimming is ignored, so clearing the box keeps the
                // previous default. Unlike the DB handlers, this one does not check isFieldShown.
                string str = this.txtDefaultValue.Text.Trim();
                if (str != "")
                {
                    fieldCtrol.DefaultValue = str;
                    this.MarkFieldModified(selectedField);
                }
            }
        }

        private void txtFieldName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter copies the trimmed name into the selected node's label.
            if ((e.KeyChar == '\r') && (this.tvFields.SelectedNode != null))
            {
                this.tvFields.SelectedNode.Text = this.txtFieldName.Text.Trim();
            }
        }

        private void txtFieldName_TextChanged(object sender, EventArgs e)
        {
            Fields selectedField = this.SelectedField;
            if (selectedField != null)
            {
                // Each keystroke renames the field and marks it modified.
                selectedField.Name = this.txtFieldName.Text.Trim();
                this.MarkFieldModified(selectedField);
            }
        }

        private Fields SelectedField
        {
            get
            {
                Fields tag;
                // Returns null when no node is selected or the node has no Tag; every handler that
                // uses it checks for null first.
                if ((this.tvFields.SelectedNode != null) && (this.tvFields.SelectedNode.Tag != null))
                {
                    tag = (Fields) this.tvFields.SelectedNode.Tag;
                }
                else
                {
                    tag = null;
                }
                return tag;
            }
        }
    }
}
