/*
 * Reads and writes index templates kept in two tables that share an ID: 索引模板 holds each template's
 * name and report format, and 索引字段集合 holds its field IDs. The first field ID is stored in the
 * 索引字段集合名称 column and the others in 字段1 onward, with reads covering up to 字段16. Inserts and
 * updates send parameterized statement batches through the shared ImpDataBase instance. Deletes,
 * lookups and counts instead splice IDs into the SQL text after EscapeSqlValue doubles their
 * quotes. GetIndexFields reads a template's field-ID row and then loads each field's details from
 * 字段信息表.
 */
using System;
using System.Data;
using System.Data.OleDb;

using SeldeNor.Entity.Template;

namespace SeldeNor.OperateImp
{
    public class ImpTemplate
    {
        /// <summary>
        /// Every method sends its SQL through this one ImpDataBase created with the instance, and
        /// callers treat a null result from its select and scalar calls as a failed query or no
        /// data.
        /// </summary>
        ImpDataBase impDataBase = new ImpDataBase();

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal in spliced SQL, so
        /// a'b becomes a''b; null stays null, which C# concatenation then turns into an empty
        /// literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 指标模板数据表的操作

        #region 插入

        /// <summary>
        /// 新增“指标模板”
        /// </summary>
        public bool CreateIndexTemplate(IndexTemplate indexTemplate)
        {
            // Each strSql entry pairs with the parameter array at the same index: the template
            // row, an update of the field set row keyed by the template ID, and the field set
            // insert.
            string[] strSql = new string[3];
            OleDbParameter[][] oleDbParameters = new OleDbParameter[3][];
            oleDbParameters[0] = new OleDbParameter[3];

            strSql[0] = "INSERT INTO 索引模板" + "(ID,索引名称,报表格式名)VALUES(@索引模板ID,@索引模板名称,@报表格式名)";
            oleDbParameters[0][0] = new OleDbParameter("@索引模板ID", indexTemplate.ID);
            oleDbParameters[0][1] = new OleDbParameter("@索引模板名称", indexTemplate.Name);
            oleDbParameters[0][2] = new OleDbParameter("@报表格式名", indexTemplate.ReportName);

            strSql[1] = "UPDATE 索引字段集合 SET 索引字段集合名称=@ZdID WHERE ID=@ZdID";
            // OleDb binds parameters by position rather than by name, so @ZdID appears twice in
            // the text and gets two parameters, both the template ID: one for the SET value and
            // one for the WHERE.
            oleDbParameters[1] = new OleDbParameter[] { new OleDbParameter("@ZdID", indexTemplate.ID), new OleDbParameter("@ZdID", indexTemplate.ID) };

            int fieldCount = indexTemplate.FieldsCount;
            string submitString0 = "";
            string comparionString = "";
            // The first field's ID goes into 索引字段集合名称 and field i (i ≥ 1) into 字段i, so the array
            // holds FieldsCount + 1 entries. For example, three fields give the columns
            // (ID,索引字段集合名称,字段1,字段2), the values (@索引字段集合ID,@索引字段集合名称,@ZdID1,@ZdID2) and four
            // parameters in that order.
            if (fieldCount > 0)
            {
                strSql[2] = "INSERT INTO 索引字段集合" + "(ID,索引字段集合名称";
                oleDbParameters[2] = new OleDbParameter[indexTemplate.FieldsCount + 1];
                oleDbParameters[2][0] = new OleDbParameter("@索引字段集合ID", indexTemplate.ID);
                oleDbParameters[2][1] = new OleDbParameter("@索引字段集合名称", indexTemplate[0].ID);
                for (int i = 1; i < fieldCount; i++)
                {
                    string paramName = "@ZdID" + i.ToString();
                    submitString0 = submitString0 + "," + "字段" + i.ToString();
                    comparionString = comparionString + "," + paramName;
                    // The slot is i + 1 because slots 0 and 1 already hold the set ID and the
                    // first field ID.
                    oleDbParameters[2][i + 1] = new OleDbParameter(paramName, indexTemplate[i].ID);
                }

                strSql[2] = strSql[2] + submitString0 + ")VALUES(@索引字段集合ID,@索引字段集合名称" + comparionString + ")";
            }
            else
            {
                // With no fields, this statement writes only the ID column and sets none of the
                // name or 字段 columns.
                strSql[2] = "INSERT INTO 索引字段集合" + "(ID)VALUES(@索引字段集合ID)";
                oleDbParameters[2] = new OleDbParameter[] { new OleDbParameter("@索引字段集合ID", indexTemplate.ID) };
            }

            return impDataBase.ExecuteUpdateSql(strSql, oleDbParameters);
        }
        #endregion

