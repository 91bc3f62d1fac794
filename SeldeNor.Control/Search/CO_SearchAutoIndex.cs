using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SeldeNor.Control.Index;
using SeldeNor.Entity.Template;
using SeldeNor.OperateProxy.Search;
using SeldeNor.OperateProxy.Template;
using SeldeNor.Utility;
using Telerik.WinControls.UI.Data;

namespace SeldeNor.Control.Search
{
    /// <summary>
    /// 索引查询：选择索引模板，按各字段录入的值组成查询条件。
    /// 对象的索引值存放在索引模板视图的 Field0、Field1…列（序号即字段在模板中的序号），ID 列为模板ID。
    /// </summary>
    public class CO_SearchAutoIndex : UserControl
    {
        private CO_IndexTemplateList ucIndexTemplateList1;

        private CO_IndexFields ucIndexFields1;

        private string searchTableName = "";

        public CO_SearchAutoIndex()
        {
            this.ucIndexTemplateList1 = new CO_IndexTemplateList();
            this.ucIndexFields1 = new CO_IndexFields();
            this.SuspendLayout();
            this.ucIndexTemplateList1.Dock = DockStyle.Top;
            this.ucIndexTemplateList1.Name = "ucIndexTemplateList1";
            this.ucIndexTemplateList1.GroupBoxText = "索引模板";
            this.ucIndexTemplateList1.Size = new Size(213, 60);
            this.ucIndexTemplateList1.TabIndex = 0;
            this.ucIndexTemplateList1.SelectedIndexChanged += new PositionChangedEventHandler(this.ucIndexTemplateList1_SelectedIndexChanged);
            this.ucIndexFields1.Dock = DockStyle.Fill;
            this.ucIndexFields1.IsSearch = true;
            this.ucIndexFields1.Name = "ucIndexFields1";
            this.ucIndexFields1.TabIndex = 1;
            this.Controls.Add(this.ucIndexFields1);
            // The Fill control is added before the Top one because docking is laid out from the
            // last added control back, so the list takes the top strip and the fields fill the
            // rest.
            this.Controls.Add(this.ucIndexTemplateList1);
            this.Name = "CO_SearchAutoIndex";
            this.Size = new Size(221, 332);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 检索的视图（文档或文件夹的索引模板视图），条件中的列名以它限定
        /// </summary>
        public string SearchTableName
        {
            get { return this.searchTableName; }
            // Null is stored as "" so the prefix test in IndexTemplateSearchSql needs only one
            // comparison.
            set { this.searchTableName = value ?? ""; }
        }

        /// <summary>
        /// 所选的索引模板
        /// </summary>
        public IndexTemplate SelectedIndexTemplate
        {
            get { return this.ucIndexTemplateList1.SelectedIndexTemplate; }
        }

        /// <summary>
        /// 查询条件（不含 where）；没有选择索引模板时为 null
        /// </summary>
        public string IndexTemplateSearchSql
        {
            get
            {
                IndexTemplate template = this.ucIndexFields1.IndexTemplate;
                if (template == null)
                {
                    return null;
                }
                string prefix = this.searchTableName == "" ? "" : this.searchTableName + ".";
                StringBuilder sql = new StringBuilder(200);
                // The ID condition always comes first, so a chosen template with no values still
                // yields a valid condition and every later clause can start with " AND ".
                sql.Append(prefix + "ID = '" + template.ID.Replace("'", "''") + "'");
                for (int i = 0; i < template.FieldsCount; i++)
                {
                    string value = template[i].Value == null ? "" : template[i].Value.ToString().Trim();
                    // Empty or blank values add no condition.
                    if (value == "")
                    {
                        continue;
                    }
                    // The column comes from the field's position in the template: the third field
                    // maps to Field2.
                    string column = prefix + "Field" + i.ToString();
                    switch (template[i].FieldCtrolType)
                    {
                        case enmFieldType.eIntTextBox:
                        case enmFieldType.eDate:
                            sql.Append(" AND " + column + " = '" + value.Replace("'", "''") + "'");
                            break;
                        case enmFieldType.eCheckList:
                            // Each ';'-separated item must appear, so "a;b" adds two LIKE clauses.
                            foreach (string item in value.Split(';'))
                            {
                                sql.Append(" AND " + column + " LIKE '%" + item.Replace("'", "''") + "%'");
                            }
                            break;
                        default:
                            sql.Append(" AND " + column + " LIKE '%" + SearchProxy.ReplaceSearchWildcard(value).Replace("'", "''") + "%'");
                            break;
                    }
                }
                return sql.ToString();
            }
        }

        /// <summary>
        /// 读出索引模板列表
        /// </summary>
        public void InitUserControl()
        {
            // The selection is kept before the refill and put back afterwards, otherwise reloading
            // the list would lose it.
            IndexTemplate selected = this.ucIndexTemplateList1.SelectedIndexTemplate;
            this.ucIndexTemplateList1.FillIndexTemplateList();
            this.ucIndexTemplateList1.SelectedIndexTemplate = selected;
        }

        /// <summary>
        /// 清空录入的值
        /// </summary>
        public void ClearFieldsValue()
        {
            this.ucIndexFields1.ClearFieldsValue();
        }

        private void ucIndexTemplateList1_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            try
            {
                IndexTemplate template = this.ucIndexTemplateList1.SelectedIndexTemplate;
                if (template != null)
                {
                    // Fields are read only when the template has none loaded yet.
                    if (template.AllFields == null || template.FieldsCount == 0)
                    {
                        IndexTemplateProxy.FullIndexTemplateFields(ref template);
                    }
                    template = template.Clone();
                }
                // A null template clears the fields, and IndexTemplateSearchSql then returns null.
                this.ucIndexFields1.IndexTemplate = template;
            }
            catch (Exception exception)
            {
                // The error is not rethrown, so the field control keeps its previous template.
                Log.AddErrorLog("索引查询", "CO_SearchAutoIndex", "选择索引模板", exception.Message);
                MessageBox.Show("读取索引模板的字段出错：" + exception.Message, "索引查询", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
