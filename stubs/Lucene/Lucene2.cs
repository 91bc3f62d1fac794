// Lucene.Net 2.x 的替身（只有 SeldeNor 的全文索引与检索调用的成员），
// 以 2.x 的命名空间与用法交给 Lucene.Net 4.8.0-beta00017 完成。
extern alias L48;
using System.IO;
using L48Doc = L48::Lucene.Net.Documents;
using L48Index = L48::Lucene.Net.Index;
using L48Search = L48::Lucene.Net.Search;
using L48Store = L48::Lucene.Net.Store;
using L48Version = L48::Lucene.Net.Util.LuceneVersion;

namespace Lucene.Net.Analysis
{
    public abstract class Analyzer
    {
        internal abstract L48::Lucene.Net.Analysis.Analyzer Inner { get; }
    }
}

namespace Lucene.Net.Analysis.Standard
{
    public class StandardAnalyzer : Analyzer
    {
        private readonly L48::Lucene.Net.Analysis.Analyzer inner = new L48::Lucene.Net.Analysis.Standard.StandardAnalyzer(L48Version.LUCENE_48);
        internal override L48::Lucene.Net.Analysis.Analyzer Inner { get { return inner; } }
    }
}

namespace Lucene.Net.Store
{
    /// <summary>索引目录的 write.lock 被占用。</summary>
    public class LockObtainFailedException : IOException
    {
        public LockObtainFailedException(string message, System.Exception inner) : base(message, inner) { }
    }

    internal static class IndexDirectory
    {
        // 2.x 的锁是目录中的 write.lock 文件（SimpleFSLockFactory）
        internal static L48Store.Directory Open(string path)
        {
            return L48Store.FSDirectory.Open(new DirectoryInfo(path), new L48Store.SimpleFSLockFactory());
        }
    }
}

namespace Lucene.Net.Documents
{
    public class Document
    {
        internal readonly L48Doc.Document Inner;
        public Document() : this(new L48Doc.Document()) { }
        internal Document(L48Doc.Document inner) { Inner = inner; }
        public void Add(Field field) { Inner.Add(field.Inner); }
        public string Get(string name) { return Inner.Get(name); }
    }

    public class Field
    {
        public enum Store { YES, NO }
        public enum Index { NO, ANALYZED, NOT_ANALYZED }

        internal readonly L48Doc.Field Inner;

        /// <summary>
        /// Lucene.Net 2.x rejects a null value and a field that is neither stored nor indexed; here
        /// null becomes an empty string and the no-store, no-index combination is accepted.
        /// </summary>
        public Field(string name, string value, Store store, Index index)
        {
            L48Doc.FieldType type = new L48Doc.FieldType
            {
                IsStored = store == Store.YES,
                IsIndexed = index != Index.NO,
                IsTokenized = index == Index.ANALYZED
            };
            Inner = new L48Doc.Field(name, value ?? "", type);
        }
    }
}

namespace Lucene.Net.Index
{
    using Lucene.Net.Analysis;
    using Lucene.Net.Documents;
    using Lucene.Net.Store;

    public class Term
    {
        internal readonly L48Index.Term Inner;
        public Term(string field, string text) { Inner = new L48Index.Term(field, text); }
    }

    /// <summary>create 为 true 时新建索引，否则在已有索引上追加。</summary>
    public class IndexWriter
    {
        private readonly L48Store.Directory directory;
        internal readonly L48Index.IndexWriter Inner;

        public IndexWriter(string path, Analyzer analyzer, bool create)
        {
            directory = IndexDirectory.Open(path);
            L48Index.IndexWriterConfig config = new L48Index.IndexWriterConfig(L48Version.LUCENE_48, analyzer.Inner);
            config.OpenMode = create ? L48Index.OpenMode.CREATE : L48Index.OpenMode.APPEND;
            try
            {
                Inner = new L48Index.IndexWriter(directory, config);
            }
            catch (L48Store.LockObtainFailedException ex)
            {
                directory.Dispose();
                throw new LockObtainFailedException(ex.Message, ex);
            }
        }

        public void AddDocument(Document document) { Inner.AddDocument(document.Inner); }

        public void Optimize() { Inner.ForceMerge(1); }

        public void Close()
        {
            Inner.Dispose();
            directory.Dispose();
        }
    }

    /// <summary>2.x 中可增可删的索引修改器。</summary>
    public class IndexModifier : IndexWriter
    {
        public IndexModifier(string path, Analyzer analyzer, bool create) : base(path, analyzer, create) { }

        public void DeleteDocuments(Term term) { Inner.DeleteDocuments(term.Inner); }
    }
}

namespace Lucene.Net.Search
{
    using Lucene.Net.Documents;
    using Lucene.Net.Store;

    public class Query
    {
        internal readonly L48Search.Query Inner;
        internal Query(L48Search.Query inner) { Inner = inner; }
    }

    /// <summary>一次检索的全部命中，按得分排序。</summary>
    public class Hits
    {
        private readonly L48Search.IndexSearcher searcher;
        private readonly L48Search.ScoreDoc[] scoreDocs;

        internal Hits(L48Search.IndexSearcher searcher, L48Search.ScoreDoc[] scoreDocs)
        {
            this.searcher = searcher;
            this.scoreDocs = scoreDocs;
        }

        public int Length() { return scoreDocs.Length; }

        public Document Doc(int n)
        {
            return new Document(searcher.Doc(scoreDocs[n].Doc));
        }
    }

    public class IndexSearcher
    {
        private readonly L48Store.Directory directory;
        private readonly L48Index.DirectoryReader reader;
        private readonly L48Search.IndexSearcher inner;

        public IndexSearcher(string path)
        {
            directory = IndexDirectory.Open(path);
            reader = L48Index.DirectoryReader.Open(directory);
            inner = new L48Search.IndexSearcher(reader);
        }

        public Hits Search(Query query)
        {
            // Fetches all hits in one search, asking for as many as the reader holds (at least
            // one), whereas 2.x Hits fetches documents in growing batches as they are read.
            return new Hits(inner, inner.Search(query.Inner, System.Math.Max(1, reader.MaxDoc)).ScoreDocs);
        }

        public void Close()
        {
            reader.Dispose();
            directory.Dispose();
        }
    }
}

namespace Lucene.Net.QueryParsers
{
    using Lucene.Net.Analysis;
    using Lucene.Net.Search;

    public class QueryParser
    {
        private readonly L48::Lucene.Net.QueryParsers.Classic.QueryParser inner;

        public QueryParser(string field, Analyzer analyzer)
        {
            // 2.x 把一个词分出的多个词元（如逐字切分的中文）当作短语查询
            inner = new L48::Lucene.Net.QueryParsers.Classic.QueryParser(L48Version.LUCENE_48, field, analyzer.Inner) { AutoGeneratePhraseQueries = true };
        }

        public Query Parse(string query) { return new Query(inner.Parse(query)); }
    }
}