        #region 删除
        public bool DeleteIndexTemplate(string templateID)
        {
            // Removes the template, its field set row and any 索引字段 rows whose 索引字段集合ID matches.
            // The text is built from the escaped ID, so no parameters are passed and the argument
            // is null.
            string safeID = EscapeSqlValue(templateID);
            string[] stringp = new string[]{
                "DELETE FROM 索引模板 WHERE ID='" + safeID + "'",
                "DELETE FROM 索引字段集合 WHERE ID='" + safeID + "'",
                "DELETE FROM 索引字段 WHERE 索引字段集合ID='" + safeID + "'"};

            return impDataBase.ExecuteUpdateSql(stringp, null);
        }
        #endregion

        #region 修改
        /// <summary>
        /// fieldColumnCount is the number of field slots to write, counting 索引字段集合名称 as slot 0.
        /// Slots past the template's FieldsCount are set to "", which clears stale IDs, and fields
        /// at index fieldColumnCount or beyond are not written.
        /// </summary>
        public bool UpdateIndexTemplate(IndexTemplate indexTemplate, int fieldColumnCount)
        {
            string[] sqlstrs = new string[2];
            OleDbParameter[][] myParameter = new OleDbParameter[2][];
            myParameter[0] = new OleDbParameter[3];

            sqlstrs[0] = "UPDATE 索引模板 SET 索引名称=@CsName,报表格式名=@ReportName WHERE ID=@ID";
            myParameter[0][0] = new OleDbParameter("@CsName", indexTemplate.Name);
            myParameter[0][1] = new OleDbParameter("@ReportName", indexTemplate.ReportName);
            myParameter[0][2] = new OleDbParameter("@ID", indexTemplate.ID);

            sqlstrs[1] = "UPDATE 索引字段集合 SET 索引字段集合名称";

            int fieldsCount = indexTemplate.FieldsCount;
            // Holds one parameter per slot plus @ID at the end, matching placeholder order. For
            // example, fieldColumnCount 4 with two fields yields SET
            // 索引字段集合名称=@ZdID,字段1=@ZdID1,字段2=@ZdID2,字段3=@ZdID3 WHERE ID=@ID, with 字段2 and 字段3 set
            // to "".
            myParameter[1] = new OleDbParameter[fieldColumnCount + 1];
            string fieldID = "";
            if (fieldsCount > 0)
                myParameter[1][0] = new OleDbParameter("@ZdID", indexTemplate[0].ID);
            else myParameter[1][0] = new OleDbParameter("@ZdID", "");

            sqlstrs[1] = sqlstrs[1] + "=@ZdID";

            for (int fieldsIndex = 1; fieldsIndex < fieldColumnCount; fieldsIndex++)
            {
                if (fieldsIndex < fieldsCount)
                    fieldID = indexTemplate[fieldsIndex].ID;
                else fieldID = "";

                sqlstrs[1] = sqlstrs[1] + "," + "字段" + fieldsIndex.ToString() + "=@ZdID" + fieldsIndex.ToString();
                myParameter[1][fieldsIndex] = new OleDbParameter("@ZdID" + fieldsIndex.ToString(), fieldID);
            }

            sqlstrs[1] = sqlstrs[1] + " WHERE ID=@ID";
            myParameter[1][fieldColumnCount] = new OleDbParameter("@ID", indexTemplate.ID);

            return impDataBase.ExecuteUpdateSql(sqlstrs, myParameter);
        }
        #endregion

        #region 读取
        /// <summary>
        /// 获取“指标模板”列表
        /// </summary>
        public IndexTemplateList GetAllIndexTemplates()
        {
            // This inner join on the shared ID leaves out any template without a field set row.
            // Rows come back ordered by ID, and the aliases templateid, name and report are the
            // column names each DataRow carries into IndexTemplate.
            const string GET_INDEX_TEMPLATES = "SELECT A.ID AS templateid,A.索引名称 AS name,A.报表格式名 AS report,B.索引字段集合名称,B.字段1,B.字段2,B.字段3,B.字段4,B.字段5,B.字段6,B.字段7,B.字段8,B.字段9,B.字段10,B.字段11,B.字段12,B.字段13,B.字段14,B.字段15,B.字段16 FROM 索引模板 AS A,索引字段集合 AS B WHERE A.ID=B.ID ORDER BY A.ID";

            DataTable myDataTable;
            myDataTable = impDataBase.RunSelectDataTable(GET_INDEX_TEMPLATES);
            // A null table signals a failed query and is passed on as null, while an empty table
            // gives an empty IndexTemplateList(0).
            if (myDataTable != null)
            {
                IndexTemplateList indexTemplateList = new IndexTemplateList(0);
                if (myDataTable.Rows.Count > 0)
                {
                    indexTemplateList = new IndexTemplateList(myDataTable.Rows.Count - 1);
                    // Each row becomes one IndexTemplate, appended in ID order.
                    foreach (DataRow myRow in myDataTable.Rows)
                    {
                        IndexTemplate indexTemplate = new IndexTemplate(myRow);
                        indexTemplateList.AddIndexTemplate(indexTemplate);
                    }
                }
                myDataTable.Dispose();

                return indexTemplateList;
            }
            else return null;
        }

