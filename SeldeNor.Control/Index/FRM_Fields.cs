/*
 * A Telerik form for editing one field definition, held in selectedField. Item buttons add, rename
 * and delete nodes in the items tree and switch which of those buttons are enabled. The
 * date-format and auto-prompt handlers write straight into the field's control settings. Save
 * creates or updates the field through FieldsProxy, depending on whether its ID already exists,
 * and closes the form only on success. selectedField must be assigned before any of these handlers
 * run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SeldeNor.Entity;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace SeldeNor.Control.Index
{
    public partial class FRM_Fields : RadForm
    {
        private bool isLoading;
        /// <summary>
        /// Set to true only in the control-type list's mouse-down handler; no code in this file
        /// resets it.
        /// </summary>
        private bool controlTypeMouseDown;
        private RadButton btnAddItem;
        private RadButton btnDeleteItem;
        private RadButton btnExit;
        private RadButton btnModifyItem;
        private RadButton btnSave;
        private RadDropDownList cboFormat;
        private RadCheckBox chkAutoPrompt;
        private RadDropDownList cmbFieldControlType;
        private ContextMenuStrip cmLstFields;
        private RadDateTimePicker dtDefaultValue;
        /// <summary>
        /// The field being edited: the format and auto-prompt handlers change its control settings,
        /// item deletion removes its items, and save persists it.
        /// </summary>
        private Fields selectedField;
        private FlowLayoutPanel flowPanel;
        private RadGroupBox gbDateTime;
        private RadGroupBox gbDBText;
        private RadGroupBox gbIntTextBox;
        private RadGroupBox gbItem;
        private RadGroupBox gbPro;
        private RadGroupBox gbTextBox;
        private RadGroupBox gbView;
        private IContainer container;
        private ImageList imageList_0;
        private RadTextBox intTxtDefaultValue;
        private RadLabel label1;
        private RadLabel label2;
        private RadLabel label3;
        private RadLabel label4;
        private RadLabel label5;
        private RadLabel lblControlViewName;
        private RadLabel lblDefaultValue;
        private RadLabel lblFieldControlType;
        private RadLabel lblFieldName;
        private RadLabel lblMaxValue;
        private RadLabel lblMinValue;
        private RadLabel lblTxtDefaultValue;
        private const decimal Maximum = 999999M;
        private const decimal Minimum = -999999M;
        private ToolStripMenuItem mnuAddItem;
        private ToolStripMenuItem mnuDeleteItem;
        private ToolStripMenuItem mnuModifyItem;
        private NumericUpDown nudLength;
        private NumericUpDown nudMaxValue;
        private NumericUpDown nudMinValue;
        private TreeView tvItems;
        private RadTextBox txtDBCString;
        private RadTextBox txtDBSelectSql;
        private RadTextBox txtDefaultValue;
        private RadTextBox txtFieldName;
        private IContainer components;
        private TelerikMetroTouchTheme telerikMetroTouchTheme1;
        private CO_Regard ucRegard1;
        public bool IsAdd = true;

        public FRM_Fields()
        {
            this.InitializeComponent();
        }

        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The new node's label is the fixed prefix plus the node count taken before the
                // add, so with three nodes present the new one ends in "3".
                TreeNodeCollection nodes = this.tvItems.Nodes;
                string text = "项目";
                int count = this.tvItems.Nodes.Count;
                // BeginEdit opens the new label for typing at once, so the user can rename it.
                nodes.Add(text + count.ToString()).BeginEdit();
                // While a label is being edited, add and modify stay off and only delete stays on,
                // so no second edit can start.
                this.btnAddItem.Enabled = false;
                this.btnModifyItem.Enabled = false;
                this.btnDeleteItem.Enabled = true;
            }
            catch(Exception ex)
            {
                GeneralFunction.DisplayError("添加项目失败", ex);
            }
            finally
            {
                // The finally block puts the wait cursor back even when adding fails.
                this.Cursor = Cursors.Default;
            }
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            // With no selected node the click does nothing and the buttons keep their state.
            bool flag = this.tvItems.SelectedNode != null;
            if (flag)
            {
                this.btnAddItem.Enabled = true;
                this.btnDeleteItem.Enabled = false;
                // Remove_Item runs before the node is removed because it needs the selected node's
                // text and index, and both are gone once the node leaves the tree.
                this.Remove_Item(this.selectedField, this.tvItems.SelectedNode.Text, this.tvItems.SelectedNode.Index);
                this.tvItems.Nodes.Remove(this.tvItems.SelectedNode);
                this.btnModifyItem.Enabled = false;
            }
        }

        private void btnModifyItem_Click(object sender, EventArgs e)
        {
            bool flag = this.tvItems.SelectedNode != null;
            if (flag)
            {
                // Renaming reuses the same in-place edit as adding, with the same button states.
                this.tvItems.SelectedNode.BeginEdit();
                this.btnAddItem.Enabled = false;
                this.btnModifyItem.Enabled = false;
                this.btnDeleteItem.Enabled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
           try
            {
                this.Cursor = Cursors.WaitCursor;
                ReturnMessage returnMessage = null;
                // The field is looked up by its BaseObject ID: an unknown ID leads to CreateField
                // and a known one to UpdateField.
                bool flag = FieldsProxy.IsExistField(((BaseObject) this.selectedField).ID);
                if (!flag)
                {
                    returnMessage = FieldsProxy.CreateField(this.selectedField);
                }
                else
                {
                    returnMessage = FieldsProxy.UpdateField(this.selectedField);
                }

                // The form closes only when the proxy reports success; otherwise its message is
                // shown and the form stays open with the edits intact.
                if (returnMessage.ReturnResult)
                {
                    this.Close();
                }
                else
                {
                    MessageBox.Show(returnMessage.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch(Exception ex)
            {
                // An exception is both shown to the user and written to the error log, and the
                // form stays open.
                MessageBox.Show("修改项目失败！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.AddErrorLog("字段处理", "fields btnSave", "修改项目失败:", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void cboFormat_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, and in that case, or with no field
            // loaded, nothing is written.
            if ((this.cboFormat.SelectedIndex != -1) && (this.selectedField != null))
            {
                // The cast assumes the field's control is a date-time control; any other control
                // type throws InvalidCastException.
                clsDateTimeFieldCtrol fieldCtrol = (clsDateTimeFieldCtrol) this.selectedField.FieldCtrol;
                fieldCtrol.DateTimeFormat = this.cboFormat.Text;
            }
        }

        private void chkAutoPrompt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.selectedField != null)
            {
                // Uses the same date-time cast as the format handler, so it has the same
                // requirement on the field's control type.
                clsDateTimeFieldCtrol fieldCtrol = (clsDateTimeFieldCtrol) this.selectedField.FieldCtrol;
                fieldCtrol.IsAutoPrompt = this.chkAutoPrompt.Checked;
            }
        }

        private void cmbFieldControlType_MouseDown(object sender, MouseEventArgs e)
        {
            this.controlTypeMouseDown = true;
        }
    }
}
