/*
 * Keeps a document bag as an ElementObject whose documents live in a DocumentPropertyList that is
 * created only on the first AddDocument call. Until then, and again after RemoveAllDocuments, the
 * list reference is null. Counts read 0 and lookups and removals return false in that state, while
 * the index accessor has nothing to read. The bag also carries a type and a fixed system filter
 * string that only the full constructor can set.
 */
namespace SeldeNor.Entity.FolderAndDocument
{
    /// <summary>
    /// 文档包
    /// </summary>
    public class DocumentBag : ElementObject
    {
        //文档属性列表...................................................................
        private DocumentPropertyList documents;

        //文档包类型.....................................................................
        private enmDocumentBagType docBagType;

        //系统过滤..........................................................
        private string systemSql=""; //为系统级的过滤，用户添加的过滤不包括在这里
                                    //过滤语句 where 部分除去
                                    //如 userid like "%recv%" or  userid like "%sent%" or userid like "%trash%"
                                    //如文档类型
                                    //record_type not in("主收文编号号码","会议申请表（发文）","查阅证","接收会议申请表","查阅证（收文）")

        //系统过滤属性...................................................................
        public string SystemSQL
        {
            // Read-only: stays empty unless the six-argument constructor supplied a value, since
            // no setter exists.
            get { return systemSql; }

        }

        //文档包类型属性.................................................................
        public enmDocumentBagType DocBagType
        {
            get { return docBagType; }
            set { docBagType = value; }
        }

        //构造方法一.....................................................................
        public DocumentBag()
        {
            // Both short constructors fix the object type but leave the system filter empty and
            // the document list null.
            this.eObjectType = enmObjectType.eDocumentBag;
        }

        //构造方法二.....................................................................
        public DocumentBag(string id)
        {
            this.sID = id;
            this.eObjectType = enmObjectType.eDocumentBag;
        }

        //构造方法三.....................................................................
        public DocumentBag(string id, string name, string memo, string createUser, enmDocumentBagType docBagType,
            string systemSql)
        {
            this.sID = id;
            this.sName = name;
            this.sMeno = memo;
            this.sCreateUser = createUser;
            this.docBagType = docBagType;
            this.eObjectType = enmObjectType.eDocumentBag;
            this.systemSql = systemSql;
        }

        //方法：添加一个文档......................................................................................
        public bool AddDocument(DocumentProperty document)
        {
            bool b = false;

            // Lazy creation with an initial capacity of 100; capacity is not a limit, so more
            // documents still fit.
            if (this.documents == null)
            {
                this.documents = new DocumentPropertyList(100);
            }
            // There is no duplicate check, so adding the same document twice stores it twice, and
            // b is always true.
            this.documents.AddDocument(document);
            b = true;

            return b;

        }

        //方法：检查包中是否存在指定的文档...........................................................
        public bool IsExistDocument(DocumentProperty document)
        {
            bool reval = false;

            // With no list yet nothing can be present, so false is returned without touching the
            // list.
            bool bln_1 = this.documents == null;
            if (bln_1)
            {
                reval = false;
            }
            else
            {
                reval = this.documents.IsExistDocument(document);
            }
            return reval;
        }

        //方法：清空包中的文档.................................................
        public void RemoveAllDocuments()
        {
            if (this.documents != null)
            {
                // Dropping the reference empties the bag; the next AddDocument builds a fresh
                // list, and until then DocumentsCount reads 0.
                this.documents = null;
            }
        }

        //获得文档包内的文档数目........................................
        public int DocumentsCount
        {
            get
            {
                int iCount;

                if (this.documents == null)
                {
                    iCount = 0;
                }
                else
                {
                    iCount = this.documents.Length;
                }

                return iCount;
            }
        }

        //属性：通过索引访问包中的文档信息....................
        public DocumentProperty this[int index]
        {
            get
            {
                // Valid only for 0 <= index < DocumentsCount; with no list the null reference
                // throws, and an out-of-range index makes the underlying ArrayList throw
                // ArgumentOutOfRangeException.
                return this.documents[index];
            }
        }

        //方法：从文档包类中删除指定的文档信息
        public bool RemoveDocument(DocumentProperty document)
        {
            bool bln_ret;

            // An empty bag reports false; otherwise the result is whatever the list's
            // RemoveDocument returns.
            if (this.documents != null)
            {
                bln_ret = this.documents.RemoveDocument(document);
            }
            else
            {
                bln_ret = false;
            }

            return bln_ret;
        }
        
    }
}
