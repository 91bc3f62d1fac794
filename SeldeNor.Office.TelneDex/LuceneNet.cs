using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Lucene.Net.Index;
using Lucene.Net.Analysis;
using Lucene.Net.Documents;
using Lucene.Net.Store;
using Lucene.Net.Analysis.Standard;
using SeldeNor.Utility;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.DataBase;
namespace SeldeNor.Office.TelneDex
{
    /// <summary>
    /// Keeps the Lucene index under ApplicationIndexsPath in step with the queue table T_DocCIndex.
    /// Every public method logs its errors instead of throwing.
    /// </summary>
    public class LuceneNet
    {
        /// <summary>
        /// Any exception leaves the method with false. The message box appears only in an
        /// interactive session, so a service process is never blocked by a dialog.
        /// </summary>
        static string ConfigPath = Path.Combine(Application.StartupPath, "AP.data");
        /// <summary>
        /// Maximum number of characters written to a ".Abs" abstract. Zero or less writes the full
        /// text. With 200, a 500-character text gives its first 200 characters.
        /// </summary>
        static int numSuoYin = 200;
        /// <summary>
        /// A missing AP.data, a missing TelneDex node or non-integer text all leave the default of
        /// 200.
        /// </summary>
        static LuceneNet()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(ConfigPath);
                XmlNode xn = xmlDoc.SelectSingleNode("/.//Application/TelneDex");
                if (xn != null)
                {
                    numSuoYin = int.Parse(xn.InnerText);
                }
            }
            catch { }
        }
        //写入摘要.
        public static void WriteDocumentAbstract(string fileName, string text)
        {
            try
            {
                // append is false, so an existing abstract is replaced. A write error is logged
                // and indexing continues.
                using (StreamWriter streamWriter = new StreamWriter(fileName, false))
                {
                    streamWriter.Write(text);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
            }
            catch (Exception ex) { Log.AddLog(ServiceMain.LogFile, "LuceneNet-WriteDocumentAbstract", ex.Message); }
        }
        /// <summary>
        /// Removes index entries for queue rows whose FID no longer matches any row in T_FdrI, then
        /// deletes those queue rows.
        /// </summary>
        public static void AutoDeleteFailureIndexDocs()
        {
            IndexModifier indexModifier = null;
            try
            {
                string strSql = "select DID from T_DocCIndex where FID not in(SELECT T_DocCIndex.FID FROM T_DocCIndex INNER JOIN T_FdrI ON T_FdrI.FID=T_DocCIndex.FID group by T_DocCIndex.FID)";
                DataTable dtSelect = DataBaseProxy.SelectTable(strSql);
                if (dtSelect != null && dtSelect.Rows.Count > 0)
                {
                    indexModifier = new IndexModifier(FileManager.ApplicationIndexsPath, new StandardAnalyzer(), false);
                    int icount = 0;
                    foreach (DataRow row in dtSelect.Rows)
                    {
                        string strDID = row["DID"].ToString();
                        //删除索引
                        Term term = new Term("DID", strDID);
                        indexModifier.DeleteDocuments(term);
                        indexModifier.Optimize();
                        // icount is checked before it is incremented, so the modifier is
                        // optimized, closed and reopened after every 11th row (rows 11, 22, 33,
                        // ...).
                        if (icount == 10)
                        {
                            icount = 0;
                            indexModifier.Optimize();
                            indexModifier.Close();
                            indexModifier = null;
                            Thread.Sleep(50);
                            indexModifier = new IndexModifier(FileManager.ApplicationIndexsPath, new StandardAnalyzer(), false);
                        }
                        else icount++;
                    }
                    if (indexModifier != null)
                    {
                        indexModifier.Close();
                        indexModifier = null;
                    }
                    //删除失效索引记录
                    string deleteSql = "delete from T_DocCIndex where FID not in(SELECT T_DocCIndex.FID FROM T_DocCIndex INNER JOIN T_FdrI ON T_FdrI.FID=T_DocCIndex.FID group by T_DocCIndex.FID)";
                    // Runs only after the index deletes succeed. If the index step throws, the
                    // queue rows remain for a later run.
                    DataBaseProxy.ExecuteUpdateSql(deleteSql);
                }
                dtSelect.Dispose();
                dtSelect = null;
            }
            catch (LockObtainFailedException)
            {
                // Clears the lock file so a later run can open the index. The queue rows are left
                // untouched.
                FileManager.DeleteFile(Path.Combine(FileManager.ApplicationIndexsPath, "write.lock"));
            }
            catch (Exception ex)
            {
                Log.AddLog(ServiceMain.LogFile, "LuceneNet-AutoDeleteFailureIndexDocs", ex.Message);
            }
            finally
            {
                // Closes a modifier left open when an exception interrupted the loop.
                if (indexModifier != null)
                {
                    indexModifier.Close();
                    indexModifier = null;
                }
            }
        }
        /// <summary>
        /// Processes the queue in DCID order. IndexFlag 0 adds a document, 1 replaces it (delete
        /// then add), and 2 only deletes it.
        /// </summary>
        public static void AutoIndexDocs()
        {
            IndexModifier indexModifier = null;
            try
            {
                FileParse fileParse = new FileParse();
                // The inner join skips rows whose folder is gone. AutoDeleteFailureIndexDocs
                // handles those rows.
                string strSql = "SELECT  T_DocCIndex.DCID,T_DocCIndex.FID,T_DocCIndex.IndexFlag,T_FdrI.FN, T_DocCIndex.DID,T_DocCIndex.FVID, T_DocCIndex.DN, T_DocCIndex.DTY   FROM T_DocCIndex INNER JOIN T_FdrI ON T_FdrI.FID=T_DocCIndex.FID  order by T_DocCIndex.DCID";
                DataTable dtSelect = DataBaseProxy.SelectTable(strSql);
                if (dtSelect != null && dtSelect.Rows.Count > 0)
                {
                    indexModifier = new IndexModifier(FileManager.ApplicationIndexsPath, new StandardAnalyzer(), false);
                    int icount = 0;
                    foreach (DataRow row in dtSelect.Rows)
                    {
                        string strDID = row["DID"].ToString();
                        string strFVID = row["FVID"].ToString();
                        string strDTY = row["DTY"].ToString();
                        string strIndexFlag = row["IndexFlag"].ToString();
                        switch (strIndexFlag)
                        {
                            case "1":
                            case "2":
                                //删除
                                Term term = new Term("DID", strDID);
                                // Deletes every indexed document with this DID. This matches only
                                // because DID is indexed NOT_ANALYZED, as a single token.
                                indexModifier.DeleteDocuments(term);
                                indexModifier.Optimize();
                                break;
                        }
                        //添加.
                        if (strIndexFlag == "0" || strIndexFlag == "1")
                        {
                            // The abstract is stored next to the document file, with ".Abs" added
                            // to its path.
                            string strDescFile = FileManager.GetDocumentStoreFilePath(strDID, strFVID, row["DN"].ToString(), strDTY);
                            string strfileAllText = fileParse.AllFileParse(strDescFile);
                            if (string.IsNullOrEmpty(strfileAllText))
                            {
                                WriteDocumentAbstract(strDescFile + ".Abs", "");
                            }
                            else
                            {
                                if (numSuoYin <= 0)
                                    WriteDocumentAbstract(strDescFile + ".Abs", strfileAllText);
                                else
                                    WriteDocumentAbstract(strDescFile + ".Abs", strfileAllText.Substring(0, strfileAllText.Length > numSuoYin ? numSuoYin : strfileAllText.Length));
                            }
                            // Index.NO fields are stored but not searchable. NOT_ANALYZED fields
                            // match only as whole values, and contents is tokenized by
                            // StandardAnalyzer.
                            Document document = new Document();
                            document.Add(new Field("FID", row["FID"].ToString(), Field.Store.YES, Field.Index.NO));
                            document.Add(new Field("FN", row["FN"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("DID", row["DID"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("FVID", row["FVID"].ToString(), Field.Store.YES, Field.Index.NO));
                            document.Add(new Field("DN", row["DN"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("DTY", row["DTY"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("contents", strfileAllText, Field.Store.YES, Field.Index.ANALYZED));
                            indexModifier.AddDocument(document);
                        }
                        //优化
                        if (icount == 10)
                        {
                            // The same cycle of one reopen every 11 rows as in
                            // AutoDeleteFailureIndexDocs.
                            icount = 0;
                            indexModifier.Optimize();
                            indexModifier.Close();
                            indexModifier = null;
                            Thread.Sleep(50);
                            indexModifier = new IndexModifier(FileManager.ApplicationIndexsPath, new StandardAnalyzer(), false);
                        }
                        else icount++;
                    }
                    // The index is closed before the database is touched, so queue rows are
                    // removed only after indexing finished without an exception.
                    if (indexModifier != null)
                    {
                        indexModifier.Close();
                        indexModifier = null;
                    }

                    //更新DOC文档大小.MOD 信息
                    icount = 0;
                    // Second pass over the same rows. Every row with a numeric DCID is removed
                    // from the queue. Rows with flag 1 also get the stored file's size and
                    // modification time written to T_DocI.
                    List<string> upSql = new List<string>(50);
                    List<string> deSql = new List<string>(50);
                    foreach (DataRow row in dtSelect.Rows)
                    {

                        string strDCID = row["DCID"].ToString();
                        string strDID = row["DID"].ToString();
                        string strFVID = row["FVID"].ToString();
                        string strDTY = row["DTY"].ToString();
                        if (row["IndexFlag"].ToString() == "1")
                        {
                            FileInfo fileInfo = new FileInfo(FileManager.GetDocumentStoreFilePath(strDID, strFVID, row["DN"].ToString(), strDTY));
                            // The date is wrapped in # as a date literal, and single quotes in DID
                            // are doubled.
                            upSql.Add("update T_DocI set DSI =" + fileInfo.Length.ToString() + ",DMD=#" + fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss") + "#  where DID ='" + strDID.Replace("'", "''") + "'");
                            fileInfo = null;
                        }
                        long dcid;
                        // A DCID that does not parse as a number is never deleted and stays
                        // queued.
                        if (long.TryParse(strDCID, out dcid))
                            deSql.Add("delete from  T_DocCIndex  where DCID =" + dcid.ToString());
                    }
                    // Updates run before the queue deletes.
                    DataBaseProxy.ExecuteUpdateSql(upSql.ToArray());
                    DataBaseProxy.ExecuteUpdateSql(deSql.ToArray());
                }
                dtSelect.Dispose();
                dtSelect = null;
            }
            catch (LockObtainFailedException)
            {
                // Clears the lock file for the next run. The queue rows stay for a retry.
                FileManager.DeleteFile(Path.Combine(FileManager.ApplicationIndexsPath, "write.lock"));
            }
            catch (Exception ex)
            {
                Log.AddLog(ServiceMain.LogFile, "LuceneNet-AutoIndexDocs", ex.Message);
            }
            finally
            {
                if (indexModifier != null)
                {
                    indexModifier.Close();
                    indexModifier = null;
                }
            }
        }
        /// <summary>
        /// 创建索引.
        /// </summary>
        public static void CreateIndexDB()
        {
            // Rebuilds the whole index from every document with DL=0. Queue rows with IndexFlag 0
            // are dropped because the rebuild covers them, while flag 1 and 2 rows stay queued.
            IndexWriter indexWriter = null;
            try
            {
                FileParse fileParse = new FileParse();
                string strSql = "SELECT T_FdrI.FID, T_FdrI.FN, T_DocI.DID,T_DocI.FVID, T_DocI.DN, T_DocI.DTY FROM (T_FdrI INNER JOIN T_FDR ON T_FdrI.FID=T_FDR.FID) INNER JOIN T_DocI ON T_FDR.DID=T_DocI.DID  where T_FDR.DL=0";
                DataTable dtSelect = DataBaseProxy.SelectTable(strSql);
                if (dtSelect != null && dtSelect.Rows.Count > 0)
                {
                    //删除
                    string deleteSql = "delete from T_DocCIndex where IndexFlag=0";
                    DataBaseProxy.ExecuteUpdateSql(deleteSql);
                    // The index folder is wiped and recreated, so the rebuild starts empty.
                    FileManager.DeleteFolder(FileManager.ApplicationIndexsPath);
                    FileManager.CreateFolder(FileManager.ApplicationIndexsPath);
                    // create=true starts a new index. Later reopens pass false so they append to
                    // it.
                    indexWriter = new IndexWriter(FileManager.ApplicationIndexsPath, new StandardAnalyzer(), true);
                    int icount = 0;
                    foreach (DataRow row in dtSelect.Rows)
                    {
                        string strDID = row["DID"].ToString();
                        string strFVID = row["FVID"].ToString();
                        string strDTY = row["DTY"].ToString();
                        string strDescFile = FileManager.GetDocumentStoreFilePath(strDID, strFVID, row["DN"].ToString(), strDTY);
                        string strfileAllText = fileParse.AllFileParse(strDescFile);
                        // A document with no extracted text is neither indexed nor given an
                        // abstract.
                        if (!string.IsNullOrEmpty(strfileAllText))
                        {
                            if (string.IsNullOrEmpty(strfileAllText))
                            {
                                WriteDocumentAbstract(strDescFile + ".Abs", "");
                            }
                            else
                            {
                                if (numSuoYin <= 0)
                                    WriteDocumentAbstract(strDescFile + ".Abs", strfileAllText);
                                else
                                    WriteDocumentAbstract(strDescFile + ".Abs", strfileAllText.Substring(0, strfileAllText.Length > numSuoYin ? numSuoYin : strfileAllText.Length));
                            }
                            Document document = new Document();
                            document.Add(new Field("FID", row["FID"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("FN", row["FN"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("DID", row["DID"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("FVID", row["FVID"].ToString(), Field.Store.YES, Field.Index.NO));
                            document.Add(new Field("DN", row["DN"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("DTY", row["DTY"].ToString(), Field.Store.YES, Field.Index.NOT_ANALYZED));
                            document.Add(new Field("contents", strfileAllText, Field.Store.YES, Field.Index.ANALYZED));
                            indexWriter.AddDocument(document);

                            // Counted only for indexed documents. The writer is reopened after
                            // every 21st one (documents 21, 42, ...).
                            if (icount == 20)
                            {
                                icount = 0;
                                indexWriter.Optimize();
                                indexWriter.Close();
                                indexWriter = null;
                                Thread.Sleep(50);
                                indexWriter = new IndexWriter(FileManager.ApplicationIndexsPath, new StandardAnalyzer(), false);
                            }
                            else icount++;
                        }
                    }
                    if (indexWriter != null)
                    {
                        indexWriter.Close();
                        indexWriter = null;
                    }
                }
                dtSelect.Dispose();
                dtSelect = null;
                // Set only when no exception occurred. It is also set when the query returns no
                // rows, in which case the existing index is left as it is.
                SystemAndNet.WriteRegistry("InitIndexDB", "true");
            }
            catch (LockObtainFailedException)
            {
                // Clears the lock file so a later rebuild can open the index. The registry flag is
                // not set.
                FileManager.DeleteFile(Path.Combine(FileManager.ApplicationIndexsPath, "write.lock"));
            }
            catch (Exception ex)
            {
                Log.AddLog(ServiceMain.LogFile, "LuceneNet-CreateIndexDB", ex.Message);
            }
            finally
            {
                if (indexWriter != null)
                {
                    indexWriter.Close();
                    indexWriter = null;
                }
            }
        }
    }
}
