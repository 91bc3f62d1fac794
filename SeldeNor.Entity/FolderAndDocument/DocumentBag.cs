namespace SeldeNor.Entity.FolderAndDocument
{
    /// <summary>
    /// 文档包
    /// </summary>
    public class DocumentBag : ElementObject
    {
        //文档属性列表...................................................................
        private DocumentPropertyList documentPropertyList_0;

        //文档包类型.....................................................................
        private enmDocumentBagType enmDocumentBagType_0;

        //系统过滤..........................................................
        private string string_0=""; //为系统级的过滤，用户添加的过滤不包括在这里
                                    //过滤语句 where 部分除去
                                    //如 userid like "%recv%" or  userid like "%sent%" or userid like "%trash%"
                                    //如文档类型
                                    //record_type not in("主收文编号号码","会议申请表（发文）","查阅证","接收会议申请表","查阅证（收文）")

        //系统过滤属性...................................................................
        public string SystemSQL
        {
            get { return string_0; }

        }

        //文档包类型属性.................................................................
        public enmDocumentBagType DocBagType
        {
            get { return enmDocumentBagType_0; }
            set { enmDocumentBagType_0 = value; }
        }

        //构造方法一.....................................................................
        public DocumentBag()
        {
            this.eObjectType = enmObjectType.eDocumentBag;
        }

        //构造方法二.....................................................................
        public DocumentBag(string string_1)
        {
            this.sID = string_1;
            this.eObjectType = enmObjectType.eDocumentBag;
        }

        //构造方法三.....................................................................
        public DocumentBag(string string_1, string string_2, string string_3, string string_4, enmDocumentBagType enmDocumentBagType_1,
            string string_5)
        {
            this.sID = string_1;
            this.sName = string_2;
            this.sMeno = string_3;
            this.sCreateUser = string_4;
            this.enmDocumentBagType_0 = enmDocumentBagType_1;
            this.eObjectType = enmObjectType.eDocumentBag;
            this.string_0 = string_5;
        }

        //方法：添加一个文档......................................................................................
        public bool AddDocument(DocumentProperty documentProperty_0)
        {
            bool b = false;

            if (this.documentPropertyList_0 == null)
            {
                this.documentPropertyList_0 = new DocumentPropertyList(100);
            }
            this.documentPropertyList_0.AddDocument(documentProperty_0);
            b = true;

            return b;

        }

        //方法：检查包中是否存在指定的文档...........................................................
        public bool IsExistDocument(DocumentProperty documentProperty_0)
        {
            bool reval = false;

            bool bln_1 = this.documentPropertyList_0 == null;
            if (bln_1)
            {
                reval = false;
            }
            else
            {
                reval = this.documentPropertyList_0.IsExistDocument(documentProperty_0);
            }
            return reval;
        }

        //方法：清空包中的文档.................................................
        public void RemoveAllDocuments()
        {
            if (this.documentPropertyList_0 != null)
            {
                this.documentPropertyList_0 = null;
            }
        }

        //获得文档包内的文档数目........................................
        public int DocumentsCount
        {
            get
            {
                int iCount;

                if (this.documentPropertyList_0 == null)
                {
                    iCount = 0;
                }
                else
                {
                    iCount = this.documentPropertyList_0.Length;
                }

                return iCount;
            }
        }

        //属性：通过索引访问包中的文档信息....................
        public DocumentProperty this[int int_0]
        {
            get
            {
                return this.documentPropertyList_0[int_0];
            }
        }

        //方法：从文档包类中删除指定的文档信息
        public bool RemoveDocument(DocumentProperty documentProperty_0)
        {
            bool bln_ret;

            if (this.documentPropertyList_0 != null)
            {
                bln_ret = this.documentPropertyList_0.RemoveDocument(documentProperty_0);
            }
            else
            {
                bln_ret = false;
            }

            return bln_ret;
        }
        
    }
}
