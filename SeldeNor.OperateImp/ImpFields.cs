/*
 * Reads and writes field definitions in the ProObject.SetupDataTable table through one ImpDataBase
 * helper, building plain SQL text for lookups by name and positional OleDb parameters for inserts
 * and updates. Each row maps to a Fields object from its ID, name, control type, value type and
 * control XML. CreateField and UpdateField store that object, and GetField and GetAllFields
 * rebuild it. IsUsedField looks in a separate usage table across a run of numbered columns. The
 * only shared state is the ImpDataBase instance, and no call order is required.
 */
using System;
using SeldeNor.Entity;
using SeldeNor.Entity.Template;
using System.Data.OleDb;
using System.Data;

namespace SeldeNor.OperateImp
{
    public class ImpFields
    {
        ImpDataBase impDataBase = new ImpDataBase();

        public ImpFields()
        { 
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a name such as O'Brien inside one SQL literal as
            // 'O''Brien'. Null passes through unchanged.
            return (value == null) ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 删除一个字段
        /// </summary>
        /// <param name="name">要删除的字段名</param>
        /// <returns>成功删除返回true</returns>
        public bool DeleteField(string name)
        {
            // Removes every row whose Name matches, so duplicate names are all deleted together.
            // The null argument means the statement runs with no parameters.
            string deleteSql = string.Format("Delete From {0} Where Name = '{1}'", ProObject.SetupDataTable, EscapeSql(name));
            return impDataBase.ExecuteUpdateSql(deleteSql, null);
        }

        /// <summary>
        /// 判断一个对象是否被引用了
        /// </summary>
        /// <param name="name">对象名</param>
        /// <param name="struUsed">几个引用次序</param>
        /// <returns>如果被引用了指定的次数则返回true,如果struUsed是0,则判断是否被引用</returns>
        public bool IsUsedField(string name, int struUsed)
        {
            object obj = null;
            bool bolResult = false;
            string safeName = EscapeSql(name);

            //建立sql语句
            string basicSql = string.Format("Select Count({0}) From {1} Where ", 
                Item.ProType_Name, ProObject.FieldUseTable);
            // The OR chain checks the base column and then columns suffixed 1, 2 and so on. For
            // struUsed = 3 the condition is Item.FieldCtrol = 'x' Or Item.FieldCtrol1 = 'x' Or
            // Item.FieldCtrol2 = 'x'. A struUsed of 0 or 1 checks only the base column.
            string sql = string.Format("{0} = '{1}'", Item.FieldCtrol, safeName);
            int usedI = 1;
            while (usedI < struUsed)
            {
                sql = sql + " Or " +
                    string.Format("{0}{1} = '{2}'", Item.FieldCtrol, usedI.ToString(), safeName);
                usedI++;
            }

            obj = impDataBase.ExecuteScalar(basicSql + sql);
            // A null scalar is treated as not used. Otherwise any count above zero counts as a
            // match.
            bolResult = ((obj != null) ? (Convert.ToInt16(obj) > 0) : false);
            return bolResult;
        }

        /// <summary>
        /// 建立一个表字段属性对象
        /// </summary>
        /// <param name="fields">表字段对象</param>
        /// <returns>成功建立返回true</returns>
        public bool CreateField(Fields fields)
        {
            // OleDb binds parameters by position, not by name. The array order must therefore
            // match the placeholder order in the INSERT below: ProID, Name, Ctrol, Value,
            // FieldCtrol. Enums are stored as their int values, and the control is stored as its
            // ToXML text.
            OleDbParameter[] parameters = new OleDbParameter[] {
                new OleDbParameter(Item.ProType_ID, fields.ID),
                new OleDbParameter(Item.ProType_Name, fields.Name),
                new OleDbParameter(Item.Field_CtrolType, (int)fields.FieldCtrolType),
                new OleDbParameter(Item.Field_ValueType, (int)fields.FieldValueType),
                new OleDbParameter(Item.Field_Ctrol, fields.FieldCtrol.ToXML())
            };


            string insertSql = string.Format("Insert Into {0} (ProID,Name,Ctrol,Value,FieldCtrol) "
                    + "Values (@ProID,@Name,@Ctrol,@Value,@FieldCtrol)", ProObject.SetupDataTable);
            return impDataBase.ExecuteUpdateSql(insertSql, parameters);
        }

        /// <summary>
        /// 查找一个表字段属性对象 (找不到时返回null)
        /// </summary>
        /// <param name="name">属性名</param>
        /// <returns>属性对象</returns>
        public Fields GetField(string name)
        {
            string sql = string.Format("Select * from {0} Where Name = '{1}'",
                ProObject.SetupDataTable, EscapeSql(name));
            DataTable dt = impDataBase.RunSelectDataTable(sql);
            // A null table and a table with no rows both give null, so callers cannot tell a
            // failed query from a missing name.
            if (dt == null) return null;
            if (dt.Rows.Count <= 0)
            {
                dt.Dispose();
                return null;
            }

            // Only the first matching row is read, even if the name occurs more than once.
            string fieldCtrol = Convert.ToString(dt.Rows[0][Item.Field_Ctrol]);
            enmFieldType fieldCtrolType = (enmFieldType)Convert.ToInt32(dt.Rows[0][Item.Field_CtrolType]);
            enmFieldValueType fieldValueType = (enmFieldValueType)Convert.ToInt32(dt.Rows[0][Item.Field_ValueType]);
            string id = dt.Rows[0][Item.ProType_ID].ToString();

            // The name passed in is reused rather than read from the row.
            Fields field = new Fields(id, name, fieldCtrolType, fieldValueType, fieldCtrol);

            dt.Dispose();
            return field;

        }

        /// <summary>
        /// 判断一个表字段属性对象是否存在
        /// </summary>
        /// <param name="name">属性名</param>
        /// <returns>存在返回true</returns>
        public bool IsExistField(string name)
        {
            string searchSql = string.Format("Select Count(ProID) From {0} Where Name='{1}'",
                ProObject.SetupDataTable, EscapeSql(name));
            object obj = impDataBase.ExecuteScalar(searchSql);
            bool bolResult = false;
            // Counting ProID gives zero when no row has this name, and the method then returns
            // false. A null scalar also gives false.
            bolResult = ((obj != null) ? (Convert.ToInt16(obj) > 0) : false);
            return bolResult;
        }

        /// <summary>
        /// 更新一个表字段对象
        /// </summary>
        /// <param name="fields">字段</param>
        /// <returns>成功更新返回true</returns>
        public bool UpdateField(Fields fields)
        {
            // ID comes last because the WHERE clause's @ProID is the final placeholder, and OleDb
            // matches parameters by position. ProID itself is never changed. It only selects the
            // row that gets the new name, types and control XML.
            OleDbParameter[] parameters = new OleDbParameter[] {
                new OleDbParameter(Item.ProType_Name, fields.Name),
                new OleDbParameter(Item.Field_CtrolType, (int)fields.FieldCtrolType),
                new OleDbParameter(Item.Field_ValueType, (int)fields.FieldValueType),
                new OleDbParameter(Item.Field_Ctrol, fields.FieldCtrol.ToXML()),
                new OleDbParameter(Item.ProType_ID, fields.ID)
            };

            string updateSql = string.Format("Update {0} Set Name=@Name,Ctrol=@Ctrol,Value=@Value,FieldCtrol=@FieldCtrol Where ProID=@ProID",
                ProObject.SetupDataTable);
            return impDataBase.ExecuteUpdateSql(updateSql, parameters);

        }
        
        /// <summary>
        /// 读取所有字段属性
        /// </summary>
        /// <returns>字段集合对象 (读取失败返回null)</returns>
        public FieldList GetAllFields()
        {
            // Ascending ProID order is the order in which the entries are added to the FieldList.
            string sql = string.Format("Select * From {0} Order By ProID ASC",
                ProObject.SetupDataTable);

            DataTable dt = impDataBase.RunSelectDataTable(sql);
            // Null is returned only when the query itself yields no table. An empty table gives an
            // empty FieldList instead.
            if (dt == null) return null;

            FieldList fieldList = null;
            if (dt.Rows.Count > 0)
            {
                //转换返回记录
                fieldList = new FieldList(dt.Rows.Count - 1);
                foreach (DataRow row in dt.Rows)
                {
                    string name = Convert.ToString(row[Item.ProType_Name]);
                    string fieldCtrol = Convert.ToString(row[Item.Field_Ctrol]);
                    enmFieldType fieldCtrolType = (enmFieldType)Convert.ToInt32(row[Item.Field_CtrolType]);
                    enmFieldValueType fieldValueType = (enmFieldValueType)Convert.ToInt32(row[Item.Field_ValueType]);

                    string id = row[Item.ProType_ID].ToString();

                    fieldList.AddField(new Fields(id, name, fieldCtrolType, fieldValueType, fieldCtrol));
                }
            }
            else
            {
                fieldList = new FieldList(0);
            }

            dt.Dispose();
            return fieldList;
        }
    }
}
