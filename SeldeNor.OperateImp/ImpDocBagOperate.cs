/*
 * Stores and reads document bags (rows of SeldeNorDocBag) and the document entries inside them
 * (rows of SeldeNorDoc) through the single OLE DB helper held in impDataBase. Writes and some
 * lookups bind positional '?' parameters, while the other statements are built as SQL text with
 * each value wrapped in single quotes after EscapeSqlValue doubles any quote inside it. Every
 * reader maps a bag row to a DocumentBag, turning the stored type text "Internal" into
 * InternalType and any other text into UserDefine, which is the reverse of what CreateDocumentBag
 * writes. Queries return null when the helper returns no reader, table or dataset, and they
 * dispose what they read in finally blocks.
 */
using System;
using System.Collections.Generic;
using SeldeNor.Entity;
using SeldeNor.Entity.FolderAndDocument;
using System.Data;
using System.Data.OleDb;
using SeldeNor.Utility;
namespace SeldeNor.OperateImp
{
    public class ImpDocBagOperate
    {
        /// <summary>
        /// Database helper that every method here goes through; it is created with the object, so
        /// each ImpDocBagOperate instance has its own.
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();
        /// <summary>
        /// ImpDocBagOperate默认构造函数
        /// </summary>
        public ImpDocBagOperate() { }

        /// <summary>
        /// 创建新文档包
        /// </summary>
        /// <param name="documentBag">文档包对象</param>
        /// <returns>真为成功，假为失败</returns>
        public bool CreateDocumentBag(DocumentBag documentBag)
        {
            bool flag = false;
            // OLE DB binds '?' placeholders by position, not by name, so the six array slots must
            // follow the column order of the insert; the names given to the parameters are only
            // labels.
            OleDbParameter[] arrayParameter = new OleDbParameter[6];
            string sql = "insert into SeldeNorDocBag(DocBagID,DocBagName,Description,DocBagType," + "CreateUser,ImageIndex) values(?,?,?,?,?,?)";

            arrayParameter[0] = new OleDbParameter("DocBagID", documentBag.ID);
            arrayParameter[1] = new OleDbParameter("DocBagName", documentBag.Name);
            arrayParameter[2] = new OleDbParameter("Description", documentBag.Description);
            // The enum is stored as text: InternalType becomes "Internal" and any other value
            // becomes "UserDefine". The readers below reverse this by testing only for "Internal".
            arrayParameter[3] = new OleDbParameter("DocBagtype",(documentBag.DocBagType==enmDocumentBagType.InternalType?"Internal":"UserDefine"));
            arrayParameter[4] = new OleDbParameter("CreateUser", documentBag.CreateUser);
            // New bags always get ImageIndex 0, whatever the DocumentBag object holds.
            arrayParameter[5] = new OleDbParameter("ImageIndex", 0);
            flag = impDataBase.ExecuteUpdateSql(sql, arrayParameter);
            return flag;
        }
        /// <summary>
        /// 删除文档包
        /// </summary>
        /// <param name="docBagId">文档包ID</param>
        /// <returns>真为成功，假为失败</returns>
        public bool DeleteDocumentBag(string docBagId)
        {
            bool flag = false;
            string[] sqls;
            sqls = new string[2];
            // The bag's document entries are deleted before the bag row itself, and both
            // statements go to the helper together in one call. "Delete *" is the Access/Jet form
            // of DELETE.
            sqls[0] = "Delete *  From SeldeNorDoc Where DocBagID=" + "'" + EscapeSqlValue(docBagId) + "'";
            sqls[1] = "Delete *  From SeldeNorDocBag Where DocBagID=" + "'" + EscapeSqlValue(docBagId) + "'";
            flag = impDataBase.ExecuteUpdateSql(sqls);
            return flag;
        }

        /// <summary>
        /// 更新文档包显示名
        /// </summary>
        /// <param name="documentBag">文档包对象</param>
        /// <returns>真为成功，假为失败</returns>
        public bool UpdateDocumentBag(DocumentBag documentBag)
        {
            bool flag = false;
            OleDbParameter[] arrayParameter = new OleDbParameter[4];

            // The three SET values come first and the ID comes last because of the WHERE clause,
            // and the parameter array below follows that order. DocBagType and ImageIndex are left
            // unchanged.
            string sql = "Update SeldeNorDocBag Set DocBagName=?,Description=?,CreateUser=? Where DocBagID=?";

            arrayParameter[0] = new OleDbParameter("DocBagName", documentBag.Name);
            arrayParameter[1] = new OleDbParameter("Description", documentBag.Description);
            arrayParameter[2] = new OleDbParameter("CreateUser", documentBag.CreateUser);
            arrayParameter[3] = new OleDbParameter("DocBagID", documentBag.ID);
            flag = impDataBase.ExecuteUpdateSql(sql, arrayParameter);
            return flag;
        }

