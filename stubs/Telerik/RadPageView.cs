// Telerik UI for WinForms 的替身：RadPageView 按本项目调用处写成，建在 TabControl 上，
// 页为 TabPage；Pages、SelectedPage、SelectedPageChanged 落到 TabPages、SelectedTab、SelectedIndexChanged。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageViewPage : TabPage
    {
        /// <summary>页签大小（只作保存，页签大小由 TabControl 决定）</summary>
        public SizeF ItemSize { get; set; }
    }

    public class RadPageViewPageCollection
    {
        private readonly TabControl.TabPageCollection pages;

        internal RadPageViewPageCollection(TabControl owner) { pages = owner.TabPages; }

        public void Add(RadPageViewPage page) { pages.Add(page); }

        public void Insert(int index, RadPageViewPage page) { pages.Insert(index, page); }

        public void Remove(RadPageViewPage page) { pages.Remove(page); }

        public bool Contains(RadPageViewPage page) { return pages.Contains(page); }

        public void Clear() { pages.Clear(); }
    }

    public class RadPageView : TabControl, RadControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement strip;

        public RadPageView()
        {
            Pages = new RadPageViewPageCollection(this);
            strip = new RadPageViewStripElement(this);
        }

        /// <summary>
        /// Only stored here; Telerik applies the theme of this name to the control.
        /// </summary>
        public string ThemeName { get; set; }

        public RadPageViewPageCollection Pages { get; }

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        public RadPageViewPage DefaultPage { get; set; }

        public event EventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, e);
        }

        /// <summary>第 0 个子元素是页签条</summary>
        public RadPageViewStripElement GetChildAt(int index) { return strip; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    [Flags]
    public enum StripViewButtons { None = 0, Default = 3, All = 15 }

    [Flags]
    public enum StripViewItemFitMode { None = 0, Shrink = 1, Fill = 2, ShrinkAndFill = 3 }

    /// <summary>取值与 TabAlignment 一致</summary>
    public enum StripViewAlignment { Top = 0, Left = 2 }

    /// <summary>页签条：位置与填充方式落到 TabControl</summary>
    public class RadPageViewStripElement
    {
        private readonly TabControl owner;
        private StripViewItemFitMode itemFitMode;

        internal RadPageViewStripElement(TabControl owner) { this.owner = owner; }

        /// <summary>页签条上的按钮（TabControl 自带滚动按钮，只作保存）</summary>
        public StripViewButtons StripButtons { get; set; }

        public StripViewItemFitMode ItemFitMode
        {
            get { return itemFitMode; }
            set
            {
                itemFitMode = value;
                // Only the Fill bit has an effect; Shrink is stored but ignored, whereas Telerik
                // shrinks tabs that do not fit.
                owner.SizeMode = (value & StripViewItemFitMode.Fill) != 0 ? TabSizeMode.FillToRight : TabSizeMode.Normal;
            }
        }

        /// <summary>
        /// This enum has only Top and Left, while Telerik also offers Bottom and Right.
        /// </summary>
        public StripViewAlignment StripAlignment
        {
            get { return (StripViewAlignment)owner.Alignment; }
            set { owner.Alignment = (TabAlignment)value; }
        }
    }
}
