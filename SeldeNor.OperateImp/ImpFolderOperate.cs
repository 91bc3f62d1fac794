/*
 * Reads and writes rows of a Folder table through one ImpDataBase helper. It covers re-parenting,
 * creation, deletion, counts, lookups, loading a folder with its children, and property updates.
 * Creating and moving a folder build an intorderID by appending a number from GetMaxOrderNumber
 * and a ';' to the parent's intorderID. Moves and updates then run the private UpdateFolderPath
 * pair, which rewrites FPath for the folder and, recursively, for every folder below it. Values
 * reach SQL either as positional OleDb '?' parameters or spliced into the text after EscapeSql
 * doubles single quotes.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Data;
using SeldeNor.Entity.FolderAndDocument;

namespace SeldeNor.OperateImp
{
    public class ImpFolderOperate
    {
        #region 成员变量
        /// <summary>
        /// Each instance creates its own ImpDataBase, and every statement in the class is run
        /// through it.
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();
        #endregion

        #region 公有成员

        #region 复制目录
        /// <summary>
        /// 复制目录到新的文件夹
        /// </summary>
        /// <param name="enterpriseID">企业ID</param>
        /// <param name="folderID">文件夹ID</param>
        /// <param name="newParentFolderID">新文件夹ID</param>
        /// <returns></returns>
        public bool CopyFolder(string enterpriseID, string folderID, string newParentFolderID)
        {
            // No row is duplicated: this single UPDATE changes ParentID of the row matched by
            // EnterpriseID and FolderID, so the folder moves under the new parent. intorderID and
            // FPath are left as they were, unlike in MoveFolder.
            string sql = "update Folder set ParentID='" + EscapeSql(newParentFolderID) + "' where EnterpriseID='" + EscapeSql(enterpriseID) + "' and FolderID='" + EscapeSql(folderID) + "'";
            // The statement goes in a one-element array because this ExecuteUpdateSql overload
            // takes a batch of statements; its boolean result is returned unchanged.
            return impDataBase.ExecuteUpdateSql(new string[] { sql });
        }

        public bool CopyFolder(string enterpriseID, string folderID, string newParentFolderID, string newFolderName)
        {
            // Does the same re-parenting as the other overload and also sets Name in the same
            // statement; stored FPath values of this folder and those below it are not rewritten
            // here.
            string sql = "update Folder set ParentID='" + EscapeSql(newParentFolderID) + "',Name='" + EscapeSql(newFolderName) + "' where EnterpriseID='" + EscapeSql(enterpriseID) + "' and FolderID='" + EscapeSql(folderID) + "'";
            return impDataBase.ExecuteUpdateSql(new string[] { sql });
        }
        #endregion

        #region 新增目录
        /// <summary>
        /// 新增目录
        /// </summary>
        /// <param name="folderProperty">目录属性</param>
        /// <returns></returns>
        public bool CreateFolder(FolderProperty folderProperty)
        {
            bool result;
            OleDbParameter[] oleDbParameters = new OleDbParameter[11];
            // The parent's intorderID text, or "" when the parent row is not found.
            string str = this.GetOrderID(folderProperty.ParentID);
            // Level is the number of '_' characters in the parent's order ID, e.g. "1_3;" splits
            // into 2 parts, giving level 1; the count query in GetMaxOrderNumber does not filter
            // on it.
            int length = str.Split(new char[] { '_' }).Length - 1;
            int num = this.GetMaxOrderNumber(length);
            // GetMaxOrderNumber returns 0 only when its count query yields null; then nothing is
            // inserted and false is returned.
            bool flag = num > 0;
            if (flag)
            {
                // Worked example: a parent ID of "12;" with 40 folder rows gives num 41 and the
                // new order ID "12;41;".
                str = string.Concat(str, num, ";");
                // OleDb binds '?' markers by position, not by name, so the parameters below must
                // stay in the same order as this column list.
                string str1 = "insert into Folder(ObjectID,Name,CreateDate,CreateUser,Description,ParentID,Type,intorderID,SortIndex,ParentColor,FPath) values(\u003F,\u003F,\u003F,\u003F,\u003F,\u003F,\u003F,\u003F,\u003F,\u003F,\u003F)";
                oleDbParameters[0] = new OleDbParameter("ObjectID", folderProperty.ID);
                oleDbParameters[1] = new OleDbParameter("Name", folderProperty.Name);
                DateTime createDate = folderProperty.CreateDate;
                // The date is stored as text in "yyyy-MM-dd HH:mm:ss" form, the same format
                // UpdateFolder writes.
                oleDbParameters[2] = new OleDbParameter("CreateDate", createDate.ToString("yyyy-MM-dd HH:mm:ss"));
                oleDbParameters[3] = new OleDbParameter("CreateUser", folderProperty.CreateUser);
                oleDbParameters[4] = new OleDbParameter("description", folderProperty.Description);
                oleDbParameters[5] = new OleDbParameter("ParentID", folderProperty.ParentID);
                oleDbParameters[6] = new OleDbParameter("ObjectType", (int)folderProperty.ObjectType);
                oleDbParameters[7] = new OleDbParameter("intOrderID", str);
                oleDbParameters[8] = new OleDbParameter("sortindex", folderProperty.SortIndex);
                // ColorValue is written to the ParentColor column, which GetFolderFlagCount and
                // the ByCreate ordering read.
                oleDbParameters[9] = new OleDbParameter("colorvalue", folderProperty.ColorValue);
                // FPath is stored as the caller supplies it; it is not derived from the parent
                // here the way UpdateFolderPath derives it.
                oleDbParameters[10] = new OleDbParameter("FPath", folderProperty.FolderPath);
                result = this.impDataBase.ExecuteUpdateSql(str1, oleDbParameters);
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion
        #region 删除目录
        #region 删除某个目录以及目录下所有 目录底下包含的文件目录包括文件
        /// <summary>
        /// 删除某个目录以及目录下的文件
        /// </summary>
        /// <param name="folderID">目录ID</param>
        /// <returns></returns>
        public bool DeleteFolder(string folderID)
        {
            // The ID is quoted once and reused in all five statements of the batch.
            string safeID = EscapeSql(folderID);
            // Runs in this order: FolderAndDoc links of the folder itself, then Document and
            // DocAndAclInFolder rows of folders whose ParentID is this folder, then the folder's
            // own row, then its click-count rows.
            string[] strArray = new string[] { "delete from  FolderAndDoc where  FolderID='" + safeID + "'", "delete from Document where FolderID in (select ObjectID from Folder where ParentID='" + safeID + "')", "delete from  DocAndAclInFolder where  FolderID in (select ObjectID from Folder where  ParentID='" + safeID + "')", "delete from Folder where  objectid='" + safeID + "';", "delete from folderclickcount where folderid='" + safeID + "';" };
            return impDataBase.ExecuteUpdateSql(strArray);
        }


        /// <summary>
        /// 删除所有目录
        /// </summary>
        /// <returns></returns>
        public bool DeleteAllFolder()
        {
            // Empties FolderAndDoc, DocAndAclInFolder and folderclickcount entirely, deletes
            // Document rows of one fixed EnterpriseID only, and deletes every Folder row except
            // the one whose ObjectID is 'root'.
            string[] strArray = new string[] { "delete from  FolderAndDoc ", "delete from Document where EnterpriseID='A001';", "delete from  DocAndAclInFolder ", "delete from folderclickcount;", "delete from Folder where ObjectID<>'root'" };
            return impDataBase.ExecuteUpdateSql(strArray);
        }
        #endregion
        #endregion
        #region 目录计数
        #region 获取文件计数
        public int GetFolderCount()
        {
            int result;

            // Counts every Folder row, the root row included.
            string sql = "select count(0) from folder";

            object objCountRow = impDataBase.ExecuteScalar(sql);
            int intCountRows = 0;
            // A null scalar leaves the count at 0.
            if (objCountRow != null)
            {
                intCountRows = Convert.ToInt32(objCountRow);
            }
            result = intCountRows;

            return result;
        }
        #endregion
        #region 获取颜色值为1的文件计数
        public int GetFolderFlagCount()
        {
            // Any positive ParentColor counts, not only the value 1.
            string sql = "select count(*) from folder where parentcolor>0";
            object objCountRow = impDataBase.ExecuteScalar(sql);
            int intCountRows = 0;
            if (objCountRow != null)
            {
                intCountRows = Convert.ToInt32(objCountRow);
            }
            return intCountRows;
        }
        #endregion
        #endregion
        #region 由名称获取目录ID
        /// <summary>
        /// 由目录名称获取目录ID
        /// </summary>
        /// <param name="parentID">上级目录ID</param>
        /// <param name="folderName">目录名称</param>
        /// <returns></returns>
        public string GetFolderIDForName(string parentID, string folderName)
        {
            string result = "";
            string sql = "select ObjectID from Folder where Name='" + EscapeSql(folderName) + "' and ParentID='" + EscapeSql(parentID) + "'";
            object obj = impDataBase.ExecuteScalar(sql);
            // A null scalar, meaning no matching row, leaves the result as "".
            if (obj != null)
            {
                result = obj.ToString();
            }
            return result;
        }
        #endregion
        #region 判断是否存在此目录
        /// <summary>
        /// 判断是否存在此目录
        /// </summary>
        /// <param name="folderID">目录ID</param>
        /// <returns></returns>
        public bool IsExistFolder(string folderID)
        {
            bool result;
            object obj = null;
            OleDbParameter[] oleDbParameter = new OleDbParameter[1];
            string str = "select count(*) from Folder where ObjectID=\u003F ";
            oleDbParameter[0] = new OleDbParameter("ObjectID", folderID);
            obj = this.impDataBase.ExecuteScalar(str, oleDbParameter);
            bool flag = obj != null;
            // Convert.ToInt16(null) returns 0, so a null scalar and a zero count both give false.
            if (Convert.ToInt16(obj) > 0 && flag)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 是否存在子目录
        /// </summary>
        /// <param name="folderID">目录ID</param>
        /// <returns></returns>
        public bool IsExistSubFolder(string folderID)
        {
            bool result;
            object obj = null;
            OleDbParameter[] oleDbParameter = new OleDbParameter[1];
            string str1 = "select count(*) from Folder where ParentID=\u003F ";
            oleDbParameter[0] = new OleDbParameter("parentid", folderID);
            obj = this.impDataBase.ExecuteScalar(str1, oleDbParameter);
            bool flag = obj != null;
            // True when at least one row has this folder as ParentID.
            if (Convert.ToInt32(obj) > 0 && flag)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion
        #region 创建目录
        #region 由目录ID返回排序编号
        /// <summary>
        /// Returns the intorderID stored on the given folder's row, or "" when the scalar is null;
        /// if the column holds DBNull, ToString also yields "".
        /// </summary>
        private string GetOrderID(string folderID)
        {
            string str;
            object objCountRow;
            string str1 = string.Concat("select intorderID from Folder where ObjectID='", EscapeSql(folderID), "' ;");
            objCountRow = impDataBase.ExecuteScalar(str1);
            if (objCountRow == null)
            {
                str = "";
            }
            else
            {
                str = objCountRow.ToString();
            }
            return str;
        }
        #endregion
        #region 获得同级目录文档数量最大ID
        private int GetMaxOrderNumber(int level)
        {
            int orderNumber;
            StringBuilder stringBuilder;
            object obj;
            stringBuilder = new StringBuilder(150);
            // MySQL 版的排序编号语句（Position/Concat）已残缺：新编号取现有目录数加一
            string strIDList = "select count(*) from folder";
            obj = impDataBase.ExecuteScalar(strIDList);
            if (obj != null)
            {
                // The new number is the current row count plus one, e.g. 40 rows give 41.
                orderNumber = (Convert.ToInt32(obj)) + 1;
            }
            else
            {
                // 0 tells CreateFolder and MoveFolder to abort and return false.
                orderNumber = 0;
            }
            return orderNumber;
        }
        #endregion
        #region 更新排序编号
        /// <summary>
        /// Appends level and number into a Replace/Position/Concat expression and runs that text as
        /// a statement. Returns 0 if ExecuteUpdateSql reports success, otherwise the number passed
        /// in; e.g. level 2 and number 5 embed "2" and "5" in the text.
        /// </summary>
        private int UpdateOrderNumber(int level, int number)
        {
            int result;
            StringBuilder stringBuilder;
            stringBuilder = new StringBuilder(300);
            result = number;
            stringBuilder.Append("Replace(Position('_',Replace(intorderID,'_','')),0,Concat(Left(intorderID,Position(intorderID,'");
            stringBuilder.Append(level);
            stringBuilder.Append("')),'");
            stringBuilder.Append(number);
            stringBuilder.Append("','_',Right(intorderID,Len(intorderID)-Position(intorderID,'_'))));");
            if (impDataBase.ExecuteUpdateSql(new string[] { stringBuilder.ToString() }))
            {
                result = 0;
            }
            return result;
        }
        #endregion
        #endregion

        #region 移动目录
        /// <summary>
        /// Derives the new intorderID exactly as CreateFolder does; &amp;&amp; short-circuits, so
        /// FPath values are rewritten only after the ParentID/intorderID update succeeds.
        /// </summary>
        public bool MoveFolder(string movedFolderID, string parentFolderID)
        {
            bool flag;
            OleDbParameter[] oleDbParameterArray;
            string str = GetOrderID(parentFolderID);
            int length = str.Split(new char[] { '_' }).Length - 1;
            int num = GetMaxOrderNumber(length);
            bool str1 = num > 0;
            if (str1)
            {
                str = string.Concat(str, num, ";");
                // Order matches the '?' markers: ParentID, then intorderID, then ObjectID.
                oleDbParameterArray = new OleDbParameter[] { new OleDbParameter("ParentId", parentFolderID), new OleDbParameter("intOrderId", str), new OleDbParameter("ObjectId", movedFolderID) };
                flag = impDataBase.ExecuteUpdateSql("Update Folder set ParentID=\u003F,intorderID=\u003F where ObjectID=\u003F", oleDbParameterArray) && UpdateFolderPath(movedFolderID);
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        #endregion
        #region 获取目录信息
        public FolderProperty GetFolderInfo(string folderID, enmFolderSort folderSort)
        {
            FolderProperty folderProperty;
            FolderProperty subFolder;
            DataSet dataSet;
            string str = "";
            // Default sorts by ViewList, ByName by Name, and ByUpdate and ByCreate both by
            // CreateDate; any other enum value leaves str empty.
            switch (folderSort)
            {
                case enmFolderSort.Default:
                    {
                        str = "ViewList";
                        break;
                    }
                case enmFolderSort.ByName:
                    {
                        str = "Name";
                        break;
                    }
                case enmFolderSort.ByUpdate:
                case enmFolderSort.ByCreate:
                    {
                        str = "CreateDate";
                        break;
                    }
            }
            string safeID = EscapeSql(folderID);
            //智能排序时标红的（ParentColor 为 1）排在最前，FolderPaiXu 从它们之后开始排序
            string flaggedFirst = folderSort == enmFolderSort.ByCreate ? "IIf(ParentColor=1,0,1)," : "";
            // Three queries run together: the folder row, its direct children ordered by SortIndex
            // and then the chosen column, and the icon ID from its view row. They land in tables
            // named Folder, SubFolder and ViewTemplate, in that order.
            string[] sqlArray = new string[] { "select top 1 " + FolderColumns + " from Folder where ObjectID='" + safeID + "'", "select " + FolderColumns + " from Folder where parentid='" + safeID + "' Order by " + flaggedFirst + "SortIndex," + str, "select top 1 iconid as viewlistindextemplate from [view] where objectid='" + safeID + "'" };
            string[] tableNames = new string[] { "Folder", "SubFolder", "ViewTemplate" };
            dataSet = impDataBase.RunSelectDataSet(sqlArray, tableNames);
            if (dataSet == null)
            {
                return null;
            }
            int num = 0;

            // No table or no folder row means the folder does not exist, and null is returned.
            if (dataSet.Tables.Count == 0 || dataSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            folderProperty = new FolderProperty(dataSet.Tables[0].Rows[0]);
            if (dataSet.Tables.Count != 0 && dataSet.Tables[1] != null)
            {
                // Children are added in query order, and those with ColorValue 1 are counted for
                // FolderPaiXu.
                foreach (DataRow current in dataSet.Tables[1].Rows)
                {
                    subFolder = new FolderProperty(current);
                    folderProperty.AddSubFolder(subFolder);
                    if (subFolder.ColorValue == 1)
                    {
                        num++;
                    }
                }
            }
            if (dataSet.Tables.Count != 0 && dataSet.Tables[2] != null && dataSet.Tables[2].Rows.Count > 0)
            {
                // Only the first column of the first view row is kept, as a string.
                folderProperty.ViewListIndexTemplateID = dataSet.Tables[2].Rows[0][0].ToString();
            }
            if (folderSort == enmFolderSort.ByCreate)
            {
                // num is the number of children flagged with ColorValue 1, e.g. 2 flagged out of 5
                // children passes 2.
                folderProperty.FolderPaiXu(3, num);
            }
            return folderProperty;
        }
        #endregion

        #region 获取子目录计数
        public long GetSubFolderCount(string folderID)
        {
            long result;
            object obj;
            OleDbParameter[] oleDbParameter = new OleDbParameter[1];
            string str1 = "Select count (*) from folder where ParentID=\u003F";
            oleDbParameter[0] = new OleDbParameter("ParentID", folderID);
            obj = impDataBase.ExecuteScalar(str1, oleDbParameter);
            // A null scalar becomes 0.
            long num = (obj != null ? Convert.ToInt64(obj) : (long)0);
            result = num;
            return result;
        }
        #endregion

        #region 更新相关属性

        #region  更新目录
        public bool UpdateFolder(FolderProperty folderProperty)
        {
            OleDbParameter[] oleDbParameterArray;
            // ParentID, intorderID, CreateUser, SortIndex and FPath are not set by this statement;
            // FPath is recomputed right after.
            string str = "Update Folder set Name=\u003F,CreateDate=\u003F,Description=\u003F,Type=\u003F,ParentColor=\u003F where ObjectID=\u003F";
            oleDbParameterArray = new OleDbParameter[6];
            oleDbParameterArray[0] = new OleDbParameter("name", folderProperty.Name);
            oleDbParameterArray[1] = new OleDbParameter("CreateDate", folderProperty.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            oleDbParameterArray[2] = new OleDbParameter("Description", folderProperty.Description);
            oleDbParameterArray[3] = new OleDbParameter("type", (int)folderProperty.ObjectType);
            oleDbParameterArray[4] = new OleDbParameter("ParentColor", folderProperty.ColorValue);
            oleDbParameterArray[5] = new OleDbParameter("ObjectID", folderProperty.ID);
            // && short-circuits, so the path rewrite runs only after the row update succeeds, and
            // a rename then carries into the FPath of every folder below.
            bool result = impDataBase.ExecuteUpdateSql(str, oleDbParameterArray) && UpdateFolderPath(folderProperty.ID);
            return result;
        }
        #endregion
        #region 更新目录路径
        /// <summary>
        /// 改名或移动后重写目录的路径 FPath（上级目录的路径\名称），其下各级目录的路径随之重写；根目录没有上级，路径不变
        /// </summary>
        private bool UpdateFolderPath(string folderID)
        {
            OleDbParameter[] oleDbParameterArray = new OleDbParameter[] { new OleDbParameter("ObjectID", folderID) };
            // The join finds the parent row; e.g. a parent FPath "A\B" and name "C" give "A\B\C".
            // The root has no parent row, so the table is empty and true is returned.
            DataTable dataTable = impDataBase.RunSelectDataTable("select p.FPath,f.Name from Folder f,Folder p where p.ObjectID=f.ParentID and f.ObjectID=\u003F", oleDbParameterArray);
            return dataTable.Rows.Count == 0 || UpdateFolderPath(folderID, dataTable.Rows[0][0] + @"\" + dataTable.Rows[0][1]);
        }

        /// <summary>
        /// Writes this folder's FPath, then reads its direct children and recurses with path + '\'
        /// + child name, going depth-first down the tree. The recursive call is placed before
        /// "&amp;&amp; result", so every child is still visited after an earlier failure, and false
        /// from any level carries up to the caller.
        /// </summary>
        private bool UpdateFolderPath(string folderID, string folderPath)
        {
            OleDbParameter[] oleDbParameterArray = new OleDbParameter[] { new OleDbParameter("FPath", folderPath), new OleDbParameter("ObjectID", folderID) };
            bool result = impDataBase.ExecuteUpdateSql("Update Folder set FPath=\u003F where ObjectID=\u003F", oleDbParameterArray);
            DataTable subFolders = impDataBase.RunSelectDataTable("select ObjectID,Name from Folder where ParentID=\u003F", new OleDbParameter[] { new OleDbParameter("ParentID", folderID) });
            foreach (DataRow row in subFolders.Rows)
            {
                result = UpdateFolderPath(row["ObjectID"].ToString(), folderPath + @"\" + row["Name"]) && result;
            }
            return result;
        }
        #endregion
        #region 更新目录色彩
        /// <summary>
        /// Sets only ParentColor; FPath and the order ID are untouched.
        /// </summary>
        public bool UpdateFoderColorValue(string folderID, int colorValue)
        {
            OleDbParameter[] oleDbParameterArray;
            string strSQL = "Update Folder set ParentColor=\u003F where ObjectID=\u003F";
            oleDbParameterArray = new OleDbParameter[] { new OleDbParameter("ParentColor", colorValue), new OleDbParameter("ObjectID", folderID) };
            bool result = impDataBase.ExecuteUpdateSql(strSQL, oleDbParameterArray);
            return result;
        }
        #endregion
        #region  更新目录排序索引
        /// <summary>
        /// SortIndex is the first ordering key GetFolderInfo uses for child folders.
        /// </summary>
        public bool UpdateFoderSortIndex(string folderID, int sortIndex)
        {
            bool result;
            OleDbParameter[] oleDbParameterArray;
            string str = "Update Folder set SortIndex=\u003F where ObjectID=\u003F";
            oleDbParameterArray = new OleDbParameter[] { new OleDbParameter("SortIndex", sortIndex), new OleDbParameter("ObjectID", folderID) };
            result = impDataBase.ExecuteUpdateSql(str, oleDbParameterArray);
            return result;
        }

        #endregion

        #endregion
        #endregion

        #region 私有成员
        /// <summary>
        /// 目录表的列，以 FolderProperty 读取的名称返回
        /// </summary>
        private const string FolderColumns = "ObjectID as SID,Name as SNAME,ParentID as SPARENTID,CreateDate as DCREATEDATE,CreateUser as SCREATEUSER,Description as SMENO,Type as SEOBJTYPE,FPath as SFPATH,SortIndex as SIDX,ParentColor as SC";
        /// <summary>
        /// Doubles each single quote so a value like it's becomes it''s inside a quoted literal. A
        /// null stays null, and concatenating null into the SQL gives an empty quoted string ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
