/*
 * Builds a folder search panel whose constructor finishes the designer layout by placing a
 * date-range picker in table row 5, then clears the name, remark and type inputs. CheckInputError
 * and GerenalIndexSearchSql read the same controls, but the check insists on a name and a type
 * while the SQL builder treats every field as optional. The name, type, remark and date controls
 * all send KeyUp to one handler that turns Enter into Tab.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SeldeNor.OperateProxy.Search;

namespace SeldeNor.Control.Folder
{
    public partial class CO_SearchFolderInfo : UserControl
    {
        /// <summary>
        /// 默认初始化
        /// </summary>
        public CO_SearchFolderInfo()
        {
            this.InitializeComponent();

            //录入日期查询控件
            this.ucSearchDateTimePicker1 = new SeldeNor.Control.Search.CO_SearchDateTimePicker();
            // Layout is suspended so the picker's dock, size and cell placement are applied
            // together rather than relaid out after each property.
            this.tableLayoutPanel1.SuspendLayout();
            this.ucSearchDateTimePicker1.Dock = DockStyle.Fill;
            this.ucSearchDateTimePicker1.EndDateTime = DateTime.Now;
            this.ucSearchDateTimePicker1.Location = new System.Drawing.Point(3, 243);
            this.ucSearchDateTimePicker1.Name = "ucSearchDateTimePicker1";
            this.ucSearchDateTimePicker1.Size = new System.Drawing.Size(242, 77);
            this.ucSearchDateTimePicker1.StartDateTime = DateTime.Now;
            this.ucSearchDateTimePicker1.TabIndex = 3;
            this.ucSearchDateTimePicker1.KeyUp += new KeyEventHandler(this.cboFolderType_KeyUp);
            this.tableLayoutPanel1.Controls.Add(this.ucSearchDateTimePicker1, 0, 5);
            // The designer gives row 5 a height of 30; raising it to 83 fits the picker's 77-pixel
            // height.
            this.tableLayoutPanel1.RowStyles[5].Height = 83F;
            this.tableLayoutPanel1.ResumeLayout(false);

            // Empty text and SelectedIndex -1 are the states that both the check and the SQL
            // builder read as not given.
            txtFolderName.Text = "";
            txtFolderDesc.Text = "";
            cboFolderType.SelectedIndex = -1;

            ucSearchDateTimePicker1.InitControl();
        }
    
        #region 验证输入的合法性
        /// <summary>
        /// 验证输入的合法性
        /// </summary>
        /// <returns>无错误返回true, 有错误返回false</returns>
        public bool CheckInputError()
        { 
            bool result = false;

            // Trim makes a whitespace-only name count as empty.
            bool isNameEmpty = txtFolderName.Text.Trim() == "";
            bool isTypeEmpty = cboFolderType.SelectedIndex == -1;

            // The combined case is tested first so one message covers both; every failure shows a
            // box, focuses the first missing field and returns false.
            if (isNameEmpty && isTypeEmpty)
            {
                MessageBox.Show(("请输入文件夹名称并选择文件夹类型！！"), ("温馨提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtFolderName.Focus();
                return result;
            }

            if (isNameEmpty)
            {
                MessageBox.Show(("请输入文件夹名称！！"), ("温馨提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtFolderName.Focus();
                return result;
            }

            if (isTypeEmpty)
            {
                MessageBox.Show(("请选择文件夹类型！！"), ("温馨提示"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cboFolderType.Focus();
                return result;
            }

            return true;
        } 
        #endregion

        #region 验证文件夹名称合法性
        /// <summary>
        /// Characters flagged by FunctionTool.IsLawlessChar are rejected except '*', which search
        /// accepts; setting Handled keeps the key out of the text box.
        /// </summary>
        private void txtFolderName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //查询时允许输入通配符*
            if (e.KeyChar != '*' && SeldeNor.Utility.FunctionTool.IsLawlessChar(e.KeyChar))
            {
                e.Handled = true;

                MessageBox.Show("文件夹名称不允许输入如下特殊字符:\n \\ / : ? \" < > | *", "验证文件夹名称");
            } 
        }
        #endregion

        #region 回车改为TAB

        /// <summary>
        /// Enter becomes Tab, so pressing Enter moves focus to the next control in tab order.
        /// </summary>
        private void cboFolderType_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        } 
        #endregion

        #region 常规索引查询代码
        /// <summary>
        /// 常规索引查询代码
        /// </summary>
        public string GerenalIndexSearchSql
        {
            get
            {
                string result = "";
                // Any exception yields an empty string plus a log entry, so callers get "" instead
                // of an exception.
                try
                {
                    //查询单元Sql代码
                    String searchmoudleSql = " (CO_Folder_Info as x1 left join CO_Folder_Type as x2 on x1.Folder_Type_ID = x2.Folder_Type_ID" +
                                         Environment.NewLine + " left join URM_User_Info as x3 on x1.Create_User = x3.User_ID" +
                                         Environment.NewLine + " left join URM_Organise_Info as x4 on x1.Create_Org = x4.Organise_ID)" +
                                         Environment.NewLine + " left join (select X5.Folder_ID as ViewFolder_ID,count(*) as InfoCount from CO_Folder_Info as X5,CM_Info_Sub as X6 where X5.Folder_ID = X6.Folder_ID GROUP BY X5.Folder_ID) as x7 on x7.ViewFolder_ID = x1.Folder_ID";

                    StringBuilder strf = new StringBuilder(100);
                    strf.Append("x1.Folder_ID,x1.Folder_Path,x1.Folder_Order,x1.Folder_Type_ID,x1.Folder_Name,x1.Folder_Desc,");
                    // The fixed column list ends with a comma so the columns from
                    // SearchSettings.FolderGerenalIndexSearchView follow directly.
                    strf.Append(SearchSettings.FolderGerenalIndexSearchView);
                    String searchfield = strf.ToString();

                    StringBuilder strw = new StringBuilder(200);
                    //文件夹名称
                    string txtName = txtFolderName.Text.Trim();
                    if (txtName != "")
                    {
                        // The text goes through SearchProxy.ReplaceSearchWildcard, then single
                        // quotes are doubled for the SQL literal and % is added on both sides so
                        // the value may match anywhere in the name.
                        strw.Append(" and x1.Folder_Name like '%" + SearchProxy.ReplaceSearchWildcard(txtName).Replace("'", "''") + "%'");
                    }
                    //备注内容
                    string txtInfo = txtFolderDesc.Text.Trim();
                    if (txtInfo != "")
                    {
                        strw.Append(" and x1.Folder_Desc like '%" + SearchProxy.ReplaceSearchWildcard(txtInfo).Replace("'", "''") + "%'");
                    }

                    //文件夹类型
                    if (cboFolderType.SelectedIndex > -1)
                    {
                        // The type filter compares the item's displayed text with the type table's
                        // name, not the list index.
                        strw.Append(" and x2.Folder_Type_Name = '" + cboFolderType.Text.Replace("'", "''") + "'");
                    } 

                    //录入日期
                    String searchTime = ucSearchDateTimePicker1.GetDateTimeSearchSql("x1.Create_Date", true); //查询时间条件

                    // The picker returns "" when it adds no date condition, and then nothing is
                    // appended.
                    if (searchTime != "")
                    {
                        strw.Append(searchTime);
                    }

                    //开始
                    result = "select " + searchfield + " from " + searchmoudleSql;
                    if (strw.ToString() != "")
                    {
                        // "1=1" lets each collected condition begin with " and"; with no
                        // conditions there is no where clause and every folder row is returned.
                        result = result + " where 1=1" + strw.ToString();
                    }
                }
                catch (Exception ex)
                {
                    result = "";

                    SeldeNor.Utility.Log.AddErrorLog("常规索引查询", "FrmFolderGerenalIndexSearch", "GerenalIndexSearchSql", ex.Message);
                }
                return result;
            }
        } 
        #endregion
    }
}
