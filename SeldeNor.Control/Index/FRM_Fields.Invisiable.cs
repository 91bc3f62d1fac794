/*
 * Shows and edits the settings of one configurable field on this form. The load handler sets the
 * ranges of the three numeric spinners and disables gbPro. SetFieldsDisplay takes a Fields object
 * and clears the preview panel, the group boxes and the item tree. It then shows the group box for
 * the field's control type, fills it from that control's settings, and usually adds a matching
 * preview control to flowPanel. The default-value handler writes a typed integer back into the
 * control object of selectedField, which is shared state set elsewhere on the form.
 */
namespace SeldeNor.Control.Index
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.Data.SqlClient;
   using Telerik.WinControls.UI;
   using SeldeNor.Entity.Template;
   using SeldeNor.Utility;

   /// <summary>
   /// 高级常规界面【配置字段】隐藏成员及方法定义
   /// </summary>
   partial class FRM_Fields : RadForm
   {
      #region 窗体事件处理

      /// <summary>
      /// 窗体加载方法
      /// </summary>
      /// <param name="sender">事件源发送者对象</param>
      /// <param name="e">事件参数</param>
      private void FRM_Fields_Load(object sender, EventArgs e)
      {
         // These ranges must be set before SetFieldsDisplay assigns stored values. A NumericUpDown
         // throws when given a Value outside Minimum..Maximum, and that error would end up in
         // SetFieldsDisplay's catch block.
         this.nudLength.Minimum = Minimum;
         this.nudLength.Maximum = Maximum;

         this.nudMinValue.Minimum = Minimum;
         this.nudMinValue.Maximum = Maximum;

         this.nudMaxValue.Minimum = Minimum;
         this.nudMaxValue.Maximum = Maximum;

         this.gbPro.Enabled = false; // 暂时不使用。
      }

      /// <summary>
      /// 配置字段变量的 TextChanged 事件处理。
      /// </summary>
      /// <param name="sender">事件源发送者对象</param>
      /// <param name="e">事件参数</param>
      private void intTxtDefaultValue_TextChanged(object sender, EventArgs e)
      {
         // With no selected field the text is ignored, so neither a save nor a warning happens.
         bool isSelected = (this.selectedField != null);
         string text = this.intTxtDefaultValue.Text.Trim();
         int intValue;
         // Both checks must pass before the text is converted. For example, " 42 " is trimmed and
         // parses to 42, while an empty box or a value too large for an int fails TryParse and
         // leads to the warning.
         bool isNum = FunctionTool.IsNumeric(text) && int.TryParse(text, out intValue);

         if (isSelected)
         {
            // This cast assumes the selected field is a number box; any other control type throws
            // InvalidCastException here.
            clsIntTextFieldCtrol ctrol = (clsIntTextFieldCtrol)this.selectedField.FieldCtrol;
            if (isNum)
            {
               // The text was already checked above, so this conversion gets the same value
               // TryParse produced.
               ctrol.DefaultValue = System.Convert.ToInt32(text);
            } else
            {
               // Focus goes back to the box so the user can correct the entry.
               MessageBox.Show("请输入数字！");
               this.intTxtDefaultValue.Focus();
            }
         }
      }

      #endregion

      #region 私有函数及方法

      /// <summary>
      /// 设置选定字段的显示
      /// </summary>
      /// <param name="fields">选定的字段</param>
      private void SetFieldsDisplay(Fields fields)
      {
         #region 变量定义

         clsTextFieldCtrol textFieldCtrol;
         clsIntTextFieldCtrol intTextFieldCtrol;
         clsDateTimeFieldCtrol dateTimeFieldCtrol;
         clsDBTextFieldCtrol dbTextFieldCtrol;

         clsComboxListFieldCtrol comboxFieldCtrol;
         clsCheckFieldCtrol checkFieldCtrol;
         clsOptionFieldCtrol optionFieldCtrol;

         enmFieldType fieldType;

         #endregion

         try
         {
            // A null field leaves the current display as it is; the finally block still resets the
            // cursor.
            if (fields == null)
            {
               return;
            }

            this.Cursor = Cursors.WaitCursor;

            this.lblControlViewName.Text = fields.Name;
            this.txtFieldName.Text = fields.Name;

            // Layout is suspended while the preview control is replaced and group boxes are
            // toggled, then resumed once at the end of the method.
            this.flowPanel.SuspendLayout();
            this.flowPanel.Controls.Clear();
            // Reset Layout's Visible.
            this.gbTextBox.Visible = false;
            this.gbIntTextBox.Visible = false;
            this.gbDateTime.Visible = false;
            this.gbItem.Visible = false;
            this.gbDBText.Visible = false;
            // The item tree is emptied for every type, so only list-type fields repopulate it
            // below.
            this.tvItems.Nodes.Clear();

            fieldType = fields.FieldCtrolType;
            // The enum's numeric value is used directly as the item index, so the combo items must
            // be in the same order as enmFieldType.
            this.cmbFieldControlType.SelectedIndex = (int)fields.FieldCtrolType;
            switch (fieldType)
            {
               #region 文本框样式
               case enmFieldType.TextBox:
                  {
                     this.gbTextBox.Visible = true;
                     textFieldCtrol = (clsTextFieldCtrol)fields.FieldCtrol;
                     if (textFieldCtrol != null)
                     {
                        this.txtDefaultValue.Text = textFieldCtrol.DefaultValue;
                        // MaxLength must lie within the range set in FRM_Fields_Load, or assigning
                        // it throws.
                        this.nudLength.Value = textFieldCtrol.MaxLength;

                        RadTextBox textBox = new RadTextBox();
                        this.flowPanel.Controls.Add(textBox);
                     }
                  }
                  break;
               #endregion

               #region 数字框样式
               case enmFieldType.NumTextBox:
                  {
                     // 改变显示模块。
                     this.gbIntTextBox.Visible = true;


                     intTextFieldCtrol = (clsIntTextFieldCtrol)fields.FieldCtrol;
                     if (intTextFieldCtrol != null)
                     {
                        // Setting this text can raise intTxtDefaultValue_TextChanged, which writes
                        // the value back into selectedField's control if one is selected.
                        this.intTxtDefaultValue.Text = intTextFieldCtrol.DefaultValue.ToString();
                        this.nudMinValue.Value = intTextFieldCtrol.MinValue;
                        this.nudMaxValue.Value = intTextFieldCtrol.MaxValue;

                        RadTextBox numTextBox = new RadTextBox();
                        this.flowPanel.Controls.Add(numTextBox);
                     }
                  }
                  break;
               #endregion

               #region 日期框样式
               case enmFieldType.DateTime:
                  {
                     this.gbDateTime.Visible = true;
                     dateTimeFieldCtrol = (clsDateTimeFieldCtrol)fields.FieldCtrol;

                     RadDateTimePicker dateTimePicker = new RadDateTimePicker();
                     // If the field has no date settings, the preview keeps the current time;
                     // otherwise it is overwritten just below.
                     dateTimePicker.Value = DateTime.Now;
                     this.flowPanel.Controls.Add(dateTimePicker);

                     if (dateTimeFieldCtrol != null)
                     {
                        dateTimePicker.Value = dateTimeFieldCtrol.DefaultValue;
                        // The same format string fills the format box and drives the preview's
                        // CustomFormat, so the two always match.
                        this.cboFormat.Text = dateTimeFieldCtrol.DateTimeFormat;
                        dateTimePicker.CustomFormat = dateTimeFieldCtrol.DateTimeFormat;
                        this.chkAutoPrompt.Checked = dateTimeFieldCtrol.IsAutoPrompt;
                     }
                  }
                  break;
               #endregion

               #region 控件添加子项框
               case enmFieldType.RadioButton:
                  {
                     this.tvItems.Nodes.Clear();
                     this.gbItem.Visible = true;

                     optionFieldCtrol = (clsOptionFieldCtrol)fields.FieldCtrol;
                     // Unlike the combo and checked-list cases, the radio preview is added even
                     // when the field has no option settings, in which case it stays empty.
                     CO_RadioButtonList radioButtonList = new CO_RadioButtonList();
                     this.flowPanel.Controls.Add(radioButtonList);
                     if (optionFieldCtrol != null)
                     {
                        for (int i = 0; i < optionFieldCtrol.Length; ++i)
                        {
                           // Each option goes both to the preview list and to the item tree,
                           // keeping the two in the same order.
                           radioButtonList.AddItem(optionFieldCtrol[i]);
                           this.tvItems.Nodes.Add(optionFieldCtrol[i]);
                        }
                     }

                     break;
                  }

               case enmFieldType.ComboBox:
                  {
                     this.gbItem.Visible = true;
                     this.tvItems.Nodes.Clear();

                     comboxFieldCtrol = (clsComboxListFieldCtrol)fields.FieldCtrol;
                     if (comboxFieldCtrol != null)
                     {
                        ComboBox comboBox = new ComboBox();
                        this.flowPanel.Controls.Add(comboBox);

                        for (int i = 0; i < comboxFieldCtrol.Length; ++i)
                        {
                           this.tvItems.Nodes.Add(comboxFieldCtrol[i]);
                           comboBox.Items.Add(comboxFieldCtrol[i]);
                        }
                     }

                     break;
                  }

               case enmFieldType.CheckedListBox:
                  {
                     // The tree was already cleared before the switch, so this case does not clear
                     // it again.
                     this.gbItem.Visible = true;

                     checkFieldCtrol = (clsCheckFieldCtrol)fields.FieldCtrol;
                     if (checkFieldCtrol != null)
                     {
                        CheckedListBox checkedListBox = new CheckedListBox();
                        this.flowPanel.Controls.Add(checkedListBox);
                        for (int i = 0; i < checkFieldCtrol.Length; ++i)
                        {
                           this.tvItems.Nodes.Add(checkFieldCtrol[i]);
                           checkedListBox.Items.Add(checkFieldCtrol[i]);
                        }
                     }

                     break;
                  }
               #endregion

               #region 数据库文本框样式
               // The database text type shows only its connection string and query; no preview
               // control is added.
               case enmFieldType.DBTextBox:
                  {
                     this.gbDBText.Visible = true;
                     dbTextFieldCtrol = (clsDBTextFieldCtrol)fields.FieldCtrol;

                     if (dbTextFieldCtrol != null)
                     {
                        this.txtDBCString.Text = dbTextFieldCtrol.DBConnectionString;
                        this.txtDBSelectSql.Text = dbTextFieldCtrol.SelectSql;
                     }
                  }
                  break;
                  #endregion
            }

            #region 获取配置项状态。
            // The tree has just been rebuilt with nothing selected, so modify and delete start
            // disabled.
            this.btnModifyItem.Enabled = false;
            this.btnDeleteItem.Enabled = false;

            if (this.gbItem.Visible)
            {
               // Adding items is enabled only for list-type fields; for other types the Add button
               // keeps whatever state it had.
               this.btnAddItem.Enabled = true;
            }
            #endregion

            this.flowPanel.ResumeLayout();
         } catch (Exception error)
         {
            // Any exception is shown to the user instead of being rethrown. If it happens before
            // ResumeLayout, the panel's layout is not resumed here.
            GeneralFunction.DisplayError("In method SetFieldsDisplay", error);
         } finally
         {
            // The cursor goes back to normal on success, on error and on the early null return.
            this.Cursor = Cursors.Default;
         }
      }

      #endregion
   }
}
