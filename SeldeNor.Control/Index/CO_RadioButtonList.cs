/*
 * A WinForms user control that shows string labels as radio buttons inside a flow panel docked to
 * fill it. AddItem and RemoveItem keep an ArrayList of labels and the panel's child controls in
 * step, so the i-th label matches the i-th button. The indexer, SelectedItem and SelectedItemIndex
 * depend on that match. Checked changes on any button are passed on through ValueChanged, with the
 * button as sender.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SeldeNor.Control.Index
{
    public class CO_RadioButtonList : UserControl
    {
        /// <summary>
        /// Labels in display order. The list is created by the first AddItem and stays null until
        /// then, which Length reports as 0.
        /// </summary>
        ArrayList obj = null;
        private FlowLayoutPanel flowLayoutPanel1;
        private IContainer components;

        /// <summary>
        /// Raised on every CheckedChanged, so one click that moves the selection fires twice: once
        /// for the button that loses its check and once for the one that gains it.
        /// </summary>
        public event EventHandler ValueChanged;

        public CO_RadioButtonList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Always returns true. The button is added before the label, so its TabIndex, taken from
        /// the list count, equals its new index: with two items already present, the third button
        /// gets TabIndex 2.
        /// </summary>
        public bool AddItem(string label)
        {
            bool flag = false;
            if (obj == null)
            {
                obj = new ArrayList();
            }
            this.AddRadioButton(label);
            obj.Add(label);
            flag = true;
            return flag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(158, 28);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // CO_RadioButtonList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "CO_RadioButtonList";
            this.Size = new System.Drawing.Size(158, 28);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The flow panel's layout and AutoSize replace the Location and Size set here. Layout is
        /// suspended while the button is set up and then run once at the end.
        /// </summary>
        private void AddRadioButton(string label)
        {
            RadioButton obj;
            obj = new RadioButton();
            this.flowLayoutPanel1.SuspendLayout();
            obj.AutoSize = true;
            obj.Location = new System.Drawing.Point(3, 3);
            obj.Name = label;
            obj.Size = new System.Drawing.Size(95, 16);
            obj.TabIndex = this.obj.Count;
            obj.TabStop = true;
            obj.Text = label;
            obj.UseVisualStyleBackColor = true;
            obj.FlatStyle = FlatStyle.Flat;
            obj.CheckedChanged += new EventHandler(OnRadioButton_CheckedChanged);
            this.flowLayoutPanel1.Controls.Add(obj);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
        }

        private void DeleteRadioButton(int index)
        {
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.Controls.RemoveAt(index);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
        }

        private void OnRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(sender, e);
        }

        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns false only if no item was ever added. An out-of-range index throws from the
        /// panel's RemoveAt before the label list is changed.
        /// </summary>
        public bool RemoveItem(int index)
        {
            bool flag = false;
            if (obj != null)
            {
                this.DeleteRadioButton(index);
                obj.RemoveAt(index);
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Sets the control's height to the inner panel's current height plus 20; for example, 28
        /// becomes 48.
        /// </summary>
        public void reSize()
        {
            base.SuspendLayout();
            this.Height = flowLayoutPanel1.Height + 20;
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The getter, and the setter for a non-negative index, throw if no item was ever added.
        /// The setter ignores negative indexes, throws for indexes at or past Length, and updates
        /// both the button text and the stored label.
        /// </summary>
        public string this[int index]
        {
            get { return (string)obj[index]; }
            set
            {
                if (index > -1)
                {
                    if (index >= obj.Count)
                    {
                        throw new Exception("设置的索引不能超过[0..Length]的范围");
                    }
                    else
                    {
                        this.flowLayoutPanel1.Controls[index].Text = value;
                        obj[index] = value;
                    }
                }
            }
        }

        public int Length
        {
            get
            {
                return obj == null ? 0 : obj.Count;
            }
        }

        /// <summary>
        /// The getter returns the text of the last checked button, or an empty string if none is
        /// checked. The setter unchecks each button and checks any whose text equals the value.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                string str = "";
                foreach (RadioButton panel in this.flowLayoutPanel1.Controls)
                {
                    if (panel.Checked)
                    {
                        str = panel.Text;
                    }
                }
                return str;
            }
            set
            {
                foreach (RadioButton panel in this.flowLayoutPanel1.Controls)
                {
                    panel.Checked = false;
                    if (panel.Text == value)
                    {
                        panel.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Write-only, and out-of-range values are ignored.
        /// </summary>
        public int SelectedItemIndex
        {
            set
            {
                if ((value >= 0) && (value < this.flowLayoutPanel1.Controls.Count))
                {
                    RadioButton panel = (RadioButton) this.flowLayoutPanel1.Controls[value];
                    panel.Checked = true;
                }
            }
        }
    }
}
