/*
 * A settings page that chooses which index template documents use by default, which one folders
 * (case files) use, and how many fields the title bar shows, then writes all three to
 * IndexTemplateSettings. The constructor builds the layout by hand. InitUserControl fills both
 * template lists and then selects the saved IDs, so lists are filled before a selection is set.
 * btnSave_Click reads the two selections and the field count back, assigns them together and calls
 * IndexTemplateSettings.Save once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Control.Index;
using SeldeNor.Entity;
using SeldeNor.Utility;
using Telerik.WinControls.UI;

namespace SeldeNor.Control
{
    /// <summary>
    /// 索引模板设置页：文档与文件夹（案卷）默认使用的索引模板、标题栏字段个数（IndexTemplateSettings）
    /// </summary>
    public class CO_IndexTemplateSetting : UserControl, InterfacLoadData
    {
        /// <summary>
        /// Lists the index templates and holds the one chosen as the default for new documents.
        /// </summary>
        private CO_IndexTemplateList ucDocTemplate;

        /// <summary>
        /// Same control type as ucDocTemplate, used for the folder (case file) default.
        /// </summary>
        private CO_IndexTemplateList ucFolderTemplate;

        /// <summary>
        /// Limited to 1–16 in the constructor; InitUserControl clamps the saved value into that
        /// range.
        /// </summary>
        private NumericUpDown numFieldsCount;

        private RadButton btnSave;

        public CO_IndexTemplateSetting()
        {
            this.ucDocTemplate = new CO_IndexTemplateList();
            this.ucFolderTemplate = new CO_IndexTemplateList();
            this.numFieldsCount = new NumericUpDown();
            this.btnSave = new RadButton();
            Label lblFieldsCount = new Label();
            // Layout is suspended while the children are placed and resumed at the end, so the
            // page lays out once.
            this.SuspendLayout();
            this.ucDocTemplate.GroupBoxText = "文档默认索引模板";
            this.ucDocTemplate.Location = new Point(12, 12);
            this.ucDocTemplate.Name = "ucDocTemplate";
            this.ucDocTemplate.Size = new Size(320, 60);
            this.ucDocTemplate.TabIndex = 0;
            this.ucFolderTemplate.GroupBoxText = "文件夹（案卷）默认索引模板";
            this.ucFolderTemplate.Location = new Point(12, 82);
            this.ucFolderTemplate.Name = "ucFolderTemplate";
            this.ucFolderTemplate.Size = new Size(320, 60);
            this.ucFolderTemplate.TabIndex = 1;
            lblFieldsCount.AutoSize = true;
            lblFieldsCount.Location = new Point(16, 158);
            lblFieldsCount.Text = "标题栏字段个数：";
            this.numFieldsCount.Location = new Point(150, 154);
            // These bounds are also the clamp range used in InitUserControl.
            this.numFieldsCount.Minimum = 1;
            this.numFieldsCount.Maximum = 16;
            this.numFieldsCount.Name = "numFieldsCount";
            this.numFieldsCount.Size = new Size(80, 21);
            this.numFieldsCount.TabIndex = 2;
            this.btnSave.Image = Properties.Resources.TJ_save;
            this.btnSave.Location = new Point(150, 194);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.ThemeName = "TelerikMetroTouch";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.ucDocTemplate);
            this.Controls.Add(this.ucFolderTemplate);
            this.Controls.Add(lblFieldsCount);
            this.Controls.Add(this.numFieldsCount);
            this.Controls.Add(this.btnSave);
            this.BackColor = Color.White;
            this.Name = "CO_IndexTemplateSetting";
            this.Size = new Size(873, 527);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 读出索引模板与当前设置
        /// </summary>
        public void InitUserControl()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Both lists are filled before the selections below are assigned, so each saved ID
                // has a list to be chosen from.
                this.ucDocTemplate.FillIndexTemplateList();
                this.ucFolderTemplate.FillIndexTemplateList();
                this.ucDocTemplate.SelectedIndexTemplate = new Entity.Template.IndexTemplate(IndexTemplateSettings.DefaultDocIndexTemplate);
                this.ucFolderTemplate.SelectedIndexTemplate = new Entity.Template.IndexTemplate(IndexTemplateSettings.DefaultFolderIndexTemplate);
                // NumericUpDown throws if Value falls outside Minimum..Maximum, so the saved count
                // is clamped first: a saved 20 becomes 16 and a saved 0 becomes 1.
                this.numFieldsCount.Value = Math.Max(this.numFieldsCount.Minimum, Math.Min(this.numFieldsCount.Maximum, IndexTemplateSettings.IndexFieldsCount));
            }
            catch (Exception exception)
            {
                // Any failure is logged and shown, and the page stays open with whatever had
                // loaded before the error.
                Log.AddErrorLog("索引模板设置", "CO_IndexTemplateSetting.InitUserControl", "读取设置", exception.Message);
                MessageBox.Show("读取索引模板设置出错：" + exception.Message, "索引模板设置", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs whether or not loading failed, so the wait cursor never stays on.
                this.Cursor = Cursors.Default;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Entity.Template.IndexTemplate docTemplate = this.ucDocTemplate.SelectedIndexTemplate;
            Entity.Template.IndexTemplate folderTemplate = this.ucFolderTemplate.SelectedIndexTemplate;
            // An empty selection is stored as an empty string instead of an ID.
            IndexTemplateSettings.DefaultDocIndexTemplate = docTemplate == null ? "" : docTemplate.ID;
            IndexTemplateSettings.DefaultFolderIndexTemplate = folderTemplate == null ? "" : folderTemplate.ID;
            IndexTemplateSettings.IndexFieldsCount = (int)this.numFieldsCount.Value;
            // Save runs only after all three settings are assigned, so they are written together.
            IndexTemplateSettings.Save();
            MessageBox.Show("索引模板设置已保存。", "索引模板设置", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