        /// <summary>
        /// 得到文档包基本信息
        /// 该基本信息包括文档包下的文档的基本信息
        /// 不包括文档的本身对象的信息
        /// 该方法只需读取一次数据库
        /// </summary>
        /// <param name="docBagId">文档包ID</param>
        /// <returns>文档包信息</returns>
        public DocumentBag GetDocBagInfo(string docBagId)
        {

            DocumentBag documentBag = null;
            DataSet dataSet = null;
            try
            {
                string[] arrayCommand;
                // Two SELECTs run in one call, and arrayReceive names the resulting tables by
                // index: the first command fills "DocBag" and the second fills "Doc".
                arrayCommand = new string[2];
                arrayCommand[0] = "Select DocBagID,DocBagName,Description,DocBagType,CreateUser,ImageIndex From SeldeNorDocBag Where DocBagID=" + "'" + EscapeSqlValue(docBagId) + "'";
                // Besides every SeldeNorDoc column, this query adds DocID and DocName a second
                // time under the aliases ID and Name, and it returns the documents sorted by
                // DocName.
                arrayCommand[1] = "Select *,DocID As ID,DocName As Name From SeldeNorDoc Where DocBagID=" + "'" + EscapeSqlValue(docBagId) + "'" + " Order By DocName";
                string[] arrayReceive;
                arrayReceive = new string[2];
                arrayReceive[0] = "DocBag";
                arrayReceive[1] = "Doc";
                dataSet = impDataBase.RunSelectDataSet(arrayCommand, arrayReceive);
                // Null is returned when the helper gives no dataset, when the dataset has no
                // tables, or when no bag row matches the ID. A bag that exists but has no
                // documents is still returned, just with nothing added to it.
                if (dataSet == null)
                {
                    return null;
                }
                if (dataSet.Tables.Count == 0)
                {
                    return null;
                }
                if (dataSet.Tables["DocBag"].Rows.Count == 0)
                {
                    return null;
                }
                // Only the first matching bag row is used.
                DataRow dataRow = dataSet.Tables["DocBag"].Rows[0];
                documentBag = new DocumentBag(dataRow["DocBagID"].ToString(),dataRow["DocBagName"].ToString(),
                    dataRow["Description"].ToString(), dataRow["CreateUser"].ToString(), (dataRow["DocBagType"].ToString() == "Internal" ? enmDocumentBagType.InternalType : enmDocumentBagType.UserDefine), dataRow["ImageIndex"].ToString());
                // Each document row becomes a DocumentProperty built from the whole row with the
                // flag true, and it is added to the bag in the DocName order of the query.
                foreach (DataRow row in dataSet.Tables["Doc"].Rows)
                {
                    DocumentProperty documentProperty;
                    documentProperty = new DocumentProperty(row, true);
                    if (documentProperty != null)
                    {
                      documentBag.AddDocument(documentProperty);

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The dataset is disposed on every path out of the try block, including the early
                // null returns.
                if (dataSet != null)
                {
                    dataSet.Dispose();
                }
            }

            return documentBag;

        }

        /// <summary>
        /// 获取全部文档包信息
        /// 不包括文档包下的文档的信息
        /// </summary>
        /// <returns>文档包列表</returns>
        public List<DocumentBag> GetAllDocBagInfoNoContainDocs()
        {
            List<DocumentBag> listDocBag;
            listDocBag = null;
            OleDbDataReader reader;
            reader = null;
            try
            {
                // Reads every bag sorted by name, using a forward-only data reader, and loads no
                // documents.
                string sql = "Select * From SeldeNorDocBag Order By DocBagName";

                reader = impDataBase.RunSelectTable(sql);

                // A null reader from the helper gives a null result, while a table with no rows
                // gives an empty list. The capacity of 20 is only an initial size.
                if (reader == null)
                {
                    return null;
                }
                DocumentBag documentBag;
                listDocBag = new List<DocumentBag>(20);
                while (reader.Read())
                {
                    documentBag = new DocumentBag(reader["DocBagID"].ToString(), reader["DocBagName"].ToString(), reader["Description"].ToString(), reader["CreateUser"].ToString(), (reader["DocBagType"].ToString() == "Internal" ? enmDocumentBagType.InternalType : enmDocumentBagType.UserDefine), reader["ImageIndex"].ToString());
                   listDocBag.Add(documentBag);
                }
            }
            catch (Exception ex)
            {
               
                throw ex;

            }
            finally
            {
                // The reader is disposed on every path, including the early return.
                if (reader != null)
                {
                    reader.Dispose();
                }

            }
            return listDocBag;
        }

        /// <summary>
        /// 获取全部自定义文档包信息
        /// 不包括文档包下的文档的信息
        /// </summary>
        /// <returns>文档包列表</returns>
        public List<DocumentBag> GetAllUserDefineDocBagInfoNoContainDocs()
        {
            List<DocumentBag> listDocBag;
            listDocBag = null;
            OleDbDataReader reader;
            reader = null;
            try
            {
              // The type filter is the fixed text 'UserDefine', the same text CreateDocumentBag
              // writes for every type other than internal.
              string sql = "Select * From SeldeNorDocBag Where DocBagType=" + "'" + "UserDefine" + "'" + " Order By DocBagName";

                reader = impDataBase.RunSelectTable(sql);

                if (reader == null)
                {
                    return null;
                }
                DocumentBag documentBag;
                listDocBag = new List<DocumentBag>(20);
                while (reader.Read())
                {
                    // The type is set to UserDefine directly rather than read from the row,
                    // because the WHERE clause admits no other value.
                    documentBag = new DocumentBag(reader["DocBagID"].ToString(), reader["DocBagName"].ToString(), reader["Description"].ToString(), reader["CreateUser"].ToString(), enmDocumentBagType.UserDefine, reader["ImageIndex"].ToString());
                    listDocBag.Add(documentBag);
                }
            }
            catch (Exception ex)
            {
               
                throw ex;

            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }

            }
            return listDocBag;
        }



        /// <summary>
        /// 增加文档
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <param name="docBagId">文档包ID</param>
        /// <returns>真为成功，假为失败</returns>
        public bool AddDocument(string docId, string docBagId)
        {

            bool flag = false;
            OleDbParameter[] arrayParameter = new OleDbParameter[2];
            // INSERT ... SELECT copies one Tb_Document row into SeldeNorDoc under the given bag,
            // renaming columns on the way: FolderID goes to ParentID, DocumentTitle to DTI,
            // Description to Meno and LinkFlag to IsDocumentLink. The first '?' sits in the select
            // list and takes the bag ID, and the second sits in the WHERE clause and takes the
            // document ID, which is why the array is ordered bag ID then document ID. This method
            // does not look for an existing entry; IsExistDocument answers that separately.
            string sql = "Insert Into SeldeNorDoc(DocBagID,DocID,DocName,ParentID,DTI,CreateDate,ModifyDate,CreateUser,DocumentType,Size,DocumentState,Meno,SortIndex,ColorValue,PageCount,IsDocumentLink) Select ?,DocumentID,DocumentName,FolderID,DocumentTitle,CreateDate,ModifyDate,CreateUser,DocumentType,Size,DocumentState,Description,SortIndex,ColorValue,PageCount,LinkFlag From Tb_Document Where DocumentID=?";

            arrayParameter[0] = new OleDbParameter("DocBagID", docBagId);
            arrayParameter[1] = new OleDbParameter("DocID", docId);
            flag = impDataBase.ExecuteUpdateSql(sql, arrayParameter);
            return flag;
        }

        /// <summary>
        /// 删除文档
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <param name="docBagId">文档包ID</param>
        /// <returns>真为成功，假为失败</returns>
        public bool DeleteDocument(string docId, string docBagId)
        {
            bool flag = false;

            // Removes only the entry for this document in this bag. The same document held in
            // other bags is not touched.
            flag = impDataBase.ExecuteUpdateSql(new string[] { "Delete * From SeldeNorDoc Where DocID=" + "'" + EscapeSqlValue(docId) + "'" + " and DocBagID=" + "'" + EscapeSqlValue(docBagId) + "'" + " " });

            return flag;
        }

        /// <summary>
        /// 清空所有文档
        /// </summary>
        /// <param name="docBagId">文档包ID</param>
        /// <returns>真为成功，假为失败</returns>
        public bool DeleteAllDocument(string docBagId)
        {
            bool flag = false;

            // Removes every document entry of the bag but keeps the bag row, unlike
            // DeleteDocumentBag.
            flag = impDataBase.ExecuteUpdateSql(new string[] { "Delete * From SeldeNorDoc Where DocBagID=" + "'" + EscapeSqlValue(docBagId) + "'" + " " });


            return flag;
        }

        /// <summary>
        /// 是否存在文档
        /// </summary>
        /// <param name="docId">文档ID</param>
        /// <param name="docBagId">文档包ID</param>
        /// <returns>真为存在，假为不存在</returns>
        public bool IsExistDocument(string docId, string docBagId)
        {
            bool flag = false;
            object result;
            result = null;
            OleDbParameter[] arrayParameter = new OleDbParameter[2];

            // Counts the entries for this document and bag pair; for example, a pair added twice
            // counts 2 and gives true.
            string sql = "Select Count(*) From SeldeNorDoc Where DocID=? and DocBagID=?";

            arrayParameter[0] = new OleDbParameter("DocID", docId);
            arrayParameter[1] = new OleDbParameter("DocBagID", docBagId);
            result = impDataBase.ExecuteScalar(sql, arrayParameter);
            // A null scalar from the helper is treated as not existing.
            if (result == null)
            {
                flag = false;
                return flag;
            }
            else
            {
                flag = (Convert.ToInt16(result) > 0);
            }
            return flag;
        }

        /// <summary>
        /// 是否存在文档包
        /// </summary>
        /// <param name="docBagId">文档包ID</param>
        /// <returns>真为存在，假为不存在</returns>
        public bool IsExistDocumentBag(string docBagId)
        {
            bool flag = false;			
            object result;
            result = null;
            OleDbParameter[] arrayParameter = new OleDbParameter[1];
	
            // Counts the bag rows with this ID, and any count above zero means the bag exists.
            string sql = "Select Count(*) From SeldeNorDocBag Where DocBagID=?";

            arrayParameter[0] = new OleDbParameter("DocBagID", docBagId);
            result = impDataBase.ExecuteScalar(sql, arrayParameter);
            if (result == null)
            {
                flag = false;
                return flag;
            }
            else
            {
                flag = (Convert.ToInt32(result) > 0);
            }
            return flag;
        }

        /// <summary>
        /// 得到文档包显示名
        /// </summary>
        /// <param name="docBagId">文档包ID</param>
        /// <returns>文档包显示名，若没有则为空字符串</returns>
        public string GetDocBagName(string docBagId)
        {
            string docBagName;
            docBagName = "";
            object result;
            result = null;

            // The scalar is the DocBagName of the first matching row.
            string sql = "Select DocBagName From SeldeNorDocBag Where DocBagID=" + "'" + EscapeSqlValue(docBagId) + "'" + " ";

            result = impDataBase.ExecuteScalar(sql);
            // When no row matches and the helper returns null, the result is the empty string set
            // above.
            if (result == null)
            {
                return docBagName;
            }
            docBagName = result.ToString();
            return docBagName;
        }

        /// <summary>
        /// 得到系统文档包的信息
        /// 此文件包非来自数据库的数据，而是主要应用指定的查询
        /// </summary>
        /// <param name="documentBag">文档包对象信息</param>
        /// <returns>处理完的文档包对象信息</returns>
        public DocumentBag GetSystemDocBagInfo(DocumentBag documentBag)
        {



            // Only internal bags run a query: a user-defined bag, or an internal bag whose
            // SystemSQL is empty, comes back unchanged. A null SystemSQL does not equal "" and so
            // is passed to RunSelectDataTable.
            if (documentBag.DocBagType == enmDocumentBagType.UserDefine)
            {
                return documentBag;
            }
            DataTable dataTable;
            if (documentBag.SystemSQL == "")
            {
                return documentBag;

            }
            // The bag's own SQL text is run as it stands, and each row it returns is added to the
            // object that was passed in, which is also the object returned.
            dataTable = impDataBase.RunSelectDataTable(documentBag.SystemSQL);
            if (dataTable == null)
            {
                return documentBag;
            }
            try
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    DocumentProperty documentProperty;
                    documentProperty = new DocumentProperty(row, true);
                    if (documentProperty != null)
                    {
                        documentBag.AddDocument(documentProperty);

                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The table is disposed after its rows have been read, and also when building or
                // adding a DocumentProperty throws.
                if (dataTable != null)
                {
                    dataTable.Dispose();
                }
            }
            return documentBag;
        }

        /// <summary>
        /// 得到文档包基本信息
        /// 查找到的文档包不包括文档包下的文档
        /// name对应名+'type'的符合SQL语句的查询语句
        /// </summary>
        /// <param name="name">数据库中对应的名字</param>
        /// <returns>文档包信息，若没有则为null</returns>
        public DocumentBag GetDocBagInfoNoContainDocs(string name)
        {
            DocumentBag documentBag;
            documentBag = null;
            OleDbDataReader reader;
            reader = null;
            try
            {
                // Builds "Select * From SeldeNorDocBag Where DocBagType='<name>' Order By
                // DocBagName", so name is the stored type text, for example "Internal". Only the
                // first row is read: among several bags of that type, the one whose DocBagName
                // sorts first is returned, and null is returned when none match.
                reader = impDataBase.RunSelectTable(DocBagTypeIs + "'" + EscapeSqlValue(name) + "'" + " Order By DocBagName");
                if (reader == null)
                {
                    return null;
                }
                if (reader.Read())
                {
                    documentBag = new DocumentBag(reader["DocBagID"].ToString(), reader["DocBagName"].ToString(),  reader["Description"].ToString(),reader["CreateUser"].ToString(), (reader["DocBagType"].ToString() == "Internal" ? enmDocumentBagType.InternalType : enmDocumentBagType.UserDefine), reader["ImageIndex"].ToString());
                }
            }
            catch (Exception ex)
            {
               throw ex;
               
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }

            }
            return documentBag;
        }

