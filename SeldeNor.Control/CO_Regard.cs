/*
 * A one-line notice control in which a split container holds a fixed icon pane on the left and a
 * message label filling the rest. The icon pane width comes from SplitterDistance 25, and
 * FixedPanel keeps that width when the control resizes. RegardMessage passes straight through to
 * the label text, while RegardIcon keeps its value in a private field.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SeldeNor.Control
{
    public class CO_Regard : UserControl
    {
        private enmRegardIcon regardIcon;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblRegardMsg;
        private System.Windows.Forms.PictureBox picRegard;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer container;

        public CO_Regard()
        {
            InitializeComponent();
            return;
        }

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// When disposing is true, the container field is released, and the base call then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (container != null))
            {
                container.Dispose();
            }
            base.Dispose(disposing);
            return;
        }



        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblRegardMsg = new System.Windows.Forms.Label();
            this.picRegard = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRegard)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.picRegard);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblRegardMsg);
            this.splitContainer1.Size = new System.Drawing.Size(255, 25);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 0;
            // 
            // lblRegardMsg
            // 
            this.lblRegardMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRegardMsg.Location = new System.Drawing.Point(0, 0);
            this.lblRegardMsg.Name = "lblRegardMsg";
            this.lblRegardMsg.Size = new System.Drawing.Size(226, 25);
            this.lblRegardMsg.TabIndex = 0;
            this.lblRegardMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picRegard
            // 
            this.picRegard.BackgroundImage = global::SeldeNor.Control.Properties.Resources.TJ_question;
            this.picRegard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picRegard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picRegard.InitialImage = null;
            this.picRegard.Location = new System.Drawing.Point(0, 0);
            this.picRegard.Name = "picRegard";
            this.picRegard.Size = new System.Drawing.Size(25, 25);
            this.picRegard.TabIndex = 1;
            this.picRegard.TabStop = false;
            // 
            // CO_Regard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CO_Regard";
            this.Size = new System.Drawing.Size(255, 25);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRegard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public enmRegardIcon RegardIcon
        {
            //受注图标
            get{
                return regardIcon;
            }
            set{
                regardIcon = value;
                return;
            }
        }

        /// <summary>
        /// The getter returns whatever the label currently shows, so it reflects the latest value
        /// that was set.
        /// </summary>
        public string RegardMessage
        {
            //设置受注提示信息
            get{
                string message;
                message = this.lblRegardMsg.Text;
                return message;
            }
            set{
                this.lblRegardMsg.Text = value;
                return;
            }
        }
    }
}
