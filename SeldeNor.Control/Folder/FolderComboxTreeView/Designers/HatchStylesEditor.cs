using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace SeldeNor.Control.Folder.FolderComboxTreeView.Designers
{
    /// <summary>
    /// Provides a user interface for selecting a hatch style.
    /// </summary>
    public class HatchStylesEditor : UITypeEditor
    {
        private bool listClicked = false;
        private IWindowsFormsEditorService editorService;
        private ListBox listBox;
        private ToolTip toolTip;

        /// <summary>
        ///  Returns edit style for the given value.
        /// </summary>
        /// <param name="context">Type descriptor's context.</param>
        /// <returns>Always UITypeEditorEditStyle.DropDown.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            UITypeEditorEditStyle result = UITypeEditorEditStyle.DropDown;

            return result;
        }

        /// <summary>
        /// Shows a drop-down list box with the values of the property's enum type and returns the selected value.
        /// </summary>
        /// <param name="context">Type descriptor's context.</param>
        /// <param name="provider">Service provider.</param>
        /// <param name="value">Value of type.</param>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            this.listBox = new ListBox();
            int num = 0;
            object obj = value;
            string[] names = Enum.GetNames(context.PropertyDescriptor.PropertyType);
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                Object resultObj = Enum.Parse(context.PropertyDescriptor.PropertyType, name);
                // The enum's underlying type must convert to int, because items and the current
                // value are compared as ints.
                int resultVal = (int)Convert.ChangeType(resultObj, typeof(int));
                System.ComponentModel.DescriptionAttribute[] array = (System.ComponentModel.DescriptionAttribute[])context.PropertyDescriptor.PropertyType.GetField(name).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
                // Names without a DescriptionAttribute get an empty tooltip.
                string stooltip = (array.Length == 0) ? string.Empty : array[0].Description;
                clbItem cv = new clbItem(resultObj.ToString(), resultVal, stooltip);
                int num2 = this.listBox.Items.Add(cv);
                // If several names share a value, the last one wins; if none match, the first item
                // stays selected. The cast to int needs value to be a non-null boxed enum whose
                // underlying type is int.
                if (((int)value) == resultVal)
                {
                    num = num2;
                }
            }
            this.listBox.BeginUpdate();
            this.listBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.listBox.BorderStyle = BorderStyle.FixedSingle;
            this.listBox.MeasureItem += new MeasureItemEventHandler(this.listBox_MeasureItem);
            this.listBox.DrawItem += new DrawItemEventHandler(this.listBox_DrawItem);
            this.listBox.MouseDown += new MouseEventHandler(this.listBox_MouseDown);
            this.listBox.MouseMove += new MouseEventHandler(this.listBox_MouseMove);
            this.listBox.DoubleClick += new EventHandler(this.listBox_DoubleClick);
            this.listBox.SelectedIndex = num;
            this.listBox.EndUpdate();
            this.toolTip = new ToolTip();
            // Lets the tip show even when the window hosting the drop-down is not active.
            this.toolTip.ShowAlways = true;
            // Without an editor service or instance, the incoming value is returned unchanged.
            if (context != null && context.Instance != null && provider != null)
            {
                this.editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (this.editorService != null)
                {
                    this.editorService.DropDownControl(this.listBox);
                    // DropDownControl blocks until CloseDropDown is called, so the item read here
                    // is the one the user left selected when the list closed.
                    int l = ((clbItem)this.listBox.SelectedItem).Value;
                    obj = Enum.ToObject(context.PropertyDescriptor.PropertyType, l);
                }
            }
            return obj;
        }

        /// <summary>
        /// Occurs when a list item is double clicked.
        /// </summary>
        private void listBox_DoubleClick(object sender, EventArgs e)
        {
            if (this.editorService != null)
            {
                // Closing the drop-down lets EditValue go on and return the double-clicked value.
                this.editorService.CloseDropDown();
            }
        }

        /// <summary>
        /// Occurs when a list item is to be drawn. Draws the list item with the given HatchStyle.
        /// </summary>
        /// <param name="sender">Sender of the event, the listbox in this case.</param>
        /// <param name="e">Specifies the index of the item to draw, the Graphics object to draw the item, the Rectangle to draw, the state of the item, the BackColor, and the ForeColor of the item.</param>
        private void listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Rectangle bounds = e.Bounds;
            graphics.FillRectangle(new SolidBrush(e.BackColor), bounds);
            // The swatch is 16 pixels wide, inset 2 pixels, and the text starts 2 pixels to its
            // right. For bounds at X=0, 200 wide and 14 high, the swatch spans 2 to 18 and is 10
            // high; the text starts at 20 and is 180 wide.
            Rectangle rectangle = new Rectangle(bounds.X + 2, bounds.Y + 2, 16, bounds.Height - 4);
            Rectangle layoutRectangle = new Rectangle(rectangle.Right + 2, bounds.Y, bounds.Width - rectangle.Width - 4, bounds.Height);
            string s = this.listBox.Items[e.Index].ToString();
            // Each item's text is parsed back as a HatchStyle, ignoring case, so this editor can
            // only draw properties whose enum names are HatchStyle names; any other name throws
            // here.
            HatchStyle hatchStyle = (HatchStyle)Enum.Parse(typeof(HatchStyle), s, true);
            // Using the item's own fore and back colors makes the swatch of the selected item
            // follow the selection colors.
            HatchBrush brush = new HatchBrush(hatchStyle, e.ForeColor, e.BackColor);
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Near;
            graphics.FillRectangle((Brush)brush, rectangle);
            graphics.DrawRectangle(Pens.Black, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
            graphics.DrawString(s, e.Font, new SolidBrush(e.ForeColor), (RectangleF)layoutRectangle, format);
            brush.Dispose();
        }

        /// <summary>
        /// Occurs when the listbox loses the focus. Calls CloseDropDown.
        /// </summary>
        private void listBox_LostFocus(object sender, EventArgs e)
        {
            if (!this.listClicked && this.editorService != null)
            {
                this.editorService.CloseDropDown();
            }
        }

        /// <summary>
        /// Occurs when list items are to be measured.
        /// </summary>
        private void listBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            Graphics graphics = e.Graphics;
            e.ItemHeight = 14;
            string s = this.listBox.Items[e.Index].ToString();
            SizeF size = graphics.MeasureString(s, this.listBox.Font);
            float width = size.Width;
            // The 20 covers the swatch and its gaps and the 4 is right padding. For a text width
            // of 60.7 this gives 20 + 60 + 4 = 84.
            e.ItemWidth = 20 + (int)width + 4;
        }

        /// <summary>
        ///  Occurs when a mouse button is pressed over the list.
        /// </summary>
        private void listBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.listClicked)
            {
                Rectangle clientRectangle = this.listBox.ClientRectangle;
                if (clientRectangle.Contains(this.listBox.PointToClient(new Point(e.X, e.Y))))
                {
                    this.listClicked = true;
                    // The LostFocus handler is attached only after a click inside the list, and
                    // the flag keeps it from being attached twice.
                    this.listBox.LostFocus += new EventHandler(this.listBox_LostFocus);
                }
            }
        }

        /// <summary>
        /// Occurs when the mouse moves. Used to display the text tool tip by detecting the mouse position.
        /// </summary>
        private void listBox_MouseMove(object sender, MouseEventArgs e)
        {
            int num = this.listBox.IndexFromPoint(e.X, e.Y);
            if (num >= 0)
            {
                this.toolTip.SetToolTip(this.listBox, ((clbItem)this.listBox.Items[num]).Tooltip);
            }
        }
    }
}