        /// <summary>
        /// 得到自定义文档包对应文档基本信息
        /// 查找到的文档包不包括文档包下的文档
        /// docName对应名+'type'的符合SQL语句的查询语句
        /// </summary>
        /// <param name="docName">数据库中对应的名字</param>
        /// <returns>文档包信息，若没有则为null</returns>
        public List<DocumentBag> GetUserDefineDocBagInfoNoContainDocsForDocument(string docName)
        {
            List<DocumentBag> listDocBag;
            listDocBag = null;
            OleDbDataReader reader;
            reader = null;
            try
            {
                // Builds "... Where DocBagType='UserDefine' And DocBagID In (Select DocBagID From
                // SeldeNorDoc Where DocName='<docName>') Order By DocBagName". The ')' placed
                // after the quoted name closes the subquery opened by the constant. Entries are
                // matched by document name rather than ID, so bags that hold different documents
                // sharing that name are also returned.
                reader = impDataBase.RunSelectTable(DocBagTypeIs + "'UserDefine' And" + DocCotainThatDocName + "'" + EscapeSqlValue(docName) + "')" + " Order By DocBagName");
                if (reader == null)
                {
                    return null;
                }
                DocumentBag documentBag;
                listDocBag = new List<DocumentBag>(20);
                 while (reader.Read())
                 {
                     documentBag = new DocumentBag(reader["DocBagID"].ToString(), reader["DocBagName"].ToString(), reader["Description"].ToString(), reader["CreateUser"].ToString(), enmDocumentBagType.UserDefine, reader["ImageIndex"].ToString());
                    listDocBag.Add(documentBag);
                }
              
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }


            }
            return listDocBag;
        }

