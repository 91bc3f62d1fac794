/*
 * Stores, reads, counts and deletes HTML document records in tblHTMLDocument through the shared
 * ImpDataBase helper, using OleDb positional parameters or quote-escaped literals in the SQL.
 * Reads alias the columns (ObjectID, Look_Name, Look_Pws, Read_Count) and pass each DataRow to the
 * HTMLDocumentProperty constructor. Deletions also clear the matching rows in tblDocumentIndexer,
 * so the document and its index entries go together.
 */
using System;
using SeldeNor.Entity.FolderAndDocument;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.Collections.Generic;

namespace SeldeNor.OperateImp
{
    public class ImpHTMLDocOperate
    {        
        /// <summary>
        /// One helper instance per operator object; every method here sends its SQL through it.
        /// </summary>
        ImpDataBase impDataBase = new ImpDataBase();

        public bool AddHTMLDocumentInfo(HTMLDocumentProperty htmldocumentProperty)
        { 
            // OleDb binds parameters by position, not by name, so the array order must match the
            // column order of tblHTMLDocument because the INSERT gives no column list.
            DbParameter[] opras = new OleDbParameter[8];
            opras[0] = new OleDbParameter("@ID", htmldocumentProperty.ID);
            opras[1] = new OleDbParameter("@WWW", htmldocumentProperty.WWW);
            opras[2] = new OleDbParameter("@Name", htmldocumentProperty.Name);           
            opras[3] = new OleDbParameter("@LogonName", htmldocumentProperty.LogonName);
            opras[4] = new OleDbParameter("@LogonPws", htmldocumentProperty.LogonPws);
            opras[5] = new OleDbParameter("@Description", htmldocumentProperty.Description);            
            opras[6] = new OleDbParameter("@ReadCount", htmldocumentProperty.ReadCount);
            // The date is sent as text, so 5 March at 2:05 pm becomes "yyyy-MM-dd 14:05:00" with
            // its own year, month and day, in 24-hour form.
            opras[7] = new OleDbParameter("@CreateDate", htmldocumentProperty.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));

            string strsql = "INSERT INTO tblHTMLDocument VALUES (?,?,?,?,?,?,?,?)";
            return impDataBase.ExecuteUpdateSql(strsql, opras);
        }

        public bool DeleteHTMLDocument(string strid)
        {
            // Null becomes an empty id, and each single quote is doubled so the value stays inside
            // the SQL literal, so O'Hara becomes O''Hara.
            string safeid = (strid ?? string.Empty).Replace("'", "''");
            // The document row and its indexer rows are removed by two statements passed together.
            string[] strsqls = 
            {               
                "DELETE FROM tblHTMLDocument WHERE ID='" + safeid + "'",
                "DELETE FROM tblDocumentIndexer WHERE DocumentID='" + safeid + "'",
            };

            return impDataBase.ExecuteUpdateSql(strsqls);
        }

        public bool DeleteAllDocument()
        {
            // No WHERE clause, so both tables are emptied completely.
            string[] strsqls =
            {               
                "DELETE FROM tblHTMLDocument",
                "DELETE FROM tblDocumentIndexer",
            };

            return impDataBase.ExecuteUpdateSql(strsqls);
        }

