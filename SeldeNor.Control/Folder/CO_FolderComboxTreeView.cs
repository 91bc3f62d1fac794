/*
 * Wraps a TreeCombo folder picker, built from a department identifier, inside a captioned GroupBox
 * that also owns the folder icons. The parameterless constructor builds only the group box and
 * image list. The string constructor or InitFolderComboxTreeView then creates the combo. The
 * selection properties read from that combo, so one of those two must run before they are used.
 */
using System.Windows.Forms;
using SeldeNor.Control.Folder.FolderComboxTreeView.Combos;

namespace SeldeNor.Control.Folder
{
    /// <summary>
    /// 文件夹树形下拉视图，可对文件夹进行编辑
    /// </summary>
    public class CO_FolderComboxTreeView : UserControl
    {
        /// <summary>
        /// 下拉树
        /// </summary>
        private TreeCombo cboTreeView_1;

        /// <summary>
        /// 无参构造方法
        /// </summary>
        public CO_FolderComboxTreeView()
        {
            // No TreeCombo is created here, so cboTreeView_1 stays null until
            // InitFolderComboxTreeView is called.
            InitializeComponent();
        }

        /// <summary>
        /// 带参构造方法  文件夹放置标识
        /// </summary>
        /// <param name="DepartmentID">文件夹放置标识</param>
        public CO_FolderComboxTreeView(string DepartmentID)
        {
            InitializeComponent();//调用InitializeComponent方法，初始化控件
            // Layout of the group box is suspended so that adding the combo and setting its
            // properties cause one layout pass instead of several.
            this.groupBox1.SuspendLayout();
            cboTreeView_1 = new TreeCombo(DepartmentID);//使用文件夹放置标识初始化窗体
            groupBox1.Controls.Add(cboTreeView_1);//将TreeCombo添加到GroupBox控件
            cboTreeView_1.Dock = DockStyle.Fill;
            cboTreeView_1.Name = "cboTreeView_1";
            cboTreeView_1.TabIndex = 0;
            cboTreeView_1.Text = "请点击本框浏览";
            cboTreeView_1.TreeImageList = null;
            // imageList_0 is filled by InitializeComponent, so this assignment must come after
            // that call.
            cboTreeView_1.TreeImageList = this.imageList_0;
            // Passing false resumes layout without forcing an immediate layout pass.
            this.groupBox1.ResumeLayout(false);

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (icontainer_0 != null))
            {
                icontainer_0.Dispose();
            }
            // The base class disposes the child controls, including the group box and the combo
            // inside it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 文件夹结构初始化方法
        /// </summary>
        /// <param name="DepartmentID">文件夹放置标识</param>
        /// <param name="editable">是否可编辑</param>
        public void InitFolderComboxTreeView(string DepartmentID, bool editable)
        {
            this.groupBox1.SuspendLayout();
            // Removes the previously shown combo so that repeated calls leave only the new one in
            // the group box.
            this.groupBox1.Controls.Clear();
            // This overload also passes the editable flag, which the string constructor does not.
            this.cboTreeView_1 = new TreeCombo(DepartmentID, editable);//初始化窗体
            this.cboTreeView_1.TabIndex = 0;
            this.cboTreeView_1.TreeImageList = null;
            this.groupBox1.Controls.Add(cboTreeView_1);//将TreeCombo添加到GroupBox控件
            this.cboTreeView_1.Dock = DockStyle.Fill;
            this.cboTreeView_1.Name = "cboTreeView_1";
            this.cboTreeView_1.Text = "请点击本框浏览";
            this.cboTreeView_1.TreeImageList = this.imageList_0;
            // Unlike the constructor, this call forces an immediate layout so the replaced combo
            // is laid out at once.
            groupBox1.ResumeLayout();
        }

        /// <summary>
        /// 组件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CO_FolderComboxTreeView));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.imageList_0 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(1, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 1, 3, 3);
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox1.Size = new System.Drawing.Size(202, 41);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文档";
            // 
            // imageList_0
            // 
            this.imageList_0.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_0.ImageStream")));
            this.imageList_0.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_0.Images.SetKeyName(0, "77.gif");
            this.imageList_0.Images.SetKeyName(1, "90.gif");
            this.imageList_0.Images.SetKeyName(2, "91.gif");
            this.imageList_0.Images.SetKeyName(3, "899.gif");
            // 
            // CO_FolderComboxTreeView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.groupBox1);
            this.Name = "CO_FolderComboxTreeView";
            this.Padding = new System.Windows.Forms.Padding(1, 3, 2, 5);
            this.Size = new System.Drawing.Size(205, 49);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 文档夹控件的显示文档名
        /// </summary>
        public string GroupBoxText
        {
            get
            {
                return this.groupBox1.Text;
            }
            set
            {
                this.groupBox1.Text = value;
            }
        }

        #region 属性
        /// <summary>
        /// 组件中放置的控件
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// 组件中用来存放控件的容器
        /// </summary>
        private System.ComponentModel.IContainer icontainer_0;
        /// <summary>
        /// 组件中所包含的所有组件
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 文件夹的图标组件
        /// </summary>
        private System.Windows.Forms.ImageList imageList_0;
        /// <summary>
        /// 获取选中的树的文件夹
        /// </summary>
        public SeldeNor.Entity.FolderAndDocument.FolderProperty SelectedFolder
        {
            get
            {
                return this.cboTreeView_1.SelectedFolder;
            }
            set
            {
                this.cboTreeView_1.SelectedFolder = value;
            }
        }


        /// <summary>
        /// 获取选中的文件夹的标识
        /// </summary>
        public string SelectFolderID
        {
            // The ID is read through SelectedFolder, so it relies on the combo returning a folder
            // object.
            get { return this.SelectedFolder.ID; }

        }

        /// <summary>
        /// 获取选中的文件夹的名称
        /// </summary>
        public string SelectFolderName
        {
            // The name comes from the combo's Value, not from the SelectedFolder object.
            get { return this.cboTreeView_1.Value; }
        }

        /// <summary>
        /// 获取选中的文件夹的路径
        /// </summary>
        public string SelectFolderPath
        {
            // The path is read from the same folder object that SelectedFolder returns.
            get { return this.cboTreeView_1.SelectedFolder.FolderPath; }
        }


        #endregion
    }
}
