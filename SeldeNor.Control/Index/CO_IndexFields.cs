/*
 * Builds a two-column table with one row per field of the assigned IndexTemplate: a label and an
 * input picked by the field's FieldCtrolType. Each input is filled from the field's Value or, when
 * enabled, its default. Reading IndexTemplate copies each input's value back into the field at the
 * same index, so inputs[i] pairs with indexTemplate[i]. Values are plain strings, with checked
 * items joined by ';'. The filling flag keeps code-driven fills from setting HasModify or raising
 * ValueChanged, while user edits do both. Enter moves to the next input, or raises
 * LastInputControlKeyEnter on the last one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity.Template;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.Index
{
    /// <summary>
    /// 索引模板各字段的录入框：每个字段一行（字段名与按字段类型的录入控件）。
    /// 录入的值写回模板字段的 Value；检索时（IsSearch）不填默认值，空值表示不作条件。
    /// </summary>
    public class CO_IndexFields : UserControl
    {
        /// <summary>
        /// Format used for date defaults and for values read from or written to a DateTimePicker.
        /// </summary>
        private const string DateFormat = "yyyy-MM-dd";

        private TableLayoutPanel tlpFields;

        private IndexTemplate indexTemplate;

        /// <summary>
        /// Inputs in field order; each index matches the template field that input edits.
        /// </summary>
        private List<System.Windows.Forms.Control> inputs = new List<System.Windows.Forms.Control>();

        /// <summary>
        /// Set by any user edit; only the setter clears it, and assigning a new template leaves it
        /// as it was.
        /// </summary>
        private bool hasModify;

        private bool isSearch;

        /// <summary>
        /// Read while inputs are built, so set this and IsSearch before assigning IndexTemplate.
        /// </summary>
        private bool loadDefaultValue;

        /// <summary>
        /// True while code fills inputs, so their change events are not treated as edits.
        /// </summary>
        private bool filling;

        /// <summary>
        /// 字段值改变
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// 在最后一个字段上按回车
        /// </summary>
        public event KeyPressEventHandler LastInputControlKeyEnter;

        public CO_IndexFields()
        {
            this.tlpFields = new TableLayoutPanel();
            this.tlpFields.AutoScroll = true;
            this.tlpFields.ColumnCount = 2;
            // The label column is fixed at 80 px; the input column takes the remaining width.
            this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
            this.tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpFields.Dock = DockStyle.Fill;
            this.tlpFields.Name = "tlpFields";
            this.Controls.Add(this.tlpFields);
            this.BackColor = Color.White;
            this.Name = "CO_IndexFields";
            this.Size = new Size(213, 300);
        }

        public bool HasModify
        {
            get { return this.hasModify; }
            set { this.hasModify = value; }
        }

        /// <summary>
        /// 用于检索：不填默认值，日期可不选
        /// </summary>
        public bool IsSearch
        {
            get { return this.isSearch; }
            set { this.isSearch = value; }
        }

        /// <summary>
        /// 字段没有值时填入字段设置的默认值
        /// </summary>
        public bool LoadDefaultValue
        {
            get { return this.loadDefaultValue; }
            set { this.loadDefaultValue = value; }
        }

        /// <summary>
        /// 索引模板；取出时各字段的 Value 为录入的值
        /// </summary>
        public IndexTemplate IndexTemplate
        {
            get
            {
                if (this.indexTemplate != null)
                {
                    // The getter has a side effect: every field's Value is overwritten from its
                    // input.
                    for (int i = 0; i < this.inputs.Count; i++)
                    {
                        this.indexTemplate[i].Value = this.GetValue(this.indexTemplate[i], this.inputs[i]);
                    }
                }
                return this.indexTemplate;
            }
            set
            {
                this.indexTemplate = value;
                // Null clears all rows; HasModify keeps its old value.
                this.CreateInputs();
            }
        }

        /// <summary>
        /// 清空各字段的值
        /// </summary>
        public void ClearFieldsValue()
        {
            if (this.indexTemplate == null)
            {
                return;
            }
            this.filling = true;
            for (int i = 0; i < this.inputs.Count; i++)
            {
                // An empty string unchecks every list item and, for a date picker, clears its
                // check because parsing fails.
                this.SetValue(this.indexTemplate[i], this.inputs[i], "");
                this.indexTemplate[i].Value = "";
            }
            this.filling = false;
        }

        /// <summary>
        /// 焦点放到第一个字段
        /// </summary>
        public void SetFocus()
        {
            if (this.inputs.Count > 0)
            {
                this.inputs[0].Focus();
            }
        }

        private void CreateInputs()
        {
            this.filling = true;
            this.tlpFields.SuspendLayout();
            this.tlpFields.Controls.Clear();
            this.tlpFields.RowStyles.Clear();
            this.inputs.Clear();
            int count = this.indexTemplate == null ? 0 : this.indexTemplate.FieldsCount;
            // One more row than there are fields: the last, percent-sized row takes the spare
            // height, so field rows keep fixed heights at the top.
            this.tlpFields.RowCount = count + 1;
            for (int i = 0; i < count; i++)
            {
                Fields field = this.indexTemplate[i];
                System.Windows.Forms.Control input = this.CreateInput(field);
                input.Dock = DockStyle.Fill;
                input.Name = "field" + i.ToString();
                // TabIndex follows field order so SelectNextControl on Enter moves down the rows.
                input.TabIndex = i;
                input.KeyPress += new KeyPressEventHandler(this.Input_KeyPress);
                Label label = new Label();
                label.Text = field.Name + "：";
                label.TextAlign = ContentAlignment.MiddleRight;
                label.Dock = DockStyle.Fill;
                // Row height is the input's height plus 6 px; for a check list with 3 items that
                // is 60 + 6 = 66.
                this.tlpFields.RowStyles.Add(new RowStyle(SizeType.Absolute, input.Height + 6));
                this.tlpFields.Controls.Add(label, 0, i);
                this.tlpFields.Controls.Add(input, 1, i);
                this.inputs.Add(input);
                string value = field.Value == null ? "" : field.Value.ToString();
                // Defaults are applied only to empty fields and never in search mode, where an
                // empty input means no condition.
                if (value == "" && this.loadDefaultValue && !this.isSearch)
                {
                    value = this.GetDefaultValue(field);
                }
                this.SetValue(field, input, value);
            }
            this.tlpFields.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpFields.ResumeLayout(true);
            this.filling = false;
        }

        private System.Windows.Forms.Control CreateInput(Fields field)
        {
            switch (field.FieldCtrolType)
            {
                case enmFieldType.eComBoxList:
                    {
                        RadDropDownList list = new RadDropDownList();
                        clsComboxListFieldCtrol ctrol = (clsComboxListFieldCtrol)field.FieldCtrol;
                        for (int i = 0; i < ctrol.Length; i++)
                        {
                            list.Items.Add(ctrol[i]);
                        }
                        // Edits to the drop-down list are reported through its TextChanged.
                        list.TextChanged += new EventHandler(this.Input_ValueChanged);
                        return list;
                    }
                case enmFieldType.eOptionList:
                    {
                        CO_RadioButtonList list = new CO_RadioButtonList();
                        clsOptionFieldCtrol ctrol = (clsOptionFieldCtrol)field.FieldCtrol;
                        for (int i = 0; i < ctrol.Length; i++)
                        {
                            list.AddItem(ctrol[i]);
                        }
                        list.ValueChanged += new EventHandler(this.Input_ValueChanged);
                        return list;
                    }
                case enmFieldType.eCheckList:
                    {
                        CheckedListBox list = new CheckedListBox();
                        clsCheckFieldCtrol ctrol = (clsCheckFieldCtrol)field.FieldCtrol;
                        for (int i = 0; i < ctrol.Length; i++)
                        {
                            list.Items.Add(ctrol[i]);
                        }
                        list.CheckOnClick = true;
                        // Shows up to five rows of 18 px plus 6 px: 3 items give 60 px, and 8
                        // items are capped at 5 rows, 96 px.
                        list.Height = Math.Min(ctrol.Length, 5) * 18 + 6;
                        list.ItemCheck += new ItemCheckEventHandler(this.Input_ItemCheck);
                        return list;
                    }
                case enmFieldType.eDate:
                    {
                        RadDateTimePicker date = new RadDateTimePicker();
                        date.CustomFormat = DateFormat;
                        // The check box lets a date be left unset.
                        date.ShowCheckBox = true;
                        date.ValueChanged += new EventHandler(this.Input_ValueChanged);
                        return date;
                    }
                default:
                    {
                        RadTextBox text = new RadTextBox();
                        clsTextFieldCtrol ctrol = field.FieldCtrol as clsTextFieldCtrol;
                        // Any other field type, or one whose FieldCtrol is not a
                        // clsTextFieldCtrol, gets a text box; a MaxLength of zero or less leaves
                        // the box's own limit.
                        if (ctrol != null && ctrol.MaxLength > 0)
                        {
                            text.MaxLength = ctrol.MaxLength;
                        }
                        text.TextChanged += new EventHandler(this.Input_ValueChanged);
                        return text;
                    }
            }
        }

        private string GetDefaultValue(Fields field)
        {
            clsFieldCtrol ctrol = field.FieldCtrol;
            // Each default is turned into the same string form SetValue reads; check-list defaults
            // are split on ';' there.
            if (ctrol is clsTextFieldCtrol) return ((clsTextFieldCtrol)ctrol).DefaultValue ?? "";
            if (ctrol is clsIntTextFieldCtrol) return ((clsIntTextFieldCtrol)ctrol).DefaultValue.ToString();
            if (ctrol is clsComboxListFieldCtrol) return ((clsComboxListFieldCtrol)ctrol).DefaultSelectedItem ?? "";
            if (ctrol is clsOptionFieldCtrol) return ((clsOptionFieldCtrol)ctrol).DefaultSelectedItem ?? "";
            if (ctrol is clsCheckFieldCtrol) return ((clsCheckFieldCtrol)ctrol).DefaultSelectedItems ?? "";
            if (ctrol is clsDateTimeFieldCtrol) return ((clsDateTimeFieldCtrol)ctrol).DefaultValue.ToString(DateFormat);
            return "";
        }

        private string GetValue(Fields field, System.Windows.Forms.Control input)
        {
            if (input is CO_RadioButtonList)
            {
                return ((CO_RadioButtonList)input).SelectedItem;
            }
            if (input is CheckedListBox)
            {
                List<string> items = new List<string>();
                foreach (object item in ((CheckedListBox)input).CheckedItems)
                {
                    items.Add(item.ToString());
                }
                // Example: checked items A and C give "A;C"; nothing checked gives an empty
                // string.
                return string.Join(";", items.ToArray());
            }
            if (input is DateTimePicker)
            {
                DateTimePicker date = (DateTimePicker)input;
                // An unchecked picker yields an empty string, the same as an empty field.
                return date.Checked ? date.Value.ToString(DateFormat) : "";
            }
            // Other inputs give their trimmed text, so text made only of spaces reads as empty.
            return input.Text.Trim();
        }

        private void SetValue(Fields field, System.Windows.Forms.Control input, string value)
        {
            if (input is CO_RadioButtonList)
            {
                ((CO_RadioButtonList)input).SelectedItem = value;
            }
            else if (input is CheckedListBox)
            {
                CheckedListBox list = (CheckedListBox)input;
                List<string> items = new List<string>(value.Split(';'));
                for (int i = 0; i < list.Items.Count; i++)
                {
                    // Example: "A;C" checks the items whose text is exactly A or C and unchecks
                    // the rest.
                    list.SetItemChecked(i, items.Contains(list.Items[i].ToString()));
                }
            }
            else if (input is DateTimePicker)
            {
                DateTimePicker date = (DateTimePicker)input;
                DateTime dateValue;
                // A value that doesn't parse leaves the picker unchecked with its previous date in
                // place.
                date.Checked = DateTime.TryParse(value, out dateValue);
                if (date.Checked)
                {
                    date.Value = dateValue;
                }
            }
            else
            {
                input.Text = value;
            }
        }

        private void Input_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck has its own event args type, so it is routed to the common handler here.
            this.Input_ValueChanged(sender, e);
        }

        private void Input_ValueChanged(object sender, EventArgs e)
        {
            // Fills done by CreateInputs or ClearFieldsValue return here, so only user changes
            // mark the control modified.
            if (this.filling)
            {
                return;
            }
            this.hasModify = true;
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        private void Input_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter)
            {
                return;
            }
            // The sender is compared by reference with the last input; this handler only runs for
            // controls in inputs, so the list isn't empty.
            if (sender == this.inputs[this.inputs.Count - 1])
            {
                if (this.LastInputControlKeyEnter != null)
                {
                    this.LastInputControlKeyEnter(this, e);
                }
            }
            else
            {
                // Moves to the next tab-stop control in tab order; labels don't take focus, so
                // this lands on the next input.
                this.SelectNextControl((System.Windows.Forms.Control)sender, true, true, true, true);
            }
        }
    }
}
