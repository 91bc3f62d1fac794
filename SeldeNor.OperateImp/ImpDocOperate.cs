/*
 * Reads and writes document records, their file versions, check-out flags and full-text index rows
 * through one shared ImpDataBase helper, using OLE DB SQL with positional ? placeholders.
 * Check-out sets the Document row's bCheckState to 1, undo sets it back to 0, and check-in inserts
 * a new Version row numbered one above the current maximum, then points the Document at it and
 * clears the flag. The OCR query picks up only versions stored with IS_Include_OCR 0, which
 * check-in sets for every file type except msg and eml. Document lookups select through
 * DocumentColumns so the rows carry the names DocumentProperty reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity;
using SeldeNor.Utility;


namespace SeldeNor.OperateImp
{
    /// <summary>
    /// Doc操作类实现.
    /// 操作实体类:DocumentObject类
    /// </summary>
    public class ImpDocOperate
    {
        /// <summary>
        /// Every method on this instance sends its SQL through this single helper; nothing else is
        /// stored between calls.
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();
        /// <summary>
        /// Doc操作类的构造函数
        /// </summary>
        public ImpDocOperate()
        {
        }


        /// <summary>
        /// 增加文件阅读总数
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <returns></returns>
        public void AddDocumentReadNums(string docId)
        {
            OleDbParameter[] oleDbParameters;
            string sql;
            // Incrementing in SQL means concurrent readers each add one, rather than reading a
            // count and writing it back.
            sql = "Update Document set DocReadNums=DocReadNums+1 where ID =?";
            // OLE DB binds ? placeholders by position, so the parameter names here and in the
            // other methods do not have to match the column names.
            oleDbParameters = new OleDbParameter[] { 
                new OleDbParameter("ID", docId)
             };
            this.impDataBase.ExecuteUpdateSql(sql, oleDbParameters);
        }
        /// <summary>
        /// 增加全文检索
        /// </summary>
        /// <param name="documentProperty">文档属性</param>
        /// <param name="valid">有效性</param>
        /// <returns>true:成功；false:失败</returns>
        public bool AddFullIndex(DocumentProperty documentProperty, int valid)
        {
            string[] sqlStrArr;
            OleDbParameter[][] oleDbParameters;
            string sql;
            OleDbParameter[] oleDbParameters1;
            bool blnExec;
            // A valid value below 2 replaces any existing index rows for the document; 2 or above
            // only appends a row. For example, valid 1 deletes and re-inserts, while valid 2 adds
            // a second row beside any earlier ones.
            if (valid < 2)
            {
                sqlStrArr = new string[2];
                oleDbParameters = new OleDbParameter[2][];

                // The delete runs first so that the insert that follows leaves exactly one
                // FullIndex row for this document ID.
                sqlStrArr[0] = "delete from FullIndex where wzh_sDocumentID=?";
                oleDbParameters[0] = new OleDbParameter[] {
                    new OleDbParameter("wzh_sDocumentID", documentProperty.ID)
                 };

                // Of the eight listed columns, wzh_sWZNR is written as a literal null, so only
                // seven parameters follow, in column order.
                sqlStrArr[1] = "insert into FullIndex (wzh_sDocumentID,wzh_sValid,wzh_sFolderID,wzh_WJM,wzh_BBH,wzh_sWZNR,wzh_WJBT,wzh_LX) values " +
                                " (?,?,?,?,?,null,?,?)";
                // wzh_WJM is always written as an empty string; the document's display name goes
                // to wzh_WJBT.
                oleDbParameters[1] = new OleDbParameter[] {
                    new OleDbParameter("wzh_sDocumentID", documentProperty.ID),
                    new OleDbParameter("wzh_sValid", (object)valid),
                    new OleDbParameter("wzh_sFolderID", documentProperty.ParentID),
                    new OleDbParameter("wzh_WJM", ""),
                    new OleDbParameter("wzh_BBH", documentProperty.CurrentVerID),
                    new OleDbParameter("wzh_WJBT", documentProperty.Name),
                    new OleDbParameter("wzh_LX", documentProperty.DocumentType)
                 };
                // The two statements and their parameter arrays are passed as parallel arrays, so
                // statement i uses oleDbParameters[i].
                blnExec = impDataBase.ExecuteUpdateSql(sqlStrArr, oleDbParameters);
            }
            else
            {
                // Same insert as the other branch, but sent through the single-statement overload
                // with its extra false argument.
                sql = "insert into FullIndex (wzh_sDocumentID,wzh_sValid,wzh_sFolderID,wzh_WJM,wzh_BBH,wzh_sWZNR,wzh_WJBT,wzh_LX) values " +
                      " (?,?,?,?,?,null,?,?)";
                oleDbParameters1 = new OleDbParameter[] {
                    new OleDbParameter("wzh_sDocumentID", documentProperty.ID),
                    new OleDbParameter("wzh_sValid", (object)valid),
                    new OleDbParameter("wzh_sFolderID", documentProperty.ParentID),
                    new OleDbParameter("wzh_WJM", ""),
                    new OleDbParameter("wzh_BBH", documentProperty.CurrentVerID),
                    new OleDbParameter("wzh_WJBT", documentProperty.Name),
                    new OleDbParameter("wzh_LX", documentProperty.DocumentType)
                 };
                blnExec = impDataBase.ExecuteUpdateSql(sql, oleDbParameters1, false);
            }
            return blnExec;

        }
        /// <summary>
        /// 签入文档
        /// </summary>
        /// <param name="fileVersionProperty">文件属性</param>
        /// <returns>true:成功；false:失败</returns>
        public bool CheckInDocument(FileVersionProperty fileVersionProperty)
        {
            OleDbParameter[][] oleDbParameters;
            bool blnTextextract;
            int byteVersion;
            int intNewVerNum;
            // Passed as bCheckState in the Document update, so check-in always leaves the document
            // in the not-checked-out state that CheckOutDocument's 1 replaces.
            intNewVerNum = 0;
            // New version numbers follow the highest stored one: if versions 1 to 3 exist the new
            // row gets 4, and a document with no versions gets 1 because GetMaxVersionNo returns
            // 0.
            byteVersion = GetMaxVersionNo(fileVersionProperty.DocumentID) + 1;
            oleDbParameters = new OleDbParameter[2][];
            // These eleven values must stay in the order of the Version column list in the insert
            // below, since binding is positional.
            oleDbParameters[0] = new OleDbParameter[11];
            oleDbParameters[0][0] = new OleDbParameter("ID", fileVersionProperty.DocumentID);
            oleDbParameters[0][1] = new OleDbParameter("ID", fileVersionProperty.ID);
            oleDbParameters[0][2] = new OleDbParameter("Name", fileVersionProperty.Name);
            oleDbParameters[0][3] = new OleDbParameter("iByteVersion", byteVersion); //文件版本号
            // Dates are sent as formatted "yyyy-MM-dd HH:mm:ss" strings rather than DateTime
            // values, matching the other update methods in this class.
            oleDbParameters[0][4] = new OleDbParameter("dDate", fileVersionProperty.CreateDate.ToString("yyyy-MM-dd HH:mm:ss")); //入库时间
            oleDbParameters[0][5] = new OleDbParameter("sModifyUser", fileVersionProperty.CreateUser); //创建人
            // ModifyDate fills the dSaveDate column, the seventh in the insert list.
            oleDbParameters[0][6] = new OleDbParameter("dDate", fileVersionProperty.ModifyDate.ToString("yyyy-MM-dd HH:mm:ss")); //修改时间
            oleDbParameters[0][7] = new OleDbParameter("FileType", fileVersionProperty.FileType);
            oleDbParameters[0][8] = new OleDbParameter("Size", fileVersionProperty.Size);
            oleDbParameters[0][9] = new OleDbParameter("FileState", fileVersionProperty.FileState);
            // FileType must not be null, since ToLower is called on it. Any type other than msg or
            // eml is stored with IS_Include_OCR "0", which makes the version visible to
            // GetAllFileForNoOCR; msg and eml get 1 and are left out of that query.
            blnTextextract = fileVersionProperty.FileType.ToLower() != "msg" && fileVersionProperty.FileType.ToLower() != "eml";
            if (blnTextextract)
            {
                oleDbParameters[0][10] = new OleDbParameter("IS_Include_OCR", "0");
            }
            else
            {
                oleDbParameters[0][10] = new OleDbParameter("IS_Include_OCR", 1);
            }
            string[] sqlStrArr = new string[2];
            sqlStrArr[0] = "Insert into Version(DocumentID,ID,NAME,iByteVersion,dDate,sModifyUser,dSaveDate,FileType,iSize,FileState,IS_Include_OCR) " +
                           "Values(?,?,?,?,?,?,?,?,?,?,?)";
            // Besides pointing the document at the new version, this statement clears
            // sCheckOutUserName, so a checked-in document keeps no record of who had it out.
            sqlStrArr[1] = "update Document Set CurrentVerID=?,FileType=?,Size=?,CreateDate=?,dModifyDate=?,bCheckState=?,sCheckOutUserName=null where ID=?";
            oleDbParameters[1] = new OleDbParameter[7];
            // The new version's ID becomes the Document's CurrentVerID; the document's own ID is
            // last, for the where clause.
            oleDbParameters[1][0] = new OleDbParameter("ID", fileVersionProperty.ID);
            oleDbParameters[1][1] = new OleDbParameter("FileType", fileVersionProperty.FileType);
            oleDbParameters[1][2] = new OleDbParameter("Size", fileVersionProperty.Size);
            oleDbParameters[1][3] = new OleDbParameter("CreateDate", fileVersionProperty.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            oleDbParameters[1][4] = new OleDbParameter("dModifyDate", fileVersionProperty.ModifyDate.ToString("yyyy-MM-dd HH:mm:ss"));
            oleDbParameters[1][5] = new OleDbParameter("bCheckState", intNewVerNum);
            oleDbParameters[1][6] = new OleDbParameter("ID", fileVersionProperty.DocumentID);
            // The insert and the update go to the helper together as index-matched arrays.
            bool boolEx = impDataBase.ExecuteUpdateSql(sqlStrArr, oleDbParameters);
            return boolEx;
        }
        /// <summary>
        /// 取编辑状态 填写文档状态
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <returns>True:成功,False:失败</returns>
        public bool CheckOutDocument(string docId)
        {
            string sql;
            OleDbParameter[] oleDbParameters;
            bool returnFlag;
            // DocumentIsCheckOut reads this flag back; UndoCheckOutDocument and CheckInDocument
            // both reset it to 0.
            sql = "Update Document set bCheckState=1 Where ID=?";
            oleDbParameters = new OleDbParameter[] { new OleDbParameter("ID", docId) };
            returnFlag = impDataBase.ExecuteUpdateSql(sql, oleDbParameters);
            return returnFlag;
        }
        /// <summary>
        /// 删除所有文档数据
        /// </summary>
        /// <returns>True:成功,False:失败</returns>
        public bool DeleteAllDocument()
        {
            string[] tableNameArr;
            bool blnFlag;
            // Each string is a whole statement rather than a table name. Every table is emptied
            // except Folder, where the row with ObjectID 'root' is kept so the folder tree still
            // has its top node.
            tableNameArr = new string[] { "Delete From Document", "Delete From FullIndex", "Delete From FolderAndDocumentAcl", "Delete From IndexTemplate", "Delete From Version",
                "Delete From FolderIndexTemplateSet", "Delete From FolderAcl", "Delete From Folder Where ObjectID<>'root'", "Delete From DocumentLog", "Delete From LinkModuleDocument" };
            // Only the overall success flag comes back; the helper is not told which statement, if
            // any, failed.
            blnFlag = impDataBase.ExecuteUpdateSql(tableNameArr);
            return blnFlag;
        }
        /// <summary>
        /// 文档状态是否被修改而未签入
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <returns>True:修改未签出,False:未修改</returns>
        public bool DocumentIsCheckOut(string docId)
        {
            string sql;
            OleDbParameter[] oleDbParameters;
            bool blnValue;

            // A result of exactly 1 means checked out; 0 means the ID is missing or the flag is 0.
            sql = "Select count(*) from document where ID=? and bCheckState=1";
            oleDbParameters = new OleDbParameter[] { new OleDbParameter("ID", docId) };
            // The scalar is cast straight to int, so the provider must return the count as a
            // 32-bit integer.
            blnValue = ((int)impDataBase.ExecuteScalar(sql, oleDbParameters)) == 1;
            return blnValue;
        }
        /// <summary>
        /// 获取当前数据库中所有未OCR识别过的文档文件
        /// </summary>
        /// <returns>List(FileVersionProperty)集合</returns>
        public List<FileVersionProperty> GetAllFileForNoOCR()
        {
            // 不显示已发起流程的文件
            string[] sqlStrArr = new string[] {
            	"Select d.ID, v.*, d.has_process from document d, version v where d.ID=v.DocumentID AND d.has_process!=1 AND IS_Include_OCR=0"};
            // The second array names the DataSet table that receives the query result.
            DataSet ds = impDataBase.RunSelectDataSet(sqlStrArr, new string[] { "AllFilesInfoNoInclOCR" });
            // A null DataSet gives a null list, so callers have to tell that apart from an empty
            // list.
            if (ds == null)
            {
                return null;
            }
            else
            {
                // The rows go through the DataSet's XML form before DataObject builds the version
                // objects from it.
                List<FileVersionProperty> lstFile = DataObject.CreateFileVersionObject(ds.GetXml());
                return lstFile;
            }
        }

        /// <summary>
        /// 获取当前已入库的所有文件大小
        /// </summary>
        /// <returns>文件总字节数</returns>
        public long GetAllFileSize()
        {
            string sqlStr;
            sqlStr = "Select sum(iSize) From version";
            long lngReturnValue;
            // SUM over an empty Version table gives a database null rather than 0, so both null
            // and DBNull are mapped to 0 below.
            object objSize = impDataBase.ExecuteScalar(sqlStr);
            lngReturnValue = 0;
            if (objSize != null && objSize != DBNull.Value)
            {
                lngReturnValue = Convert.ToInt64(objSize);
            }
            return lngReturnValue;
        }
        /// <summary>
        /// 获得文档的所有版本对象
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <returns>版本对象集合</returns>
        public List<FileVersionProperty> GetDocumentAllFileVersionInfo(string docId)
        {
            List<FileVersionProperty> lstFile;
            string[] sqlStrArr;
            // The ID is placed inside quotes after EscapeSqlValue doubles any single quote. Rows
            // come newest first because they are sorted by iByteVersion descending.
            sqlStrArr = new string[1] { "Select * from Version Where DocumentID='" + EscapeSqlValue(docId) + "' Order By iByteVersion Desc" };
            DataSet ds = impDataBase.RunSelectDataSet(sqlStrArr, new string[] { "VersionInfo" });
            if (ds == null)
            {
                lstFile = null;
            }
            else
            {
                lstFile = DataObject.CreateFileVersionObject(ds.GetXml());
            }
            return lstFile;
        }
        /// <summary>
        /// 获取文档总数
        /// </summary>
        /// <returns></returns>
        public long GetDocumentCount()
        {
            string sqlStr;
            sqlStr = "Select Count(*) from Document";
            long lngReturnValue;
            // Unlike GetAllFileSize, only a .NET null is mapped to 0 here.
            object objCount = impDataBase.ExecuteScalar(sqlStr);
            lngReturnValue = 0;
            if (objCount != null)
            {
                lngReturnValue = Convert.ToInt64(objCount);
            }
            return lngReturnValue;
        }
        /// <summary>
        /// 获取文档总数
        /// </summary>
        /// <param name="docId">实体主键</param>
        /// <returns>文档数量</returns>
        public int GetDocumentCount(string docId)
        {
            string sqlStr;
            OleDbParameter[] oleDbParameters;
            int intCount;

            // Since ID identifies a document, the count is normally 0 or 1.
            sqlStr = "Select Count(*) from Document where ID=?";
            oleDbParameters = new OleDbParameter[] { new OleDbParameter("ID", docId) };
            object objCount = impDataBase.ExecuteScalar(sqlStr, oleDbParameters);
            intCount = 0;
            if (objCount != null)
            {
                // The count is narrowed through Convert.ToInt16 before being widened back to int.
                intCount = Convert.ToInt16(objCount);
            }
            return intCount;
        }
        /// <summary>
        /// 获取文档信息
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <returns>文档对象</returns>
        public DocumentProperty GetDocumentInfo(string docId)
        {
            string sqlStr;
            DataTable resDatatable;
            DocumentProperty docProperty;
            // DocumentColumns renames the columns, for example FolderID to ParentID and
            // CurrentVerID to FVID, so the DocumentProperty constructor can read the row by those
            // names.
            sqlStr = "Select " + DocumentColumns + " From Document Where ID='" + EscapeSqlValue(docId) + "'";
            resDatatable = impDataBase.RunSelectDataTable(sqlStr);
            if (resDatatable == null)
            {
                docProperty = null;
            }
            else if (resDatatable.Rows.Count == 0)
            {
                docProperty = null;
            }
            else
            {
                // Only the first row is used; this method differs from GetDocumentInfoHasParentID
                // only in passing false instead of true here.
                docProperty = new DocumentProperty(resDatatable.Rows[0],false);
            }
            return docProperty;
        }

        /// <summary>
        /// 获取文档信息，判断是否有所属目录
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <returns>文档对象</returns>
        public DocumentProperty GetDocumentInfoHasParentID(string docId)
        {
            string sqlStr;
            DataTable resDatatable;
            DocumentProperty docProperty;

            // Same query and null handling as GetDocumentInfo.
            sqlStr = "Select " + DocumentColumns + " From Document Where ID='" + EscapeSqlValue(docId) + "'";
            resDatatable = impDataBase.RunSelectDataTable(sqlStr);
            if (resDatatable == null)
            {
                docProperty = null;
            }
            else if (resDatatable.Rows.Count == 0)
            {
                docProperty = null;
            }
            else
            {
                // The true flag is the only difference from GetDocumentInfo.
                docProperty = new DocumentProperty(resDatatable.Rows[0], true);
            }
            return docProperty;
        }
        /// <summary>
        /// 获取文件的最大版本号
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <returns>最大版本号</returns>
        public int GetMaxVersionNo(string docId)
        {
            string sqlStr;
            OleDbParameter[] oleDbParameters;
            int intMaxVer;
            sqlStr = "Select max(iByteVersion) From Version Where DocumentID=?";
            oleDbParameters = new OleDbParameter[] { new OleDbParameter("ID", docId) };
            object objMax = impDataBase.ExecuteScalar(sqlStr, oleDbParameters);
            // Anything that is not a boxed int, such as a null or DBNull from MAX over no rows,
            // counts as 0, which is what lets CheckInDocument start a new document at version 1.
            intMaxVer = objMax is int ? (int)objMax : 0;
            return intMaxVer;
        }
        /// <summary>
        /// 根据主键判断文档是否已经存在
        /// </summary>
        /// <param name="docId">主键</param>
        /// <returns> True:已存在，False:不存在</returns>
        public bool IsExistDocument(string docId)
        {
            bool blnReturnValue;
            blnReturnValue = false;
            OleDbParameter[] oleDbParameters;
            oleDbParameters = new OleDbParameter[] { new OleDbParameter("ID", docId) };
            string sqlCheckStr;
            sqlCheckStr = "Select count(ID) As DocCount From Document Where ID=?";
            object objReturn = impDataBase.ExecuteScalar(sqlCheckStr, oleDbParameters);
            int intCount = 0;
            // A null scalar leaves the result false; otherwise any count above 0 means the
            // document exists.
            if (objReturn != null)
            {
                intCount = (int)objReturn;
                blnReturnValue = intCount > 0;
            }
            return blnReturnValue;
        }

        private bool UpdateDocumentContent(string docId, string content)
        {
            return false;
        }

        /// <summary>
        /// 修改文档当前版本信息
        /// </summary>
        /// <param name="fileVersionProperty">文件版本对象</param>
        /// <returns>返回是否成功</returns>
        public bool SetDocumentCurrentVersion(FileVersionProperty fileVersionProperty)
        {
            string sqlStr;
            OleDbParameter[] oleDbParameters;
            bool blnMethodOk;
            oleDbParameters = new OleDbParameter[7];
            // Unlike CheckInDocument, this update sets iPageCount as well and leaves bCheckState
            // and the check-out user as they are.
            sqlStr = @"Update Document set CurrentVerID=?,iPageCount=?,FileType=?,Size=?,CreateDate=?,
                        dModifyDate=? Where ID=?";
            // The first parameter is the version's own ID, which becomes CurrentVerID; the
            // document ID comes last, for the where clause.
            oleDbParameters[0] = new OleDbParameter("ID", fileVersionProperty.ID);
            oleDbParameters[1] = new OleDbParameter("iPageCount", fileVersionProperty.PageCount);
            oleDbParameters[2] = new OleDbParameter("FileType", fileVersionProperty.FileType);
            oleDbParameters[3] = new OleDbParameter("Size", fileVersionProperty.Size);
            oleDbParameters[4] = new OleDbParameter("CreateDate", fileVersionProperty.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            oleDbParameters[5] = new OleDbParameter("dDate", fileVersionProperty.ModifyDate.ToString("yyyy-MM-dd HH:mm:ss"));
            oleDbParameters[6] = new OleDbParameter("ID", fileVersionProperty.DocumentID);
            blnMethodOk = impDataBase.ExecuteUpdateSql(sqlStr, oleDbParameters);
            return blnMethodOk;
        }
        /// <summary>
        /// 撤销取编辑状态 取消文档状态
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <returns>True:成功,False:失败</returns>
        public bool UndoCheckOutDocument(string docId)
        {
            string sql;
            OleDbParameter[] oleDbParameters;
            bool returnFlag;
            // Only the flag is reset; sCheckOutUserName is cleared only by CheckInDocument.
            sql = "Update Document set bCheckState=0 Where ID=?";
            oleDbParameters = new OleDbParameter[] { new OleDbParameter("ID", docId) };
            returnFlag = impDataBase.ExecuteUpdateSql(sql, oleDbParameters);

            return returnFlag;
        }

        /// <summary>
        /// 更新Doc颜色的值
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <param name="colorValue">颜色值</param>
        public bool UpdateDocColorValue(string docId, int colorValue)
        {
            string sqlStr;
            OleDbParameter[] oleDbParameters;
            bool blnReturnValue;


            sqlStr = "Update document Set iColorValue=? Where ID=?";
            // Value first, then ID, following the order of the placeholders.
            oleDbParameters = new OleDbParameter[] {
							new OleDbParameter("iColorValue", colorValue),
                            new OleDbParameter("ID", docId)
						};
            blnReturnValue = impDataBase.ExecuteUpdateSql(sqlStr, oleDbParameters);
            return blnReturnValue;
        }
        /// <summary>
        /// 更新文档的排序索引号
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <param name="sortIndex">排序的索引号</param>
        public bool UpdateDocSortIndex(string docId, int sortIndex)
        {
            string sqlStr;
            OleDbParameter[] oleDbParameters;
            bool blnReturnValue;

            sqlStr = "Update document Set iSortIndex=? Where ID=?";
            // Sort index first, then ID, to match the placeholder order.
            oleDbParameters = new OleDbParameter[] {
							new OleDbParameter("iSortIndex", sortIndex),
                            new OleDbParameter("ID", docId)
						};
            blnReturnValue = impDataBase.ExecuteUpdateSql(sqlStr, oleDbParameters);
            return blnReturnValue;
        }

        /// <summary>
        /// 更新文档的自动索引信息
        /// 方法执行前请先创建好相应的列
        /// </summary>
        /// <param name="documentProperty">文档属性</param>
        /// <returns>True:成功,False:失败</returns>
        public bool UpdateDocumentAutoIndex(DocumentProperty documentProperty)
        {
            string sqlStr;
            int intCount;
            OleDbParameter[] oleDbParameters;
            bool blnIsOk;
            int k;
            string strData;
            blnIsOk = false;
            // The number of template fields sets how many IndexN columns are written; with none,
            // the method returns false without running any SQL.
            intCount = documentProperty.IndexTemplate.FieldsCount;
            if (intCount == 0)
            {
                return blnIsOk;
            }

            sqlStr = "Update Document Set ";
            oleDbParameters = new OleDbParameter[intCount + 1];
            // Index0 is written outside the loop so that every later column can be prefixed with a
            // comma.
            sqlStr += "Index0=@Index0"; //第一个自动索引值
            // Index0's value is passed unchanged, while the loop below turns each other value into
            // a string, so a null Value there would throw at ToString.
            oleDbParameters[0] = new OleDbParameter("Index0", documentProperty.IndexTemplate[0].Value);

            for (k = 1; k < intCount; k++)
            {
                strData = documentProperty.IndexTemplate[k].Value.ToString();
                // With three fields the finished statement reads "Update Document Set
                // Index0=@Index0,Index1=@Index1,Index2=@Index2 where ID=@ID", with four parameters
                // in that order.
                sqlStr = sqlStr + ",Index" + k.ToString() + "=@Index" + k.ToString();
                oleDbParameters[k] = new OleDbParameter("Index" + k.ToString(), strData);
            }
            sqlStr += " where ID=@ID";
            // The ID goes in the last slot, index intCount, which the array was sized one larger
            // to hold.
            oleDbParameters[intCount] = new OleDbParameter("ID", documentProperty.ID);
            blnIsOk = impDataBase.ExecuteUpdateSql(sqlStr, oleDbParameters);
            return blnIsOk;
        }
        /// <summary>
        /// 更新文档信息
        /// </summary>
        /// <param name="documentProperty">文档对象</param>
        /// <returns>True成功 ，False失败</returns>
        public bool UpdateDocumentInfo(DocumentProperty documentProperty)
        {
            string sql;
            OleDbParameter[] oleDbParameters;
            bool returnFlag;

            // Eight values for the eight placeholders, in statement order; the ID stays last for
            // the where clause.
            oleDbParameters = new OleDbParameter[8];
            sql = @"Update Document Set wzh_sName=?, Title=?, dModifyDate=?, 
                Size=?, sDescription=?, iColorValue=?, iPageCount=? Where ID=?";
            oleDbParameters[0] = new OleDbParameter("wzh_sName", documentProperty.Name_sName);
            oleDbParameters[1] = new OleDbParameter("Title", documentProperty.Title);
            oleDbParameters[2] = new OleDbParameter("dModifyDate", documentProperty.ModifyDate.ToString("yyyy-MM-dd HH:mm:ss"));
            oleDbParameters[3] = new OleDbParameter("Size", documentProperty.Size);
            oleDbParameters[4] = new OleDbParameter("sDescription", documentProperty.Description);
            // The names "Survey" and "sPageCount" differ from the iColorValue and iPageCount
            // columns; only the position in the array decides which column gets the value.
            oleDbParameters[5] = new OleDbParameter("Survey", documentProperty.ColorValue);
            oleDbParameters[6] = new OleDbParameter("sPageCount", documentProperty.PageCount);
            oleDbParameters[7] = new OleDbParameter("ID", documentProperty.ID);
            returnFlag = impDataBase.ExecuteUpdateSql(sql, oleDbParameters);

            return returnFlag;
        }

        /// <summary>
        /// 文档表的列，以 DocumentProperty 读取的名称返回
        /// </summary>
        private const string DocumentColumns = "ID,FolderID As ParentID,CurrentVerID As FVID,wzh_sName As Name,Title As DTI,CreateDate,dModifyDate As ModifyDate,CreateUser,"
            + "FileType As DocumentType,Size,bCheckState As DocumentState,sDescription As Meno,iSortIndex As SortIndex,iColorValue As ColorValue,iPageCount As PageCount,LinkFlag As IsDocumentLink";

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. A null input returns null, which string concatenation then turns into an empty ID.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
