// Telerik UI for WinForms 的替身：RadSplitContainer/SplitPanel 按本项目调用处写成。
// 容器按加入顺序排列其中的 SplitPanel：各面板平分可用长度，再加上 SizeInfo.AutoSizeScale 所占的比例；
// 面板之间的分隔条可以拖动。Orientation.Vertical（默认）左右排列，Horizontal 上下排列。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class SplitPanelSizeInfo
    {
        /// <summary>相对平分长度的增减，占可用长度的比例（宽、高各一）</summary>
        public SizeF AutoSizeScale { get; set; }

        /// <summary>
        /// Only stored, and the layout below never reads it, whereas Telerik takes it into account
        /// when sizing the panel.
        /// </summary>
        public Size SplitterCorrection { get; set; }
    }

    public class SplitPanel : Panel, RadControl, ISupportInitialize
    {
        public SplitPanel()
        {
            RootElement = new RootRadElement(this);
            SizeInfo = new SplitPanelSizeInfo();
        }

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; }

        public SplitPanelSizeInfo SizeInfo { get; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadSplitContainer : Panel, RadControl, ISupportInitialize
    {
        /// <summary>
        /// Fixed at 4 pixels here, while Telerik's RadSplitContainer exposes SplitterWidth as a
        /// settable property.
        /// </summary>
        private const int SplitterWidth = 4;
        private Orientation orientation = Orientation.Vertical;
        private int dragIndex = -1;
        private int dragFrom;

        public RadSplitContainer() { RootElement = new RootRadElement(this); }

        public string ThemeName { get; set; }

        public RootRadElement RootElement { get; }

        public Orientation Orientation
        {
            get { return orientation; }
            set { orientation = value; PerformLayout(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private bool Vertical { get { return orientation == Orientation.Vertical; } }

        private List<SplitPanel> Panels() { return Controls.OfType<SplitPanel>().ToList(); }

        private int Along(Point p) { return Vertical ? p.X : p.Y; }

        private int Length(Control c) { return Vertical ? c.Width : c.Height; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            List<SplitPanel> panels = Panels();
            if (panels.Count == 0) return;
            int total = Vertical ? ClientSize.Width : ClientSize.Height;
            int available = total - SplitterWidth * (panels.Count - 1);
            int pos = 0;
            for (int i = 0; i < panels.Count; i++)
            {
                SizeF scale = panels[i].SizeInfo.AutoSizeScale;
                int len = i == panels.Count - 1 ? total - pos
                    : (int)Math.Round(available * (1f / panels.Count + (Vertical ? scale.Width : scale.Height)));
                len = Math.Max(0, Math.Min(len, total - pos));
                panels[i].Bounds = Vertical ? new Rectangle(pos, 0, len, ClientSize.Height) : new Rectangle(0, pos, ClientSize.Width, len);
                pos += len + SplitterWidth;
            }
        }

        /// <summary>点所在的分隔条（其左/上方面板的序号），不在分隔条上为 -1</summary>
        private int SplitterAt(Point p)
        {
            List<SplitPanel> panels = Panels();
            for (int i = 0; i < panels.Count - 1; i++)
            {
                int edge = Vertical ? panels[i].Bounds.Right : panels[i].Bounds.Bottom;
                if (Along(p) >= edge && Along(p) < edge + SplitterWidth) return i;
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragIndex = SplitterAt(e.Location);
            dragFrom = Along(e.Location);
            Capture = dragIndex >= 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragIndex < 0)
            {
                Cursor = SplitterAt(e.Location) < 0 ? Cursors.Default : Vertical ? Cursors.VSplit : Cursors.HSplit;
                return;
            }
            List<SplitPanel> panels = Panels();
            int delta = Along(e.Location) - dragFrom;
            if (delta == 0 || Length(panels[dragIndex]) + delta < 0 || Length(panels[dragIndex + 1]) - delta < 0) return;
            float share = (float)delta / Math.Max(1, (Vertical ? ClientSize.Width : ClientSize.Height) - SplitterWidth * (panels.Count - 1));
            Shift(panels[dragIndex], share);
            Shift(panels[dragIndex + 1], -share);
            dragFrom = Along(e.Location);
            PerformLayout();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragIndex = -1;
            Capture = false;
        }

        private void Shift(SplitPanel panel, float share)
        {
            SizeF s = panel.SizeInfo.AutoSizeScale;
            panel.SizeInfo.AutoSizeScale = Vertical ? new SizeF(s.Width + share, s.Height) : new SizeF(s.Width, s.Height + share);
        }
    }
}