        /// <summary>
        /// 得到包含指定文档的全部文档包基本信息
        /// 查找到的文档包不包括文档包下的文档
        /// </summary>
        /// <param name="docName">数据库中对应的名字</param>
        /// <returns>文档包列表，若没有则为null</returns>
        public List<DocumentBag> GetAllDocBagInfoNoContainDocsForDocument(string docName)
        {
            List<DocumentBag> listDocBag;
            listDocBag = null;
            OleDbDataReader reader;
            reader = null;
            try
            {
                // Same subquery as above without the type filter, so bags of both types come back.
                // The constant begins with a space, which keeps it apart from "Where".
                reader = impDataBase.RunSelectTable("Select * From SeldeNorDocBag Where" + DocCotainThatDocName + "'" + EscapeSqlValue(docName) + "')" + " Order By DocBagName");
                if (reader == null)
                {
                    return null;
                }
                DocumentBag documentBag;
                listDocBag = new List<DocumentBag>(20);
                while (reader.Read())
                {
                    documentBag = new DocumentBag(reader["DocBagID"].ToString(), reader["DocBagName"].ToString(), reader["Description"].ToString(), reader["CreateUser"].ToString(), (reader["DocBagType"].ToString() == "Internal" ? enmDocumentBagType.InternalType : enmDocumentBagType.UserDefine), reader["ImageIndex"].ToString());
                    listDocBag.Add(documentBag);
                }

            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }

            }
            return listDocBag;
        }

        /// <summary>
        /// 按文档包类型查询
        /// </summary>
        private const string DocBagTypeIs = "Select * From SeldeNorDocBag Where DocBagType=";

        /// <summary>
        /// 包含指定文档名的文档包
        /// </summary>
        private const string DocCotainThatDocName = " DocBagID In (Select DocBagID From SeldeNorDoc Where DocName=";

        /// <summary>
        /// Doubles every single quote so the value stays inside its '...' literal; for example,
        /// O'Neil becomes O''Neil. A null input returns null, and string concatenation treats that
        /// null as empty, so the SQL gets ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
