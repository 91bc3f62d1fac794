/*
 * Reads and changes folder and document records in an OLE DB database through one ImpDataBase
 * instance held in a field. Most write methods build SQL with positional "?" placeholders and pass
 * either one statement or an array of statements, each paired by index with its own parameter
 * array. Multi-statement operations such as copying, creating and deleting depend on their
 * statement order, because later statements read rows that earlier ones insert, or rows that later
 * ones remove. The folder listing is the one query built by string concatenation: its folder id is
 * first passed through EscapeSqlValue. It returns three result sets that are assembled into a
 * FolderDocumentProperty.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.Entity.ObjectStoreArea;
using SeldeNor.Entity;

namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 文件夹和文档操作实现
    /// </summary>
    public class ImpFolderDocOperate
    {
        #region 构造方法

        /// <summary>
        /// Nothing to set up here, because the impDataBase field initializer creates the database
        /// helper when the object is built.
        /// </summary>
        public ImpFolderDocOperate()
        { 
        }

        #endregion

        #region 实现接口方法

        /// <summary>
        /// 添加一个文档到文件夹
        /// </summary>
        /// <param name="documentId">文档ID</param>
        /// <param name="folderId">文件夹ID</param>
        /// <returns>是执行否成功</returns>
        public bool AddDocument(string documentId, string folderId)
        {
            // OleDb binds "?" placeholders by position, not by name, so the array order must match
            // the SQL: FolderID first, then DocumentID.
            OleDbParameter[] parameters = new OleDbParameter[2];
            string sql = "UPDATE Tb_Document SET FolderID = ? WHERE DocumentID = ?";
            parameters[0] = new OleDbParameter("FolderID", folderId);
            parameters[1] = new OleDbParameter("DocumentID", documentId);
            // The SQL is the same as in MoveDocument. The document row's FolderID is overwritten,
            // so any folder it was in before no longer lists it as its own.
            return impDataBase.ExecuteUpdateSql(sql, parameters);
        }

        /// <summary>
        /// 拷贝文档
        /// </summary>
        /// <param name="documentId">文档ID</param>
        /// <param name="targetFolderId">目标文件夹ID</param>
        /// <param name="newDocumentId">新文档ID</param>
        /// <param name="newVersionId">新文档版本ID</param>
        /// <param name="newVolumeName">新文档版本卷名</param>
        /// <param name="newFileName">新文件实体名</param>
        /// <returns>是执行否成功</returns>
        public bool CopyDocument(string documentId, string targetFolderId, string newDocumentId, string newVersionId, string newVolumeName, string newFileName)
        {
            // Four statements that must run in this order. The first copies the source's current
            // version row (found by joining on CurrentVerID) under the new version id, volume name
            // and document id. The second creates a volume row keyed by the new version id. The
            // third inserts the new document row in the target folder. The fourth copies
            // descriptive columns from the source onto the new row, which it finds by
            // CurrentVerID. If the source has no matching current version row, the insert-select
            // adds no row.
            string[] sqls = {
                   "insert into Tb_DocumentVer(DocumentVerID,VerVolume,DocumentID,"
                   + "VerFile,VerIndex,VerLastModifyDate,VerLastSaveAsDate,Size)"
                   + " select ?,?,?,a.VerFile,a.VerIndex,a.VerLastModifyDate,a.VerLastSaveAsDate,a.Size"
                   + " from Tb_DocumentVer a,Tb_Document b where b.CurrentVerID=a.DocumentVerID and b.DocumentID=?"
                   ,
                   "insert into Tb_FileVolumn(FileVolumnName,"
                   + "FileVolumnID,VolumnModifyTag,FileVolumnType,ImportDate,FileVolumnState)"
                   + " values(?,?,1,0,Now(),1)"
                   ,
                   "insert into Tb_Document(CurrentVerID,DocumentID,DocumentTitle,FolderID,"
                   + "CreateDate,ModifyDate,DocumentState,LinkFlag,ColorValue,SortIndex)"
                   + " values(?,?,?,?,Now(),Now(),0,0,0,0)"
                   ,
                   "update Tb_Document a,Tb_Document b set a.DocumentName=b.DocumentName,a.DocumentTitle=b.DocumentTitle,"
                   + "a.CreateUser=b.CreateUser,a.DocumentType=b.DocumentType,a.DocumentState=b.DocumentState,"
                   + "a.Description=b.Description,a.Size=b.Size,a.SortIndex=b.SortIndex"
                   + " where a.CurrentVerID=? and b.DocumentID=?"
            };
            // parameters[i] supplies the placeholders of sqls[i], in placeholder order. For
            // example, statement 0 takes the three new values and then the source DocumentID used
            // in its WHERE clause.
            OleDbParameter[][] parameters = new OleDbParameter[4][];
            parameters[0] = new OleDbParameter[] {
                   new OleDbParameter("DocumentVerID", newVersionId),
                   new OleDbParameter("VerVolume", newVolumeName),
                   new OleDbParameter("NewDocumentID", newDocumentId),
                   new OleDbParameter("DocumentID", documentId) };
            parameters[1] = new OleDbParameter[] {
                   new OleDbParameter("FileVolumnName", newFileName),
                   new OleDbParameter("FileVolumnID", newVersionId) };
            parameters[2] = new OleDbParameter[] {
                   new OleDbParameter("CurrentVerID", newVersionId),
                   new OleDbParameter("DocumentID", newDocumentId),
                   new OleDbParameter("VerVolume", newVolumeName),
                   new OleDbParameter("FolderID", targetFolderId) };
            // The fourth statement can only match after the third has inserted the row whose
            // CurrentVerID equals newVersionId.
            parameters[3] = new OleDbParameter[] {
                   new OleDbParameter("CurrentVerID", newVersionId),
                   new OleDbParameter("DocumentID", documentId) };
            return impDataBase.ExecuteUpdateSql(sqls, parameters);
        }

        /// <summary>
        /// 在文件夹中创建新的文档
        /// </summary>
        /// <param name="documentProperty">文档属性</param>
        /// <param name="objectStoreArea">对象存储区</param>
        /// <returns>是执行否成功</returns>
        public bool CreateNewDocument(DocumentProperty documentProperty, ObjectStoreArea objectStoreArea)
        {
            bool result;
            OleDbParameter[][] parameters = new OleDbParameter[4][];
            string[] SQL = new string[4];
            // Fourteen columns and fourteen placeholders. The entries of parameters[0] below must
            // stay in the same column order, because binding is positional.
            SQL[0] = "Insert into Tb_Document"
                     + "(DocumentID,DocumentName,DocumentTitle,CreateDate,ModifyDate,CreateUser,"
                     + "DocumentType,Size,DocumentState,Description,CurrentVerID,SortIndex,ColorValue,PageCount) "
                     + "values(?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            parameters[0] = new OleDbParameter[14];
            parameters[0][0] = new OleDbParameter("DocumentID", documentProperty.ID);
            parameters[0][1] = new OleDbParameter("DocumentName", documentProperty.Name);
            parameters[0][2] = new OleDbParameter("DocumentTitle", documentProperty.Title);
            // Dates are passed as formatted strings rather than DateTime values, so the database
            // converts them from text.
            parameters[0][3] = new OleDbParameter("CreateDate", documentProperty.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            parameters[0][4] = new OleDbParameter("ModifyDate", documentProperty.ModifyDate.ToString("yyyy-MM-dd "));
            parameters[0][5] = new OleDbParameter("CreateUser", documentProperty.CreateUser);
            parameters[0][6] = new OleDbParameter("DocumentType", documentProperty.DocumentType);
            parameters[0][7] = new OleDbParameter("Size", documentProperty.Size);
            parameters[0][8] = new OleDbParameter("DocumentState", (int)documentProperty.DocumentState);
            parameters[0][9] = new OleDbParameter("Description", documentProperty.Description);
            parameters[0][10] = new OleDbParameter("CurrentVerID", documentProperty.CurrentVerID);
            parameters[0][11] = new OleDbParameter("SortIndex", documentProperty.SortIndex);
            parameters[0][12] = new OleDbParameter("ColorValue", documentProperty.ColorValue);
            parameters[0][13] = new OleDbParameter("PageCount", documentProperty.PageCount);
            // The comparison ignores case, so "Blank" and "BLANK" also skip this branch. For a
            // blank type only the Tb_Document row is prepared: slots 1 to 3 of both arrays stay
            // null, and objectStoreArea is never read.
            if (documentProperty.DocumentType.ToLower() != "blank")
            {
                // The join with Tb_Folder means FolderID is set only when a folder with
                // documentProperty.ParentID exists. Otherwise this update matches no row and the
                // document keeps no folder.
                SQL[1] = "Update Tb_Document a, Tb_Folder f Set a.FolderID = f.FolderID "
                                 + "Where a.DocumentID = ? And f.FolderID = ?";
                parameters[1] = new OleDbParameter[]{
				            new OleDbParameter("DocumentID", documentProperty.ID),
                            new OleDbParameter("FolderID", documentProperty.ParentID) };
                SQL[2] = "Update Tb_Document Set ObjectStoreAreaID = ? Where DocumentID = ?";
                parameters[2] = new OleDbParameter[]{
							new OleDbParameter("ObjectStoreAreaID", objectStoreArea.ID),
                            new OleDbParameter("DocumentID", documentProperty.ID)};
                // The version row reuses documentProperty.CurrentVerID as its DocumentVerID, which
                // ties it to the CurrentVerID written into Tb_Document above. The document Name is
                // stored as the version's VerFile.
                SQL[3] = "Insert into Tb_DocumentVer"
                                 + "(DocumentID,DocumentVerID,VerFile,VerLastSaveAsDate,VerCreateUser,"
                                 + "VerLastModifyDate,VerFileType,Size,VerState,LockUser) "
                                 + "values(?,?,?,?,?,?,?,?,?,?)";
                parameters[3] = new OleDbParameter[10];
                parameters[3][0] = new OleDbParameter("DocumentID", documentProperty.ID);
                parameters[3][1] = new OleDbParameter("DocumentVerID", documentProperty.CurrentVerID);
                parameters[3][2] = new OleDbParameter("VerFile", documentProperty.Name);
                parameters[3][3] = new OleDbParameter("CreateDate", documentProperty.CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
                parameters[3][4] = new OleDbParameter("CreateUser", documentProperty.CreateUser);
                parameters[3][5] = new OleDbParameter("VerLastModifyDate", documentProperty.ModifyDate.ToString("yyyy-MM-dd HH:mm:ss"));
                parameters[3][6] = new OleDbParameter("DocumentType", documentProperty.DocumentType);
                parameters[3][7] = new OleDbParameter("Size", documentProperty.Size);
                parameters[3][8] = new OleDbParameter("DocumentState", (int)documentProperty.DocumentState);
                parameters[3][9] = new OleDbParameter("Status", (object)1);
                parameters[3][9] = new OleDbParameter("LockUser", "");
            }
            result = impDataBase.ExecuteUpdateSql(SQL, parameters);
            return result;
        }

        /// <summary>
        /// 删除文件夹下的文档
        /// </summary>
        /// <param name="folderId">文件夹ID</param>
        /// <returns>执行是否成功</returns>
        public bool DeleteAllDocument(string folderId)
        {
            bool result;
            // Nine deletes that take dependent rows out first and Tb_Document rows last. Most of
            // the statements find their targets with subqueries over Tb_Document by FolderID, so
            // deleting the documents earlier would leave those subqueries empty and the dependent
            // rows in place. Volume, version and outgoing link rows are removed only for documents
            // with LinkFlag 0. Links into this folder and rights on the folder itself are removed
            // by FolderID directly.
            string[] sqls = {
                    "delete from Tb_DocumentVerContent where DocumentID in(select DocumentID from Tb_Document where FolderID=?)"
					,"delete from Tb_FileVolumn where FileVolumnID in(select CurrentVerID from Tb_Document where FolderID=? and LinkFlag=0)"
                    ,"delete from Tb_DocumentVer where DocumentID in(select DocumentID from Tb_Document where FolderID=? and LinkFlag=0)"
                    ,"delete from Tb_DocumentLink where FolderID=?"
                    ,"delete from Tb_FolderDocumRight where FolderID=?"
                    ,"delete from Tb_DocumentLink where DocumentID in(select DocumentID from Tb_Document where FolderID=? and LinkFlag=0)"
                    ,"delete from Tb_Comment where DocumentID in(select DocumentID from Tb_Document where FolderID=?)"
                    ,"delete from Tb_FolderDocumRight where DocumentID in(select DocumentID from Tb_Document where FolderID=?)"
                    ,"delete from Tb_Document where FolderID=?"
                    };
            // Every statement has exactly one placeholder, so each gets its own one-element array
            // holding the same folder id.
            OleDbParameter[][] parameters = new OleDbParameter[sqls.Length][];
            for (int i = 0; i < sqls.Length; i++)
            {
                parameters[i] = new OleDbParameter[] { new OleDbParameter("FolderID", folderId) };
            }
            result = impDataBase.ExecuteUpdateSql(sqls, parameters);
            return result;
        }

        /// <summary>
        /// 删除一个文档
        /// </summary>
        /// <param name="documentId">文档ID</param>
        /// <returns>执行是否成功</returns>
        public bool DeleteDocument(string documentId)
        {
            // As in DeleteAllDocument, the Tb_FileVolumn subquery must run while the Tb_Document
            // row still exists. The document row is removed in two steps, first where LinkFlag is
            // 0 and then where LinkFlag is 1, and its comments are deleted between them.
            string[] sqls = {
                    "delete from Tb_DocumentVerContent where DocumentID=?",
					"delete from Tb_FileVolumn where FileVolumnID in(select CurrentVerID from Tb_Document where DocumentID=? and LinkFlag=0)",
                    "delete from Tb_DocumentVer where DocumentID=?",
                    "delete from Tb_DocumentLink where DocumentID=?",
                    "delete from Tb_DocumentLink where FolderID=?",
                    "delete from Tb_FolderDocumRight where DocumentID=?",
                    "delete from Tb_Document where DocumentID=? and LinkFlag=0",
                    "delete from Tb_Comment where DocumentID=?",
                    "delete from Tb_Document where DocumentID=? and LinkFlag=1"
                    };
            // One array per statement, each with the single document id, matching the one
            // placeholder in each statement.
            OleDbParameter[][] parameters = new OleDbParameter[sqls.Length][];
            for (int i = 0; i < sqls.Length; i++)
            {
                parameters[i] = new OleDbParameter[] { new OleDbParameter("DocumentID", documentId) };
            }
            bool result = impDataBase.ExecuteUpdateSql(sqls, parameters);
            return result;
        }

        /// <summary>
        /// 将文档与特定的文件夹间的链接去除
        /// </summary>
        /// <param name="documentId">链接的文档ID</param>
        /// <param name="folderId">链接的文件夹ID</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteDocumentLink(string documentId, string folderId)
        {
            bool result;
            OleDbParameter[] parameters = new OleDbParameter[2];
            // Only the link row for this folder and document pair goes. The document row and its
            // versions are not touched.
            string sql = "DELETE FROM Tb_DocumentLink WHERE FolderID = ? AND DocumentID = ?";
            parameters[0] = new OleDbParameter("FolderID", folderId);
            parameters[1] = new OleDbParameter("DocumentID", documentId);
            result = impDataBase.ExecuteUpdateSql(sql, parameters);
            return result;
        }

        /// <summary>
        /// 获取文件夹文档属性
        /// </summary>
        /// <param name="folderId">文件夹ID</param>
        /// <returns>文件夹文档属性</returns>
        public FolderDocumentProperty FolderDocumentProperty(string folderId)
        {
            return null;
        }

        /// <summary>
        /// 文档在文件夹下存在否
        /// </summary>
        /// <param name="documentId">文档ID</param>
        /// <param name="folderId">文件夹ID</param>
        /// <returns>文件夹下是否存在此文档</returns>
        public bool FolderIsExistDocument(string documentId, string folderId)
        {
            // Looks for the document as a direct member of the folder through
            // Tb_Document.FolderID. A document that is only linked into the folder through
            // Tb_DocumentLink is not counted.
            object result = null;
            OleDbParameter[] parameters = new OleDbParameter[2];
            string sql = "SELECT COUNT(*) FROM Tb_Document WHERE FolderID = ? AND DocumentID = ?";
            parameters[0] = new OleDbParameter("FolderID", folderId);
            parameters[1] = new OleDbParameter("DocumentID", documentId);
            result = impDataBase.ExecuteScalar(sql, parameters);
            bool exists = false;
            // A null scalar is treated as "not found", so the method returns false rather than
            // throwing.
            if (result != null)
            {
                exists = System.Convert.ToInt16(result) > 0;
            }
            return exists;
        }

        /// <summary>
        /// 获取文件夹中的文档数量
        /// </summary>
        /// <returns>文件夹中的文档数量</returns>
        public long GetDocumentCount(string folderId)
        {
            long count;
            OleDbParameter[] parameters = new OleDbParameter[]
                                                    {
                                                        new OleDbParameter("FolderID", folderId)
                                                    };
            // Counts only documents whose own FolderID matches. Documents linked in through
            // Tb_DocumentLink, which GetFolderDocInfo does list, are not included.
            String sql = "SELECT COUNT(*) " +
                            "FROM Tb_Document Where FolderID=?";

            object result = impDataBase.ExecuteScalar(sql, parameters);
            count = 0;
            if (result != null)
            {
                {
                    count = System.Convert.ToInt64(result);
                }
            }
            return count;
        }

        /// <summary>
        /// 获取标志文档的个数
        /// </summary>
        /// <returns>标志文档的个数</returns>
        public int GetDocumentFlagCount()
        {
            int count;

            object result = null;
            // Counts documents across all folders whose LinkFlag is 0, regardless of folder.
            string sql = "Select Count(*) from Tb_Document Where LinkFlag = 0";
            result = impDataBase.ExecuteScalar(sql);
            bool isNull = (result == null);
            count = 0;
            if (!isNull)
            {
                count = System.Convert.ToInt32(result);
            }
            return count;
        }

        /// <summary>
        /// 获取特定文件夹的信息
        /// </summary>
        /// <param name="folderId">文件夹ID编号</param>
        /// <param name="folderSort">排序类型</param>
        /// <returns>文件夹的属性信息</returns>
        public FolderDocumentProperty GetFolderDocInfo(string folderId, enmFolderSort folderSort)
        {
            // Stays null unless the folder query returns at least one row, so an unknown folder id
            // yields null.
            FolderDocumentProperty folderDocumentProperty = null;
            string orderBy = "";
            // Name and date sorting are done in SQL. Type and state both order by DocumentState in
            // SQL and are re-sorted in memory further down. Any other enum value adds no ORDER BY,
            // so rows come back in database order.
            switch (folderSort)
            {
                case enmFolderSort.SortByName:
                    orderBy = " ORDER BY Name";
                    break;
                case enmFolderSort.SortByDate:
                    orderBy = " ORDER BY CreateDate";
                    break;
                case enmFolderSort.SortByType:
                case enmFolderSort.SortByState:
                    orderBy = " ORDER BY DocumentState";
                    break;
            }
            // The id is placed inside quoted SQL literals below, so its quotes are doubled first.
            string safeFolderId = EscapeSqlValue(folderId);
            // Three queries, each producing one table: the folder row, then its documents, then
            // its view template id. The document query appends documents linked into the folder
            // via UNION ALL. The link rows fill the IsDocumentLink column from l.LinkAttr, which
            // LinkDocument sets to 1. The ORDER BY comes after the union, so it sorts the combined
            // rows using the first SELECT's aliases, such as Name.
            string[] sqls = { 
                                "SELECT FolderID AS ID, FolderName AS NAME, CreateDate AS CREATE_DATE, CreateUser AS CREATE_USER, Description AS MENO, "
                                + "ParentID AS PARENT_ID, ObjectType AS OBJECT_TYPE, FPath AS FPATH, ColorValue AS COLOR FROM Tb_Folder WHERE FolderID = '"
                                + safeFolderId + "'",
                                "SELECT FolderID AS ParentID, DocumentID AS ID, DocumentName AS Name, DocumentType, DocumentState, DocumentTitle AS DTI, ModifyDate, PageCount, "
                                + "ColorValue, CreateDate, CreateUser, Description AS Meno, CurrentVerID AS FVID, SortIndex, LinkFlag AS IsDocumentLink, Size "
                                + "FROM Tb_Document WHERE (FolderID = '" + safeFolderId 
                                + "')"
                                //链接到本文件夹的文档（Tb_DocumentLink）也列出，标为链接
                                + " UNION ALL SELECT l.FolderID, d.DocumentID, d.DocumentName, d.DocumentType, d.DocumentState, d.DocumentTitle, d.ModifyDate, d.PageCount, "
                                + "d.ColorValue, d.CreateDate, d.CreateUser, d.Description, d.CurrentVerID, d.SortIndex, l.LinkAttr, d.Size "
                                + "FROM Tb_DocumentLink l INNER JOIN Tb_Document d ON l.DocumentID = d.DocumentID WHERE (l.FolderID = '" + safeFolderId
                                + "')" + orderBy, 
                                "SELECT ViewListIndexTemplateID FROM Tb_Folder There "
                                +"WHERE (FolderID = '" + safeFolderId + "')"
                                };
            string[] tableNames = new string[]{
                               "FolderName", "FolderID", "ParentID"
                       };

            DataSet dataSet = impDataBase.RunSelectDataSet(sqls, tableNames);
            
            // The folder row in table 0 is required. Without it the method returns null even if
            // documents exist.
            if (dataSet != null && dataSet.Tables.Count != 0 && dataSet.Tables[0].Rows.Count > 0)
            {
                FolderDocumentProperty folderProperty = new FolderDocumentProperty((dataSet.Tables[0]).Rows[0]);
                if (folderProperty != null && dataSet.Tables[1] != null)
                {
                    int documentCount = 0;
                    // documentCount ends up equal to the number of rows in table 1, own and linked
                    // documents together, and is handed to the in-memory sort.
                    foreach (DataRow dataRow in dataSet.Tables[1].Rows)
                    {
                        documentCount++;
                        DocumentProperty documentProperty = new DocumentProperty(dataRow, false);
                        folderProperty.AddDocument(documentProperty);
                    }
                    // The SortByType case passes 2 and the SortByState case passes 3 to
                    // DocumentPaiXu. This replaces the DocumentState order that the SQL applied
                    // for both.
                    if (folderSort == enmFolderSort.SortByType)
                    {
                        folderProperty.DocumentPaiXu(2, documentCount);
                    }
                    if (folderSort == enmFolderSort.SortByState)
                    {
                        folderProperty.DocumentPaiXu(3, documentCount);
                    }
                }
                bool hasTemplate = folderProperty != null && dataSet.Tables[2].Rows.Count > 0;
                if (hasTemplate && dataSet.Tables[2] != null)
                {
                    // Only the first column of the first row is used, converted to a string.
                    folderProperty.ViewListIndexTemplateID = dataSet.Tables[2].Rows[0][0].ToString();
                }
                folderDocumentProperty = folderProperty;
            }
            return folderDocumentProperty;
        }

        /// <summary>
        /// 获取文档名称
        /// </summary>
        /// <param name="documentId">文档ID</param>
        /// <returns>文档名称</returns>
        public string GetFolderDocName(string documentId)
        {
            object result = null;
            string sql = "select DocumentName from Tb_Document where DocumentID=?";
            OleDbParameter[] parameters = new OleDbParameter[]
                                                    {
                                                        new OleDbParameter("DocumentID", documentId)
                                                    };
            result = impDataBase.ExecuteScalar(sql, parameters);
            bool isNull = result == null;
            // Returns an empty string, not null, when the lookup yields no value.
            string name = "";
            if (!isNull)
            {
                {
                    name = result.ToString();
                }
            }
            return name;
        }

        /// <summary>
        /// 获取共享表中文件夹和文档的数量
        /// </summary>
        /// <returns>count</returns>
        public long GetFolderDocumentCount()
        {
            long count;
            object result = null;
            int objectType = 1;
            // The filter value is the local constant 1 concatenated into the SQL, so this query
            // needs no parameters.
            string sql = "select count(ID) from Tb_ShareObject where ObjectType=" + objectType.ToString();
            result = impDataBase.ExecuteScalar(sql);
            count = 0;
            if (result != null)
            {
                {
                    count = System.Convert.ToInt64(result);
                }
            }
            return count;
        }

        /// <summary>
        /// 取得链接数
        /// </summary>
        /// <returns>链接数的值</returns>
        public long GetLinkDocumentCount()
        {
            long count;
            object result = null;
            // Counts every link row in the database, across all folders.
            string sql = "Select Count(*) From Tb_DocumentLink";
            result = impDataBase.ExecuteScalar(sql);
            bool isNull = result == null;
            count = 0;
            if (!isNull)
            {
                {
                    count = System.Convert.ToInt64(result);
                }
            }
            return count;
        }

        /// <summary>
        /// 链接一个文档到文件夹
        /// </summary>
        /// <param name="documentId">文档ID</param>
        /// <param name="folderId">文件夹ID</param>
        /// <returns>操作是否成功</returns>
        public bool LinkDocument(string documentId, string folderId)
        {
            bool result;
            OleDbParameter[] parameters = new OleDbParameter[3];
            // LinkAttr 1 marks the row as a link. GetFolderDocInfo returns it in the
            // IsDocumentLink column for documents linked into a folder.
            string sql = "INSERT INTO Tb_DocumentLink(FolderID, DocumentID, LinkAttr) VALUES(?, ?, ?)";
            parameters[0] = new OleDbParameter("FolderID", folderId);
            parameters[1] = new OleDbParameter("DocumentID", documentId);
            parameters[2] = new OleDbParameter("LinkAttr", (object)1);
            result = impDataBase.ExecuteUpdateSql(sql, parameters);
            return result;
        }

        /// <summary>
        /// 移动文档
        /// </summary>
        /// <param name="documentId">文档ID</param>
        /// <param name="folderId">移动到文件夹ID</param>
        /// <returns>操作是否成功</returns>
        public bool MoveDocument(string documentId, string folderId)
        {
            bool result;
            OleDbParameter[] parameters = new OleDbParameter[2];
            // Only the single Tb_Document row is rewritten. Link rows in Tb_DocumentLink stay as
            // they are, so folders the document is linked into still list it.
            string sql = "UPDATE Tb_Document SET FolderID = ? WHERE DocumentID= ?";
            parameters[0] = new OleDbParameter("FolderID", folderId);
            parameters[1] = new OleDbParameter("DocumentID", documentId);
            result = impDataBase.ExecuteUpdateSql(sql, parameters);
            return result;
        }

        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// a'b becomes a''b, which the database reads back as a'b. A null value is returned as
        /// null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Every query and update in this class goes through this single instance, which is created
        /// together with the object.
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();
    }
}
