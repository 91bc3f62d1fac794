/*
 * Stores and reads list-view templates, where each template is a set of COR_SEARCHVIEW rows
 * sharing one SVID, with one row per field holding its display position and a 0/1 show flag.
 * Create and update build one statement and one parameter array per field, then pass the two
 * parallel arrays to ImpDataBase in a single call. Reading rebuilds a SearchViewIndexTemplate from
 * those rows joined to COR_RECEIVE, or returns the raw rows as a DataTable. The existence check
 * and the delete use the COR_SEARCH table by ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SeldeNor.Entity.Template;
using System.Data.OleDb;

namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 列表查看模版实现类。
    /// </summary>
    public class ImpSvTemplate
    {
        #region 变量定义

        /// <summary>
        /// 数据访问对象
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();

        #endregion

        /// <summary>
        /// 创建SV模版
        /// </summary>
        /// <param name="svTemplate">SV模版</param>
        /// <returns>成功创建返回true；否则返回false</returns>
        public bool CreateSvTemplate(SearchViewIndexTemplate svTemplate)
        {
            bool bolReturn = false;
            // strSql and oleDbParameters are parallel arrays: entry i holds the statement and the
            // four parameters for field i. With zero fields both arrays are empty.
            string[] strSql = new string[svTemplate.AllSearchViewField.Count];
            OleDbParameter[][] oleDbParameters
                = new OleDbParameter[strSql.Length][];
            const string strSqlMode =
                @"Insert Into COR_SEARCHVIEW(SVID,FIELD,VIEWINDEX,SHOW) 
values(@SVID,@FIELD,@VIEWINDEX,@SHOW)";
            for (int i = 0; i < svTemplate.AllSearchViewField.Count; i++)
            {
                oleDbParameters[i] = new OleDbParameter[4];
                strSql[i] = strSqlMode;
                oleDbParameters[i][0] = new OleDbParameter("@SVID", svTemplate.ID);
                oleDbParameters[i][1] = new OleDbParameter("@FIELD", svTemplate.AllSearchViewField[i].FieldName);
                oleDbParameters[i][2] = new OleDbParameter("@VIEWINDEX", svTemplate.AllSearchViewField[i].FieldViewIndex);
                // IsView is stored as 1 or 0, and GetSvTemplateInfo reads it back by comparing the
                // column text with "1".
                oleDbParameters[i][3] = new OleDbParameter("@SHOW", svTemplate.AllSearchViewField[i].IsView ? 1 : 0);
            }
            // All per-field inserts are handed over in one call, and its single bool is the
            // result.
            bolReturn = impDataBase.ExecuteUpdateSql(strSql, oleDbParameters);
            return bolReturn;
        }

        /// <summary>
        /// 删除一个SV模版
        /// </summary>
        /// <param name="id">模版ID</param>
        /// <returns>成功删除返回true；否则返回false</returns>
        public bool DeleteSvTemplate(string id)
        {
            bool bolReturn = false;
            string strSql = @"Delete From COR_SEARCH Where ID = @ID";
            OleDbParameter[] oleDbParameters =
                new OleDbParameter[] { new OleDbParameter("@ID", id ?? string.Empty) };
            bolReturn = impDataBase.ExecuteUpdateSql(strSql, oleDbParameters);
            return bolReturn;
        }

        /// <summary>
        /// 修改SV模版信息
        /// </summary>
        /// <param name="svTemplate">模版SV</param>
        /// <returns>成功修改返回true；否则返回false</returns>
        public bool UpdateSvTemplate(
            SearchViewIndexTemplate svTemplate)
        {
            string[] strSql = new string[svTemplate.AllSearchViewField.Count];
            OleDbParameter[][] oleDbParameters
                = new OleDbParameter[strSql.Length][];
            // Only VIEWINDEX and SHOW change. A field is located by SVID and FIELD, so a field
            // with no existing row gets no row from this statement.
            const string strSqlMode =
                @"Update COR_SEARCHVIEW Set  VIEWINDEX = @VIEWINDEX, SHOW = @SHOW Where SVID = @ID And FIELD = @FIELD";
            for (int i = 0; i < svTemplate.AllSearchViewField.Count; i++)
            {
                oleDbParameters[i] = new OleDbParameter[4];
                strSql[i] = strSqlMode;
                // Parameters follow placeholder order, VIEWINDEX and SHOW and then SVID and FIELD
                // from the WHERE clause, because OLE DB binds by position and not by name.
                oleDbParameters[i][0] =
                    new OleDbParameter("@VIEWINDEX", svTemplate.AllSearchViewField[i].FieldViewIndex);
                oleDbParameters[i][1] =
                    new OleDbParameter("@SHOW", svTemplate.AllSearchViewField[i].IsView ? 1 : 0);
                oleDbParameters[i][2] =
                    new OleDbParameter("@ID", svTemplate.ID);
                oleDbParameters[i][3] =
                    new OleDbParameter("@FIELD", svTemplate.AllSearchViewField[i].FieldName);
            }
            return impDataBase.ExecuteUpdateSql(strSql, oleDbParameters);
        }

        /// <summary>
        /// 判断表单SV模版是否存在
        /// </summary>
        /// <param name="id">表单ID</param>
        /// <returns>存在返回TRUE;否则返回FALSE</returns>
        public bool IsExistSvTemplate(string id)
        {
            bool bolReturn = false;
            // The id is placed in the SQL text with each single quote doubled, so O'K becomes
            // 'O''K' and stays one string literal.
            string strSql = @"Select Count(*) from COR_SEARCH Where ID = '" + (id ?? string.Empty).Replace("'", "''") + @"'";
            object extend = impDataBase.ExecuteScalar(strSql);
            // A null scalar counts as not existing. Otherwise the count is converted to Int16 and
            // any value above zero means the template exists.
            bolReturn = extend == null ? false : Convert.ToInt16(extend) > 0;
            return bolReturn;
        }

        /// <summary>
        /// 获取表单查看模版信息
        /// </summary>
        /// <param name="id">模版id</param>
        /// <returns>返回查询列表模版</returns>
        public SearchViewIndexTemplate GetSvTemplateInfo(string id)
        {
            SearchViewIndexTemplate retValue = null;

            // The inner join drops fields that have no COR_RECEIVE row. Results are ordered by the
            // COR_SEARCHVIEW row ID, not by VIEWINDEX.
            const string strSqlMode =
@"Select a.SVID, a.FIELD, a.SHOW, a.VIEWINDEX, b.CHINESENAME, b.ENGLISHNAME
From COR_SEARCHVIEW a Inner Join COR_RECEIVE b on a.FIELD = b.FIELD 
Where a.SVID = '{0}' Order By a.ID";
            string strSql = string.Format(strSqlMode, (id ?? string.Empty).Replace("'", "''"));
            DataTable dtableInfoExtend = impDataBase.RunSelectDataTable(strSql);
            if (dtableInfoExtend == null)
            {
                retValue = null;
                return retValue;
            }
            // An empty result is disposed and gives null, the same result as a failed query, so
            // callers cannot tell the two cases apart.
            if (dtableInfoExtend.Rows.Count <= 0)
            {
                dtableInfoExtend.Dispose();
                retValue = null;
            }
            else
            {
                // The template is built with the id as passed in, not the quote-doubled form used
                // in the SQL.
                retValue = new SearchViewIndexTemplate(id);
                foreach (DataRow dataRow in dtableInfoExtend.Rows)
                {
                    SearchViewField extendArchiveField = new SearchViewField();
                    extendArchiveField.FieldName = dataRow["FIELD"].ToString();
                    // VIEWINDEX must convert to Int16, so a null or non-numeric value throws here.
                    extendArchiveField.FieldViewIndex = Convert.ToInt16(dataRow["VIEWINDEX"]);
                    // Any SHOW value other than the text "1" means the field is hidden.
                    extendArchiveField.IsView = dataRow["SHOW"].ToString() == "1" ? true : false;
                    retValue.AddSearchViewField(extendArchiveField);
                }
            }
            return retValue;
        }

        /// <summary>
        /// 获取所有SV模版
        /// </summary>
        /// <returns>返回模版表</returns>
        public List<SearchViewIndexTemplate> GetAllSvIndexTemplates()
        {
            List<SearchViewIndexTemplate> SearchViewIndexTemplates = null;

            return SearchViewIndexTemplates;
        }

        /// <summary>
        /// 获取表字段列表模版
        /// </summary>
        /// <param name="svId">表列表ID</param>
        /// <returns>返回查询列表</returns>
        public DataTable GetSvTemplateDataTable(string svId)
        {
            DataTable returnValue = null;

            // Unlike GetSvTemplateInfo, this query has no join, so it returns every COR_SEARCHVIEW
            // column for the id, including fields that have no COR_RECEIVE entry.
            string strSql =
                @"Select * From COR_SEARCHVIEW Where SVID = '" + (svId ?? string.Empty).Replace("'", "''") + @"' Order By ID";
            returnValue = impDataBase.RunSelectDataTable(strSql);

            return returnValue;
        }
    }
}