        /// <summary>
        /// 返回指定的“索引模板”信息
        /// </summary>
        /// <param name="templateID">索引模板ID</param>
        public IndexTemplate GetIndexTemplateInfo(string templateID)
        {
            // Uses the same join as GetAllIndexTemplates, restricted to one escaped ID.
            string myString = "SELECT A.ID AS templateid,A.索引名称 AS name,A.报表格式名 AS report,B.索引字段集合名称,B.字段1,B.字段2,B.字段3,B.字段4,B.字段5,B.字段6,B.字段7,B.字段8,B.字段9,B.字段10,B.字段11,B.字段12,B.字段13,B.字段14,B.字段15,B.字段16 FROM 索引模板 AS A,索引字段集合 AS B WHERE A.ID=B.ID AND A.ID='" + EscapeSqlValue(templateID) + "'";

            DataTable myDataTable;
            myDataTable = impDataBase.RunSelectDataTable(myString);
            IndexTemplate indexTemplate = null;
            // Returns the first row's template, or null both when the ID matches nothing and when
            // the query fails, so callers cannot tell the two cases apart.
            if (myDataTable != null)
            {
                if (myDataTable.Rows.Count == 0)
                    indexTemplate = null;
                else indexTemplate = new IndexTemplate(myDataTable.Rows[0]);

                return indexTemplate;
            }
            else return null;
        }

        /// <summary>
        /// 返回指的的"指标模板"包含的字段信息
        /// </summary>
        public FieldList GetIndexFields(string templateID)
        {
            string[] findHashArray;
            FieldList myField = null;
            string sqlWhere, indexFieldID, sMyString;
            DataTable myDataTable;
            int columnIndex;
            int fieldCount = 0;

            // The first query fetches the template's field-ID row, and the second fetches the
            // details of every ID named in it.
            string sqlString = "SELECT 索引字段集合名称,字段1,字段2,字段3,字段4,字段5,字段6,字段7,字段8,字段9,字段10,字段11,字段12,字段13,字段14,字段15,字段16 FROM 索引字段集合 WHERE ID='" + EscapeSqlValue(templateID) + "'";

            myDataTable = impDataBase.RunSelectDataTable(sqlString);
            if (myDataTable == null)
                return null;

            if (myDataTable.Rows.Count < 1)
                return null;

            // findHashArray keeps all 17 column values in column order, blanks included, and later
            // sets the output order. sqlWhere always includes column 0, even when empty, and adds
            // later columns only when they are not blank; fieldCount counts only those later
            // columns. For example, a row of F0, F1 and blanks gives 'F0','F1' and fieldCount 1.
            findHashArray = new string[myDataTable.Columns.Count];
            findHashArray[0] = myDataTable.Rows[0][0].ToString();
            sqlWhere = "'" + EscapeSqlValue(myDataTable.Rows[0][0].ToString()) + "'";

            for (columnIndex = 1; columnIndex < myDataTable.Columns.Count; columnIndex++)
            {
                indexFieldID = myDataTable.Rows[0][columnIndex].ToString();
                findHashArray[columnIndex] = indexFieldID;
                if (indexFieldID.Trim() != "")
                {
                    sqlWhere = sqlWhere + ",'" + EscapeSqlValue(indexFieldID) + "'";
                    fieldCount++;
                }
            }

            sMyString = "SELECT ID,字段名,字段类型,字段值类型,字段值 FROM 字段信息表 WHERE ID IN (" + sqlWhere + ")";
            myDataTable = impDataBase.RunSelectDataTable(sMyString);
            // Null here means the detail query failed; a detail query with no rows still yields an
            // empty FieldList.
            if (myDataTable == null)
                return null;

            myField = new FieldList(fieldCount);
            // Walks the IDs in column order and scans every detail row for each one, so the result
            // follows the template's field order rather than the query's order. An ID repeated in
            // two columns yields two entries, and IDs with no detail row are skipped.
            foreach (string fieldID in findHashArray)
            {
                if (fieldID != "")
                {
                    foreach (DataRow testRow in myDataTable.Rows)
                    {
                        string sID = System.Convert.ToString(testRow["ID"]);
                        if (fieldID == sID)
                        {
                            string sFieldName = System.Convert.ToString(testRow["字段名"]);
                            // 字段类型 and 字段值类型 are stored as integers and cast straight to the
                            // enums, so a DBNull value makes Convert.ToInt32 throw.
                            enmFieldType myFieldType = (enmFieldType)System.Convert.ToInt32(testRow["字段类型"]);
                            enmFieldValueType thisType = (enmFieldValueType)System.Convert.ToInt32(testRow["字段值类型"]);
                            string thisValue = testRow["字段值"].ToString();
                            myField.AddField(new Fields(sID, sFieldName, myFieldType, thisType, thisValue));
                        }
                    }
                }
            }

            myDataTable.Dispose();
            return myField;
        }

