// Telerik UI for WinForms 的替身：按本项目各调用处写成，只含项目用到的类型与成员，
// 每个控件建在对应的普通 System.Windows.Forms 控件上（RadForm→Form、RadButton→Button、RadTextBox→TextBox……）。
// 所有控件实现 ISupportInitialize（设计器代码会强制转换后调用 BeginInit/EndInit）；ThemeName 与主题组件只作保存。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls
{
    /// <summary>Telerik 控件的共同接口（项目只在强制转换后设置主题名）</summary>
    public interface RadControl
    {
        string ThemeName { get; set; }
    }

    public enum RadDropDownStyle { DropDown, DropDownList }

    public enum DisplayStyle { ImageAndText, Text }

    /// <summary>
    /// Telerik's enum also has Hidden, which keeps the element's space; only Visible and Collapsed
    /// exist here.
    /// </summary>
    public enum ElementVisibility { Visible, Collapsed }

    /// <summary>控件的根元素：最小/最大尺寸落到宿主控件上</summary>
    public class RootRadElement
    {
        private readonly Control owner;

        internal RootRadElement(Control owner) { this.owner = owner; }

        /// <summary>
        /// Only stored here, whereas Telerik uses it to clip the control to its element's shape.
        /// </summary>
        public bool ApplyShapeToControl { get; set; }

        public Size MinSize { get { return owner.MinimumSize; } set { owner.MinimumSize = value; } }

        public Size MaxSize { get { return owner.MaximumSize; } set { owner.MaximumSize = value; } }
    }

    /// <summary>状态栏上的元素</summary>
    public abstract class RadItem : ToolStripStatusLabel
    {
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>主题组件：放在窗体上即可，外观不变</summary>
    public class TelerikMetroTouchTheme : Component
    {
    }
}

// 以下命名空间项目只 using，未用其中类型
namespace Telerik.WinControls.Data { internal static class NamespaceAnchor { } }
namespace Telerik.WinControls.Elements { internal static class NamespaceAnchor { } }
namespace Telerik.WinControls.UI.Docking { internal static class NamespaceAnchor { } }

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangedEventArgs : EventArgs
    {
    }
}

namespace Telerik.WinControls.UI
{
    public interface RadButtonBase
    {
        ContentAlignment TextAlignment { get; set; }
        Image Image { get; set; }
        TextImageRelation TextImageRelation { get; set; }
    }

    public interface RadTextBoxBase
    {
        bool Multiline { get; set; }
    }

    public class RadForm : Form, ISupportInitialize
    {
        public RadForm() { RootElement = new RootRadElement(this); }

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, RadControl, RadButtonBase, ISupportInitialize
    {
        private Image image;
        private DisplayStyle displayStyle;

        public string ThemeName { get; set; }

        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }

        public ContentAlignment ImageAlignment { get { return ImageAlign; } set { ImageAlign = value; } }

        /// <summary>DisplayStyle 为 Text 时只显示文字，图片保留待改回</summary>
        public new Image Image
        {
            get { return image; }
            set { image = value; base.Image = displayStyle == DisplayStyle.Text ? null : value; }
        }

        public DisplayStyle DisplayStyle { get { return displayStyle; } set { displayStyle = value; Image = image; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, RadControl, RadTextBoxBase, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, RadControl, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
            RootElement = new RootRadElement(this);
        }

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; }

        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum RadGroupBoxStyle { Standard, Office }

    public class RadGroupBox : GroupBox, RadControl, ISupportInitialize
    {
        public string ThemeName { get; set; }

        /// <summary>标题即 GroupBox 的 Text</summary>
        public string HeaderText { get { return Text; } set { Text = value; } }

        /// <summary>
        /// Only stored, so the box keeps the plain GroupBox look, while Telerik's Office style
        /// draws the header differently.
        /// </summary>
        public RadGroupBoxStyle GroupBoxStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckBox : CheckBox, RadControl, RadButtonBase, ISupportInitialize
    {
        public RadCheckBox() { AutoSize = true; }

        public string ThemeName { get; set; }

        /// <summary>经由 CheckState 设置，CheckStateChanged 随之发生（Mono 的 CheckBox.Checked 不发此事件）</summary>
        public new bool Checked
        {
            get { return base.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public ContentAlignment TextAlignment { get { return TextAlign; } set { TextAlign = value; } }

        public ContentAlignment CheckAlignment { get { return CheckAlign; } set { CheckAlign = value; } }

        /// <summary>只读：点击不改变勾选</summary>
        public bool ReadOnly { get { return !AutoCheck; } set { AutoCheck = !value; } }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>单选按钮：IsChecked、ToggleState、CheckState 都是 Checked 的别名</summary>
    public class RadRadioButton : RadioButton, RadControl, ISupportInitialize
    {
        public RadRadioButton() { AutoSize = true; }

        public string ThemeName { get; set; }

        public bool IsChecked { get { return Checked; } set { Checked = value; } }

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }

        public event EventHandler CheckStateChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckStateChanged?.Invoke(this, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>下拉列表的一项，显示其 Text</summary>
    public class RadListDataItem
    {
        public string Text { get; set; }

        public override string ToString() { return Text; }
    }

    /// <summary>下拉列表：ComboBox，选中项改变时发出 PositionChangedEventHandler 事件</summary>
    public class RadDropDownList : ComboBox, RadControl, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public new RadDropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new event PositionChangedEventHandler SelectedIndexChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // The arguments are always empty here, while Telerik's PositionChangedEventArgs
            // carries the new position.
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadDateTimePicker : DateTimePicker, RadControl, ISupportInitialize
    {
        public string ThemeName { get; set; }

        /// <summary>
        /// Only stored, so the drop-down calendar keeps its default size, unlike in Telerik.
        /// </summary>
        public Size CalendarSize { get; set; }

        /// <summary>设置自定义格式即按该格式显示</summary>
        public new string CustomFormat
        {
            get { return base.CustomFormat; }
            set { base.CustomFormat = value; Format = DateTimePickerFormat.Custom; }
        }

        /// <summary>设计器写入的日期文本（如 "2023-10-17"）按日期解析后设为 Value</summary>
        public override string Text
        {
            get { return base.Text; }
            set { DateTime date; if (DateTime.TryParse(value, out date)) Value = date; else base.Text = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadStatusStrip : StatusStrip, RadControl, ISupportInitialize
    {
        public string ThemeName { get; set; }

        /// <summary>元素是否占满状态栏的剩余宽度</summary>
        public void SetSpring(RadItem item, bool spring) { item.Spring = spring; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabelElement : RadItem
    {
        private float borderWidth;

        /// <summary>
        /// TextWrap and BorderDashStyle are only stored here: text is not wrapped and the border
        /// keeps ToolStripStatusLabel's own style, while Telerik applies both.
        /// </summary>
        public bool TextWrap { get; set; }

        public DashStyle BorderDashStyle { get; set; }

        /// <summary>边框宽度大于 0 时四边画框</summary>
        public float BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; BorderSides = value > 0 ? ToolStripStatusLabelBorderSides.All : ToolStripStatusLabelBorderSides.None; }
        }

        /// <summary>
        /// Only the size is taken from the value and its location is dropped, whereas setting
        /// Bounds in Telerik also places the element.
        /// </summary>
        public new Rectangle Bounds { get { return base.Bounds; } set { Size = value.Size; } }
    }

    public class RadButtonElement : RadItem
    {
        public ElementVisibility Visibility
        {
            get { return Available ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
            set { Available = value == ElementVisibility.Visible; }
        }
    }
}
