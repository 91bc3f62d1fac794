/*
 * Holds a database connection string and a query text for a field, and turns them to and from an
 * XML fragment whose element names the XmlNode constructor and ToXML share. Both values start as
 * empty strings and are never validated. Clone copies them into a new instance.
 */
using System;
using System.Text;
using System.Xml;
using System.Security;

namespace SeldeNor.Entity.Template
{
  /// <summary>
  /// 數據庫文本框欄位控制項。
  /// </summary>
  public class clsDBTextFieldCtrol : clsFieldCtrol
  {
    #region 成員資料
        /// <summary>
        /// 數據庫連接字符串。
        /// </summary>
        private string connectionString;
        /// <summary>
        /// 查詢語句。
        /// </summary>
        private string selectSql;
    #endregion

    #region 建構物件
    /// <summary>
    /// 建構物件。
    /// </summary>
    public clsDBTextFieldCtrol()
    {
      this.connectionString = "";
      this.selectSql = "";

      this.connectionString = "";
      this.selectSql = "";
    }

    /// <summary>
    /// 建構物件。
    /// </summary>
    /// <param name="node">爲控制項的XML描述片段。</param>
    public clsDBTextFieldCtrol(XmlNode node)
    {
      this.connectionString = "";
      this.selectSql = "";

      // Element names are upper-cased before matching; other children are ignored, and a missing
      // element leaves its value as an empty string.
      foreach (XmlNode xmlNode in node.ChildNodes)
      {
                string text = xmlNode.InnerText;
                string name = xmlNode.Name.ToUpper();

        switch (name)
                {
                    case "DBCONNECTIONSTRING":
                        this.connectionString = text;
                        break;

                    case "SELECTSQL":
                        this.selectSql = text;
                        break;
                }
      }
    }
    #endregion

    #region 功能函數
    public override clsFieldCtrol Clone()
    {
      clsDBTextFieldCtrol clsFieldCtrol = null;
      clsDBTextFieldCtrol control = new clsDBTextFieldCtrol();
      // Strings are immutable, so copying the references gives an independent clone.
      control.connectionString = this.connectionString;
      control.selectSql = this.selectSql;
        clsFieldCtrol = control;
      return clsFieldCtrol;
    }
    #endregion

    #region 物件實作
    public override string ToXML()
    {
            StringBuilder strBuilderX = new StringBuilder(20);
            strBuilderX.Append("<Control Type='DBTextFieldCtrol'>");

            strBuilderX.Append("<DBConnectionString>");
            // Escaping keeps characters such as & or < in a connection string or query from
            // breaking the XML; a null value set through the property is written as an empty
            // element.
            strBuilderX.Append(SecurityElement.Escape(connectionString));
            strBuilderX.Append("</DBConnectionString>");

            strBuilderX.Append("<SelectSQL>");
            strBuilderX.Append(SecurityElement.Escape(selectSql));
            strBuilderX.Append("</SelectSQL>");

            strBuilderX.Append("</Control>");
            return strBuilderX.ToString();
    }
    #endregion

    #region 物件屬性
    /// <summary>
    /// 獲取或設置數據庫連接字符串。
    /// </summary>
    public string DBConnectionString
    {
      get
      {
        return connectionString;
      }
      set
      {
        // Any value is stored as given, including null; nothing here opens a connection or runs
        // the query.
        this.connectionString = value;
      }
    }
    /// <summary>
    /// 獲取或設置查詢語句。
    /// </summary>
    public string SelectSql
    {
      get
      {
        return selectSql;
      }
      set
      {
        this.selectSql = value;
      }
    }
    #endregion
  }
}
