using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control.PropertyForm
{
    /// <summary>
    /// 文档袋属性：新建文档袋（用户自定义）或修改文档袋的名称与说明
    /// </summary>
    public class FRM_DocBagProperty : RadForm
    {
        private RadTextBox txtName;
        private RadTextBox txtDescription;
        private RadButton btnOK;
        private RadButton btnExit;
        private DocumentBag documentBag;
        private eShowElementCommonProperty showProperty;
        private bool isUpdated;

        /// <summary>
        /// documentBag must not be null in any mode. Edit mode reads its Name, and saving writes
        /// into the same object, which UpdatedDocBag then returns.
        /// </summary>
        public FRM_DocBagProperty(DocumentBag documentBag, eShowElementCommonProperty showProperty)
        {
            this.InitializeComponent();
            this.documentBag = documentBag;
            this.showProperty = showProperty;
            // In new mode both text boxes start empty.
            if (showProperty == eShowElementCommonProperty.eNew)
            {
                this.Text = "新建文档袋";
            }
            else
            {
                this.Text = documentBag.Name + " 属性";
                this.txtName.Text = documentBag.Name;
                this.txtDescription.Text = documentBag.Description;
            }
        }

        private void InitializeComponent()
        {
            RadLabel lblName = new RadLabel();
            RadLabel lblDescription = new RadLabel();
            this.txtName = new RadTextBox();
            this.txtDescription = new RadTextBox();
            this.btnOK = new RadButton();
            this.btnExit = new RadButton();
            this.SuspendLayout();
            lblName.Location = new Point(12, 18);
            lblName.Text = "名称：";
            this.txtName.Location = new Point(70, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(260, 24);
            this.txtName.TabIndex = 0;
            lblDescription.Location = new Point(12, 52);
            lblDescription.Text = "说明：";
            this.txtDescription.AutoSize = false;
            this.txtDescription.Location = new Point(70, 50);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(260, 90);
            this.txtDescription.TabIndex = 1;
            this.btnOK.Image = Properties.Resources.TJ_save;
            this.btnOK.Location = new Point(148, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 32);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "保存(&S)";
            this.btnOK.ThemeName = "TelerikMetroTouch";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = Properties.Resources.TJ_delete;
            this.btnExit.Location = new Point(245, 152);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(85, 32);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "关闭(&C)";
            this.btnExit.ThemeName = "TelerikMetroTouch";
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(344, 196);
            this.Controls.Add(lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_DocBagProperty";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ThemeName = "TelerikMetroTouch";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 是否已保存
        /// </summary>
        public bool IsUpdated
        {
            get { return this.isUpdated; }
        }

        /// <summary>
        /// 保存后的文档袋
        /// </summary>
        public DocumentBag UpdatedDocBag
        {
            get { return this.documentBag; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The name is trimmed, so a name of only spaces is rejected. The description is saved
            // exactly as typed.
            string name = this.txtName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入文档袋名称！", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtName.Focus();
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // These values are written into the caller's object before the save call, so they
                // are there even when the save fails.
                this.documentBag.Name = name;
                this.documentBag.Description = this.txtDescription.Text;
                ReturnMessage returnMessage;
                if (this.showProperty == eShowElementCommonProperty.eNew)
                {
                    // A bag created here is always of the user-defined type.
                    this.documentBag.DocBagType = enmDocumentBagType.eUserDefine;
                    returnMessage = DocumentBagProxy.CreateDocumentBag(this.documentBag);
                }
                else
                {
                    returnMessage = DocumentBagProxy.UpdateDocumentBag(this.documentBag);
                }
                if (!returnMessage.ReturnResult)
                {
                    MessageBox.Show(returnMessage.Message, "操作失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // On failure the dialog stays open so the user can retry, and IsUpdated stays
                    // false.
                    return;
                }
                this.isUpdated = true;
                // Close sets no DialogResult of OK, so callers learn the outcome from IsUpdated.
                this.Close();
            }
            catch (Exception exception)
            {
                Log.AddErrorLog("文档袋", "FRM_DocBagProperty.btnOK_Click", "保存文档袋", exception.Message);
                MessageBox.Show("保存文档袋出错：" + exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
