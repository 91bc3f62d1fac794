/*
 * Wraps an ArrayList of DocumentProperty objects and offers adding, an existence check, removal by
 * object or by ID, lookup by ID or position, a count and a range sort. ID lookups scan linearly
 * and return the first match. Sort leaves the first dColor entries in place and reorders the rest,
 * optionally after filling each item's ZhiNengName.
 */
using System;
using System.Collections;

namespace SeldeNor.Entity.FolderAndDocument
{
    public class DocumentPropertyList
    {
        //私有字段：文档列表............................
        private ArrayList documents;

        //构造方法：文档列表......................
        public DocumentPropertyList(int capacity)
        {
            // The list is created here, so members other than Sort use it without a null check.
            this.documents = new ArrayList(capacity);
        }

        //方法：向列表中添加一个公文对像.......................................................................
        public bool AddDocument(DocumentProperty document)
        {
            this.documents.Add(document);
            return true;
        }


        public void Sort(int i,int dColor)
        {
            //排序功能重载。
            //i=3,则对列表记录中 记录类型自定义的进行优先排序
            if (documents == null) return;
            // Only i equal to 3 triggers the extra pass; any other value goes straight to the
            // status sort.
            bool bln_System = (i == 3); 
            if (bln_System)
            {
                //为相应的字段赋与相应的值，在排序时就可以按该值用相应的方法排序。
                foreach (DocumentProperty property in documents)
                {
                    // ZhiNengName is filled from Name with certain characters replaced by digit
                    // strings, before the ZhiNengName comparer pass runs.
                    property.ZhiNengName = property.Name.Replace("个", "27").Replace("公", "9")
                        .Replace("其", "22").Replace("份", "29").Replace("信", "31").Replace("告", "6")
                        .Replace("外", "24").Replace("签", "5").Replace("外", "24").Replace("出", "8");
                }
                // Sorts indices dColor through Count-1; for Count 10 and dColor 2 that is 8 items
                // at indices 2 to 9. dColor must lie in 0..Count or ArrayList.Sort throws.
                documents.Sort(dColor, documents.Count - dColor, new DocumentPropertyPaiXu_ZhiNeng()); //优先根据叶子文件夹排序 
            }

            // Runs for every i, after the optional first pass, over the same index range.
            documents.Sort(dColor, documents.Count - dColor, new DocumentPropertyPaiXu());      //再根据文档状态排序

        }

        //方法：检查文档是否存在.................................................................................
        public bool IsExistDocument(DocumentProperty document)
        {
            bool bln_ret = false;

            // IndexOf relies on the element's Equals; bln_exist is true when the document is
            // absent.
            bool bln_exist = this.documents.IndexOf(document) == -1;
            if (bln_exist)
            {
                bln_ret = false;
            }
            else
            {
                bln_ret = true;
            }
            return bln_ret;

        }

        //方法：从文档列表中删除指定的文档..............................
        public bool RemoveDocument(DocumentProperty document)
        {
            bool bln_ret;

            //数组移除指定的对像
            this.documents.Remove(document);

            // ArrayList.Remove removes only the first match and does nothing if the item is
            // absent, so true is returned either way.
            bln_ret = true;

            return bln_ret;
        }

        //方法：从文档列表中删除指定的文档..................................
        public bool RemoveDocument(string id)
        {
            bool bln_ret;

            //数组移除指定的对像
            DocumentProperty doc = this[id];
            // A null from the ID lookup means no match, so false is returned and nothing is
            // removed.
            bool bln_exist = doc == null;

            if (bln_exist)
            {
                bln_ret = false;
            }
            else
            {
                this.documents.Remove(doc);
                bln_ret = true;
            }

            return bln_ret;
        }

        //属性：通过编号访问某指定的文档信息.................................
        public DocumentProperty this[string id]
        {
            get
            {
                // Linear scan that returns the first element whose ID equals id, or null when none
                // does.
                foreach (DocumentProperty systemPropertyN in this.documents)
                {
                    if (systemPropertyN.ID == id)
                    {
                        return systemPropertyN;
                    }
                }
                return null;
            }
        }


        //属性：通过索引访问列表中的文档..................
        public DocumentProperty this[int index]
        {
            get
            {
                // Cast back from object; index must be in 0..Length-1.
                return (DocumentProperty)this.documents[index];
            }
        }

        //获得文档列表内文档数量。
        public int Length
        {
            get
            {
                return this.documents.Count;
            }
        }
    }
}
