using System;
using System.Windows.Forms;

namespace SeldeNor.Control.Pane
{
    /// <summary>
    /// 面板基类：顶部一条标题栏，面板得到焦点时标题栏显示为激活
    /// </summary>
    public class BasePane : UserControl
    {
        protected PaneCaption caption;

        public BasePane()
        {
            this.caption = this.CreateCaption();
            this.caption.Dock = DockStyle.Top;
            this.caption.Name = "caption";
            this.Controls.Add(this.caption);
        }

        /// <summary>
        /// 标题栏最先停靠（在最顶端），派生类加入的控件无论次序如何都停靠在它下面
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            if (this.Controls.GetChildIndex(this.caption) != this.Controls.Count - 1)
            {
                this.caption.SendToBack();
            }
            base.OnLayout(e);
        }

        protected virtual PaneCaption CreateCaption()
        {
            return new PaneCaption();
        }

        /// <summary>
        /// 标题栏文字
        /// </summary>
        public string CaptionText
        {
            get { return this.caption.Text; }
            set { this.caption.Text = value; }
        }

        /// <summary>
        /// 是否显示标题栏
        /// </summary>
        public bool CaptionVisible
        {
            get { return this.caption.Visible; }
            set { this.caption.Visible = value; }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.caption.Active = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.caption.Active = false;
        }
    }

    /// <summary>
    /// 标题栏带底边线的面板基类
    /// </summary>
    public class BasePaneEx : BasePane
    {
        protected override PaneCaption CreateCaption()
        {
            return new PaneCaptionEx();
        }
    }
}
