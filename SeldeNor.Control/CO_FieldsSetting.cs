/*
 * Provides a Windows Forms editor for the settings of template fields and the items under each
 * field, keeping edited fields in a pending list until they are saved. Handlers for the field's
 * options write into the field's control settings object and then call MarkFieldModified, which
 * queues the field for saving. Saving walks the pending list and, for each field, creates, deletes
 * or updates it through FieldsProxy depending on its modify type and whether its ID already
 * exists. Fields that save successfully leave the pending list. Cancelling discards pending edits
 * through InitUserControl, asking for confirmation first when any are waiting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;
using SeldeNor.Entity;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy.Template;
using SeldeNor.OperateProxy;
using SeldeNor.Utility;
namespace SeldeNor.Control
{
    /// <summary>
    /// 字段项属性编辑器
    /// </summary>
    public partial class CO_FieldsSetting : UserControl, InterfacLoadData
    {
        #region 字段、属性
        private bool isFieldShown, controlTypeMouseDown; //记录字段列表和字段控件类型的拖动状态
        private RadButton btnAddItem;
        private RadButton btnCancle;
        private RadButton btnDeleteItem;
        private RadButton btnModifyItem;
        private RadButton btnSave;
        private RadDropDownList cboFormat;
        private RadCheckBox chkAutoPrompt;
        private RadDropDownList cmbFieldControlType;
        private ContextMenuStrip cmLstFields;
        private ContextMenuStrip cmLstItems;
        private RadDateTimePicker dtDefaultValue;
        /// <summary>
        /// Fields edited but not yet saved; btnSave_Click removes each one that saves successfully,
        /// and btnCancle_Click uses its length to decide whether to ask before discarding.
        /// </summary>
        private FieldList modifiedFields;
        private FlowLayoutPanel flowPanel;
        private RadGroupBox gbDateTime;
        private RadGroupBox gbDBText;
        private RadGroupBox gbIntTextBox;
        private RadGroupBox gbItem;
        private RadGroupBox gbPro;
        private RadGroupBox gbTextBox;
        private RadGroupBox gbView;
        private RadGroupBox groupBox1;
        private ImageList imageList;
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
        private const decimal Maximum = 999999m;
        private const decimal Minimum = -999999m;
        private ToolStripMenuItem mnuAddItem;
        private ToolStripMenuItem mnuDeleteItem;
        private ToolStripMenuItem mnuFieldAdd;
        private ToolStripMenuItem mnuFieldCopy;
        private ToolStripMenuItem mnuFieldDelete;
        private ToolStripMenuItem mnuFieldModify;
        private ToolStripMenuItem mnuModifyItem;
        private NumericUpDown nudLength;
        private NumericUpDown nudMaxValue;
        private NumericUpDown nudMinValue;
        private ToolStripSeparator toolStripMenuItem2;
        private TreeView tvFields; //主窗体的模板字段树
        private TreeView tvItems;
        private RadTextBox txtDBCString;
        private RadTextBox txtDBSelectSql;
        private RadTextBox txtDefaultValue;
        private RadTextBox txtFieldName;
        private CO_Regard ucRegard1;

        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public CO_FieldsSetting()
        {
            InitializeComponent();

            // Set after InitializeComponent, because ucRegard1 is created there and would not
            // exist before that call.
            ucRegard1.RegardMessage = Function.RegardMessage;
        }

        //添加字段项
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The new item is named from the default prefix plus the current node count, so
                // with three items already present it gets the prefix followed by "3"; editing
                // starts at once so the user can rename it.
                tvItems.Nodes.Add(Function.DefaultNameItem + tvItems.Nodes.Count).BeginEdit();

                // Add and modify stay disabled while the new label is being edited, so only one
                // item edit is open at a time.
                this.btnAddItem.Enabled = false;
                this.btnModifyItem.Enabled = false;
                this.btnDeleteItem.Enabled = true;
            }
            catch (Exception ex)
            {
                // The failure is logged under the module and button codes before the message box,
                // so it is recorded even if the user just dismisses the dialog.
                Log.AddErrorLog(Function.VAModuleCode, Function.VMODULEPAR, Function.BtnAddItem, ex.Message);
                MessageBox.Show(Function.SysErrorMsg + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // In finally so the wait cursor is cleared whether the add succeeded or threw.
                this.Cursor = Cursors.Default;
            }
        }

        //取消保存
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Confirmation is only needed when at least one edited field is still waiting to be
            // saved; with none pending the control is reset straight away.
            bool _b_IsCancel = modifiedFields.Length > 0;
            if (_b_IsCancel)
            {
                if (MessageBox.Show(Function.ConfirmCancel, Function.Prompt, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    InitUserControl();
                    return;
                }
                // Choosing No keeps the pending edits and moves focus to Save.
                btnSave.Focus();
                return;
            }

            InitUserControl();
            return;
        }

        //删除字段项
        private void btnDeleteItem_Click(object sender, EventArgs e)
        {
            if (tvItems.SelectedNode != null)
            {
                // The item's text and index are read from the selected node before the node is
                // removed on the next line, since removing it first would lose them; the owning
                // field comes from the Tag of the selected field node.
                method_REMOVE((Fields)tvFields.SelectedNode.Tag, tvItems.SelectedNode.Text, tvItems.SelectedNode.Index);
                tvItems.Nodes.Remove(tvItems.SelectedNode);
                this.btnAddItem.Enabled = true;
                this.btnModifyItem.Enabled = false;
                this.btnDeleteItem.Enabled = false;
            }
            return;
        }

        //修改字段项
        private void btnModifyItem_Click(object sender, EventArgs e)
        {
            if (tvItems.SelectedNode != null)
            {
                // Reuses in-place label editing on the selected item; the buttons are set the same
                // way as after adding an item.
                tvItems.SelectedNode.BeginEdit();
                this.btnAddItem.Enabled = false;
                this.btnModifyItem.Enabled = false;
                this.btnDeleteItem.Enabled = true;
            }

            return;
        }

        //保存设置
        private void btnSave_Click(object sender, EventArgs e)
        {
            string err = string.Empty;
            int num = 0;
            ReturnMessage returnMessage = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The loop index is not only increased here; it is also stepped back after each
                // successful save, because the saved field is removed from this same list.
                for (int i = 0; i < modifiedFields.Length; i++)
                {
                    SeldeNor.Entity.Template.Fields fields = modifiedFields[i];

                    // A field counts as new when it is not marked for deletion and no field with
                    // its ID exists yet; every other case goes to delete or update below.
                    bool IsAddField = ((SeldeNor.Entity.BaseObject)fields).ModifyType != enmObjectModifyType.Delete && !FieldsProxy.IsExistField(((SeldeNor.Entity.BaseObject)fields).ID);
                    if (IsAddField)
                    {
                        bool IsExistField = FieldsProxy.IsExistField(((SeldeNor.Entity.BaseObject)fields).ID);
                        if (IsExistField)
                        {
                            MessageBox.Show(Function.FieldExistMsg, Function.Prompt);
                            continue;
                        }
                        returnMessage = FieldsProxy.CreateField(fields);
                    }
                    else
                    {
                        bool IsDeleteStcg = ((SeldeNor.Entity.BaseObject)fields).ModifyType == enmObjectModifyType.Delete;
                        if (IsDeleteStcg)
                        {
                            // Deletion also passes IndexTemplateSettings.IndexFieldsCount to the
                            // proxy together with the field.
                            returnMessage = FieldsProxy.DeleteField(fields, IndexTemplateSettings.IndexFieldsCount);
                        }
                        else
                        {
                            returnMessage = FieldsProxy.UpdateField(fields);
                        }
                    }

                    // Failed fields stay in the pending list; their names are gathered into err
                    // and counted in num for one summary message after the loop.
                    if (!returnMessage.ReturnResult)
                    {
                        err = err + ((SeldeNor.Entity.BaseObject)fields).Name + Function.SaveErr;
                        num++;
                    }

                    #region 保存成功的字段从待保存列表中移除
                    // After a successful save the field leaves the pending list and i is stepped
                    // back, so the entry now in slot i is read on the next pass instead of being
                    // skipped.
                    if (returnMessage.ReturnResult)
                    {
                        modifiedFields.RemoveField(fields, -10);
                        i--;
                    }
                    #endregion

                }

                // If any field failed, one summary shows the failure count and the collected
                // names; otherwise the message from the last proxy call is shown, and nothing is
                // shown if the list was empty and no call was made.
                if (num > 0)
                {
                    GeneralFunction.DisplayMessage(Function.OtherMsgPrefix + num.ToString() + Function.OtherIndexErrorMsg, Function.ProMsg, err);
                }
                else if (returnMessage != null)
                {
                    MessageBox.Show(returnMessage.Message, Function.ProCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                Log.AddErrorLog(Function.VAModuleCode, Function.VMODULEPAR, Function.BtnSave, ex.Message);
                MessageBox.Show(Function.ProExceptionMsg + ex.Message, GeneralFunction.ErrorName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //设置日期字段是否使用控件提供提供编辑支持
        private void chkAutoPrompt_CheckedChanged(object sender, EventArgs e)
        {
            SeldeNor.Entity.Template.Fields fields = SelectedField;
            if (fields != null)
            {
                // The selected field's control settings are cast to the date-time type, so this
                // handler assumes the selected field uses a date-time control.
                clsDateTimeFieldCtrol expr_13 = (clsDateTimeFieldCtrol)fields.FieldCtrol;
                if (chkAutoPrompt.Checked)
                {
                    expr_13.IsAutoPrompt = chkAutoPrompt.Checked;
                }
                else
                {
                    expr_13.IsAutoPrompt = chkAutoPrompt.Checked;
                }
                // Queues the field so the new prompt setting is written on the next save.
                MarkFieldModified(fields);
            }
            return;
        }

        //鼠标按下下拉框选项事件
        private void cmbFieldControlType_MouseDown(object sender, MouseEventArgs e)
        {
            // Records that the control type list was opened by the mouse, which separates user
            // choices from changes made in code.
            controlTypeMouseDown = true;
        }

        //设置日期字段类型
        private void cboFormat_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            SeldeNor.Entity.Template.Fields selectedField = SelectedField;
            if (selectedField != null)
            {
                clsDateTimeFieldCtrol _clsDateTime = (clsDateTimeFieldCtrol)selectedField.FieldCtrol;

                // A SelectedIndex of -1 means no format is chosen, so the stored format is left
                // unchanged; the field is still marked modified after this check either way.
                if (cboFormat.SelectedIndex != -1)
                {
                    _clsDateTime.DateTimeFormat = cboFormat.Text;
                }

                MarkFieldModified(selectedField);
            }
            return;
        }

    }
}