        /// <summary>
        /// 返回"指标模板"的记录条数
        /// </summary>
        public int GetIndexTemplateCount()
        {
            string myString;
            myString = "SELECT COUNT(*) FROM 索引模板";
            object count0;
            count0 = impDataBase.ExecuteScalar(myString);

            int count = 0;
            // A null scalar counts as 0, and Convert.ToInt16 throws OverflowException for counts
            // above 32767.
            if (count0 != null)
                count = System.Convert.ToInt16(count0);

            return count;
        }
        #endregion

        #region 验证
        /// <summary>
        /// 判定“指标模板”是否存在
        /// </summary>
        public bool IsExistIndexTemplate(string templateID)
        {
            string myString;
            object result;
            // Any matching row counts as existing, and a null scalar is read as not existing.
            myString = "SELECT COUNT(*) FROM 索引模板 WHERE ID='" + EscapeSqlValue(templateID) + "'";
            result = impDataBase.ExecuteScalar(myString);

            return (result != null) ? (System.Convert.ToInt16(result) > 0) : false;
        }

        /// <summary>
        /// 判断“指标模板”是否使用
        /// </summary>
        public bool IsUsedIndexTemplate(string templateID)
        {
            string myString;
            object result;
            bool isUsed;

            // A template counts as in use when any row in 任务信息表 names it as 所选索引模板ID, and a null
            // scalar means not in use.
            myString = "SELECT COUNT(*) FROM 任务信息表 WHERE 所选索引模板ID='" + EscapeSqlValue(templateID) + "'";
            result = impDataBase.ExecuteScalar(myString);
            isUsed = result != null;
            return (isUsed ? System.Convert.ToInt32(result) > 0 : false);
        }
        #endregion
        #region 更新
        /// <summary>
        /// 更新"指标模板"的字段
        /// </summary>
        public bool FillIndexTemplateFields(IndexTemplate indexTemplate)
        {
            string[] s1 = new string[2];
            OleDbParameter[][] oleDbParameters;
            int fieldCount = indexTemplate.FieldsCount;
            string fieldColumns = "";
            bool noFields = fieldCount == 0;
            // Returns true with no database call when the template has no fields, leaving the
            // stored field set unchanged.
            if (noFields) return true;
            oleDbParameters = new OleDbParameter[2][];
            oleDbParameters[0] = new OleDbParameter[2];
            // The first statement writes the template Name into 索引字段集合名称, and the second writes
            // field IDs into the same row; both are keyed by @ID.
            s1[0] = "UPDATE 索引字段集合 SET 索引字段集合名称=@ZdID WHERE ID=@ID";
            oleDbParameters[0][0] = new OleDbParameter("@ZdID", indexTemplate.Name);
            oleDbParameters[0][1] = new OleDbParameter("@ID", indexTemplate.ID);
            s1[1] = "UPDATE 索引字段集合 SET 索引字段集合名称=@ZdID";

            // Unlike UpdateIndexTemplate, only the template's own fields are written, so 字段
            // columns at or beyond FieldsCount keep their old values, and @ID takes the last slot
            // to match its place at the end of the SQL. For example, three fields give SET
            // 索引字段集合名称=@ZdID,字段1=@ZdID1,字段2=@ZdID2 WHERE ID=@ID with four parameters.
            oleDbParameters[1] = new OleDbParameter[fieldCount + 1];
            oleDbParameters[1][0] = new OleDbParameter("@ZdID", indexTemplate[0].ID);
            oleDbParameters[1][fieldCount] = new OleDbParameter("@ID", indexTemplate.ID);
            for (int listIndex = 1; listIndex < fieldCount; listIndex++)
            {
                string paramName = "@ZdID" + listIndex.ToString();
                fieldColumns = fieldColumns + "," + "字段" + listIndex.ToString() + "=" + paramName;
                oleDbParameters[1][listIndex] = new OleDbParameter(paramName, indexTemplate[listIndex].ID);
            }
            s1[1] = s1[1] + fieldColumns + " WHERE ID=@ID";

            return impDataBase.ExecuteUpdateSql(s1, oleDbParameters);
        }
        #endregion

        #endregion
    }
}
