/*
 * Runs a full-text query over the Lucene index at FileManager.ApplicationIndexsPath. Each hit
 * becomes a LuceneHit, in Lucene's ranked order, carrying folder and document fields plus a
 * snippet of the surrounding text.
 */
using System;
using System.Collections.Generic;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using SeldeNor.Entity.Search;

namespace SeldeNor.OperateProxy.Search
{
    public partial class SearchProxy
    {
        /// <summary>
        /// 全文检索：在索引服务建立的全文索引（文档内容）中查找，按相关程度返回命中的文档
        /// </summary>
        public static List<LuceneHit> IndexSearch(string text)
        {
            List<LuceneHit> luceneHits = new List<LuceneHit>();
            IndexSearcher searcher = new IndexSearcher(FileManager.ApplicationIndexsPath);
            try
            {
                // The raw input is parsed with Lucene query syntax against the contents field, so
                // operators typed by the user take effect.
                Hits hits = searcher.Search(new QueryParser("contents", new StandardAnalyzer()).Parse(text));
                for (int i = 0; i < hits.Length(); i++)
                {
                    Document document = hits.Doc(i);
                    LuceneHit luceneHit = new LuceneHit();
                    luceneHit.FolderID = document.Get("FID");
                    luceneHit.FolderName = document.Get("FN");
                    luceneHit.DocID = document.Get("DID");
                    luceneHit.FileVesionID = document.Get("FVID");
                    luceneHit.DocName = document.Get("DN");
                    luceneHit.DocType = document.Get("DTY");
                    //命中处前后的一段内容
                    string contents = document.Get("contents");
                    // The snippet starts 20 characters before the first case-insensitive literal
                    // match, clamped at 0. When the whole input is not found literally, IndexOf
                    // gives -1 and the snippet starts at 0.
                    int start = Math.Max(0, contents.IndexOf(text, StringComparison.OrdinalIgnoreCase) - 20);
                    // The snippet is at most 100 characters: with a 60-character field and a start
                    // of 10, the length is min(100, 50) = 50.
                    luceneHit.HighlightText = contents.Substring(start, Math.Min(100, contents.Length - start));
                    luceneHits.Add(luceneHit);
                }
            }
            finally
            {
                // Closed in finally so the index is released even when parsing or reading a hit
                // throws.
                searcher.Close();
            }
            return luceneHits;
        }
    }
}