        public bool UpdateHTMLDocumentInfo(HTMLDocumentProperty htmldocumentProperty)
        { 
            DbParameter[] opras = new OleDbParameter[8];
            opras[0] = new OleDbParameter("@WWW", htmldocumentProperty.WWW);
            opras[1] = new OleDbParameter("@Name", htmldocumentProperty.Name);            
            opras[2] = new OleDbParameter("@LogonName", htmldocumentProperty.LogonName);
            opras[3] = new OleDbParameter("@LogonPws", htmldocumentProperty.LogonPws);
            opras[4] = new OleDbParameter("@Description", htmldocumentProperty.Description);
            opras[5] = new OleDbParameter("@ReadCount", htmldocumentProperty.ReadCount);
            opras[6] = new OleDbParameter("@CreateDate", htmldocumentProperty.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            // ID comes last because the WHERE placeholder is the last ? in the statement.
            opras[7] = new OleDbParameter("@ID", htmldocumentProperty.ID);

            string strsql = "UPDATE tblHTMLDocument SET WWW=?, Name=?, LogonName=?,LogonPws=?,Description=?,ReadCount=?,CreateDate=? WHERE ID=?";
            return impDataBase.ExecuteUpdateSql(strsql, opras);
        }

        public HTMLDocumentProperty GetHTMLDocumentInfo(string strID)
        {
            // The aliases give the column names the HTMLDocumentProperty(DataRow) constructor is
            // handed; only the first matching row is used.
            string strsql = "SELECT ID AS ObjectID,Name,CreateDate,WWW,LogonName AS Look_Name,LogonPws AS Look_Pws,ReadCount AS Read_Count,Description FROM tblHTMLDocument WHERE ID='" + (strID ?? string.Empty).Replace("'", "''") + "'";
            DataTable datatable = impDataBase.RunSelectDataTable(strsql);
            if ((datatable == null) || (datatable.Rows.Count < 1))
            {
                return null;
            }
            else
            {
                return (new HTMLDocumentProperty(datatable.Rows[0])); ;
            }
        }

        public bool IsExistHTMLDocument(string strWWW)
        {
            bool isexisthtmldocument = false;           
            // Counting a string literal counts every row whose WWW matches, since the literal is
            // never null.
            string strsql = "SELECT COUNT('WWW') FROM tblHTMLDocument WHERE WWW = ? ";           
            OleDbParameter[] dbparameters = new OleDbParameter[] {new OleDbParameter("@ID", strWWW)};
            object readerresult = impDataBase.ExecuteScalar(strsql, dbparameters);

            // A null scalar is treated as "not found".
            if (readerresult != null)
            {
                int nummary = (int)readerresult;
                isexisthtmldocument = nummary > 0;
            }
            
            return isexisthtmldocument;
        }

        /// <summary>
        /// 读取HTML文档的信息 
        /// </summary>        
        public List<HTMLDocumentProperty> GetAllHTMLDocumentInfo()
        {
            string strsql = "SELECT ID AS ObjectID,Name,CreateDate,WWW,LogonName AS Look_Name,LogonPws AS Look_Pws,ReadCount AS Read_Count,Description FROM tblHTMLDocument";
            DataTable datatable = impDataBase.RunSelectDataTable(strsql);
            // Stays null, not an empty list, when the query fails or returns no rows, so callers
            // must check for null.
            List<HTMLDocumentProperty> documentlist = null;
            if (datatable != null)
            {
                if (datatable.Rows.Count >= 1)
                {
                    documentlist = new List<HTMLDocumentProperty>(datatable.Rows.Count);
                    foreach (DataRow datarow in datatable.Rows)
                    {
                        documentlist.Add(new HTMLDocumentProperty(datarow));
                    }
                }
            }
            return documentlist;
        }

        public long GetHTMLDocumentCount()
        {
            string strsql = "SELECT COUNT(*) FROM tblHTMLDocument";

            object summaryobject = impDataBase.ExecuteScalar(strsql);
            long summary = 0;
            bool isnotnullresult = (summaryobject != null);
            if (isnotnullresult)
            {
                // Convert.ToInt64 accepts whichever numeric type the provider returns for
                // COUNT(*).
                summary = Convert.ToInt64(summaryobject);
            }

            return summary;
        }

        public void AddReadNums(string strid)
        {
            // The increment runs inside the UPDATE, so a ReadCount of 4 becomes 5 without first
            // reading the row.
            string opra = "UPDATE tblHTMLDocument SET ReadCount=READCOUNT+1 WHERE ID=?";
            DbParameter[] dbparameters = new OleDbParameter[1] { new OleDbParameter("@ID", strid) };
            impDataBase.ExecuteUpdateSql(opra, dbparameters);
            
        }

    }
}
