/*
 * Stores and reads a per-object-kind index template in the ObjectIndexTemplate table: one row per
 * object kind, holding a template ID and positional values Field0, Field1 and so on. The create
 * and update methods send two statements together through the shared database helper, one for the
 * template ID and one for the field values. The read methods build their SQL by embedding the kind
 * ID with single quotes doubled. Null query results come back as empty arrays, null or false
 * rather than exceptions.
 */
using System;
using SeldeNor.Entity.Template;
using System.Data.OleDb;
using System.Data;

namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 对象类型模板接口实现
    /// </summary>
    public class ImpObjectTemplate
    {
        /// <summary>
        /// Shared helper that runs every query in this class; each method builds its own SQL and
        /// parameter arrays and hands them over in one call.
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();
        #region 索引模板
        /// <summary>
        /// 创建对象类型索引模板
        /// </summary>
        /// <param name="objectKindId">对象类型ID</param>
        /// <param name="indexTemplate">索引模板</param>
        /// <returns>返回是否创建成功</returns>
        public bool CreateObjectIndexTemplate(string objectKindId, IndexTemplate indexTemplate)
        {
            // Ends up false without touching the database when the template has no fields;
            // otherwise it holds whatever the batched update reports.
            bool flag;
            string[] strArray = new string[] { "INSERT INTO ObjectIndexTemplate (ObjectKindID,ID) VALUES (@ObjectKindID,@ID)", null };
            OleDbParameter[][] parametersArray = new OleDbParameter[2][];
            parametersArray[0] = new OleDbParameter[2];
            // OleDb binds parameters by position, so each parameter array must list values in the
            // same order as the placeholders appear in its statement.
            parametersArray[0][0] = new OleDbParameter("@ObjectKindID", objectKindId);
            parametersArray[0][1] = new OleDbParameter("@ID", indexTemplate.ID);
            strArray[1] = "UPDATE ObjectIndexTemplate SET ObjectKindID=@ObjectKindID";
            int length = indexTemplate.FieldsCount;
            if (length == 0)
            {
                flag = false;
            }
            else
            {
                // Collects the ",FieldN=@FieldN" fragments that make up the SET list of the second
                // statement.
                string str = "";
                string str2 = "@ObjectKindID";
                parametersArray[1] = new OleDbParameter[length + 1];
                parametersArray[1][0] = new OleDbParameter("@ObjectKindID", objectKindId);
                // For FieldsCount 2 the second statement becomes "UPDATE ObjectIndexTemplate SET
                // ObjectKindID=@ObjectKindID,Field0=@Field0,Field1=@Field1", with parameters in
                // that order.
                for (int i = 0; i < length; i++)
                {
                    str = str + ",Field" + i.ToString() + "=@Field" + i.ToString();
                    str2 = str2 + ",@Field" + i.ToString();
                    // Null field values are stored as empty strings.
                    string str3 = (indexTemplate[i].Value == null)
                        ? ""
                        : indexTemplate[i].Value.ToString();
                    parametersArray[1][i + 1] = new OleDbParameter("@Field" + i.ToString(), str3);
                }
                string[] strArray2 = strArray;
                // The WHERE value is embedded as a literal with quotes doubled, so it adds no
                // placeholder and the parameter count stays FieldsCount + 1; a null kind ID
                // becomes ''.
                strArray2[1] = strArray2[1] + str + " WHERE ObjectKindID='" + (objectKindId ?? "").Replace("'", "''") + "'";
                flag = this.impDataBase.ExecuteUpdateSql(strArray, parametersArray);
            }
            return flag;
        }

        /// <summary>
        /// 删除对象类型索引模板
        /// </summary>
        /// <param name="id">对象类型索引模板ID</param>
        /// <returns>返回是否删除成功</returns>
        public bool DeleteObjectIndexTemplate(string id)
        {
            string[] strArray = new string[2];
        // Both deletes use the same argument: one matches it as an object kind ID, the other as an
        // IndexTemplate ID.
        strArray[0] = "DELETE FROM ObjectIndexTemplate WHERE ObjectKindID=@ObjectKindID";
            OleDbParameter[][] parametersArray = new OleDbParameter[2][];
            parametersArray[0] = new OleDbParameter[] { new OleDbParameter("@ObjectKindID", id) };
        strArray[1] = "DELETE FROM IndexTemplate WHERE ID = @ID";
            parametersArray[1] = new OleDbParameter[] { new OleDbParameter("@ID", id) };
            bool flag = this.impDataBase.ExecuteUpdateSql(strArray, parametersArray);
            return flag;
        }

        /// <summary>
        /// 获取对象类型索引模板的字段值
        /// </summary>
        /// <param name="objectKindId">模板ID</param>
        /// <param name="fieldsCount">字段总数</param>
        /// <returns>返回索引模板值</returns>
        public string[] FullIndexTemplateValue(string objectKindId, int fieldsCount)
        {
            string[] strArray2;
            string[] strArray = new string[fieldsCount];
        // SELECT * means values are read by column position, so the table's column order decides
        // which column becomes which field.
        string str = "SELECT * FROM ObjectIndexTemplate WHERE ObjectKindID='" + (objectKindId ?? "").Replace("'", "''") + "'";
        DataSet set1 = this.impDataBase.RunSelectDataSet(new string[] { str }, new string[] { "template" });
        // A null result or a missing table returns an empty array, but a table with no rows
        // returns fieldsCount null entries.
        if (set1 == null)
        {
            strArray2 = new string[0];
        }
        else if (set1.Tables.Count == 0)
        {
            strArray2 = new string[0];
        }
        else
        {
            if (set1.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < fieldsCount; i++)
                {
                    // Only the first row is read, and column 0 is skipped: for fieldsCount 3 this
                    // copies columns 1, 2 and 3.
                    strArray[i] = set1.Tables[0].Rows[0][i + 1].ToString();
                }
            }
            strArray2 = strArray;
        }
        return strArray2;
    }

        /// <summary>
        /// 根据ID获取对象类型索引模板
        /// </summary>
        /// <param name="objectKindId">对象类型ID</param>
        /// <returns>返回对象类型索引模板</returns>
        public IndexTemplate GetObjectIndexTemplate(string objectKindId)
        {
            IndexTemplate template1;
            // With LEFT JOIN a kind whose template ID has no IndexTemplate row still returns a
            // row, with name and report as DBNull.
            string str = "SELECT O.ID AS templateid,T.Name AS name,T.Report AS report FROM ObjectIndexTemplate O LEFT JOIN IndexTemplate T ON O.ID=T.ID WHERE O.ObjectKindID='" + (objectKindId ?? "").Replace("'", "''") + "'";
            DataTable table1 = this.impDataBase.RunSelectDataTable(str);
            if (table1 == null)
            {
                template1 = null;
            }
            else if (table1.Rows.Count == 0)
            {
                template1 = null;
            }
            else
            {
                // Only the first matching row is turned into a template.
                template1 = new IndexTemplate(table1.Rows[0]);
            }
            return template1;
        }

        /// <summary>
        /// 判断对象类型索引模板是否存在
        /// </summary>
        /// <param name="id">对象类型索引模板ID</param>
        /// <returns>返回是否存在</returns>
        public bool IsExistObjectIndexTemplate(string id)
        {
            bool flag2;
            // Counts rows by the ID column, not by ObjectKindID.
            string str = "SELECT COUNT(ID) FROM ObjectIndexTemplate WHERE ID = @ID";
            OleDbParameter[] parameterArray = new OleDbParameter[1];
            parameterArray[0] = new OleDbParameter("@ID", id);
            // A null scalar counts as not existing.
            object obj2 = this.impDataBase.ExecuteScalar(str, parameterArray);
            if (obj2 == null)
            {
                flag2 = false;
            }
            else if (Convert.ToInt16(obj2) <= 0)
            {
                flag2 = false;
            }
            else
            {
                flag2 = true;
            }
            return flag2;
        }

        /// <summary>
        /// 更新索引模板
        /// </summary>
        /// <param name="objectKindId">对象类型ID</param>
        /// <param name="indexTemplate">索引模板</param>
        /// <returns>返回是否更新成功</returns>
        public bool UpdateObjectIndexTemplate(string objectKindId, IndexTemplate indexTemplate)
        {
            bool flag;
            // The kind ID is bound through a parameter named @Field0 here; this works because
            // OleDb binds only by position.
            string str4 = "UPDATE ObjectIndexTemplate Set ID = @ID WHERE ObjectKindID=@Field0";
            OleDbParameter[][] parametersArray = new OleDbParameter[2][];
            parametersArray[0] = new OleDbParameter[] { new OleDbParameter("@ID", indexTemplate.ID), new OleDbParameter("@Field0", objectKindId) };
            string str2 = "UPDATE ObjectIndexTemplate SET Field0=@Field0";
            int length = indexTemplate.FieldsCount;
            if (length == 0)
            {
                flag = false;
            }
            else
            {
                parametersArray[1] = new OleDbParameter[length + 1];
                // Field0 gets the raw value, with no null-to-empty-string conversion, while later
                // fields are converted to strings.
                parametersArray[1][0] = new OleDbParameter("@Field" + 0, indexTemplate[0].Value);
                // The loop starts at 1 because Field0 already has its SET fragment and its
                // parameter.
                for (int i = 1; i < length; i++)
                {
                    string str3 = (indexTemplate[i].Value == null)
                        ? ""
                        : indexTemplate[i].Value.ToString();
                    str2 = str2 + ",Field" + i.ToString() + "=@Field" + i.ToString();
                    parametersArray[1][i] = new OleDbParameter("@Field" + i.ToString(), str3);
                }
                str2 += " WHERE ObjectKindID=";
                str2 += "@ObjectKindID";
                // The kind ID goes in the last slot, index FieldsCount, to match the placeholder
                // at the end. For two fields the order is Field0, Field1, ObjectKindID.
                parametersArray[1][length] = new OleDbParameter("@ObjectKindID", objectKindId);
                string[] sqlTextArray = new string[] { str4, str2 };
                // The first statement sets the template ID and the second writes the field values,
                // both in one call.
                flag = this.impDataBase.ExecuteUpdateSql(sqlTextArray, parametersArray);
            }
            return flag;
        }
        #endregion
    }
}
