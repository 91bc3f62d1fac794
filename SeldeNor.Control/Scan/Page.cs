using System;

namespace SeldeNor.Control.Scan
{
    /// <summary>
    /// 扫描文档的一页：页图片存放在文档目录下以页 ID 命名的子目录中
    /// </summary>
    public class Page
    {
        private static long mLastID;

        /// <summary>
        /// 新的一页，页 ID 按时间先后递增
        /// </summary>
        public Page()
        {
            // DateTime.Now.Ticks can repeat for pages created within the same tick. Bumping past
            // mLastID keeps IDs strictly increasing, so page directory names stay unique within
            // the process.
            long id = DateTime.Now.Ticks;
            if (id <= mLastID) id = mLastID + 1;
            mLastID = id;
            this.ID = id.ToString();
        }

        /// <summary>
        /// 文档中已有的一页
        /// </summary>
        public Page(string documentID, string id)
        {
            this.DocumentID = documentID;
            this.ID = id;
        }

        /// <summary>
        /// 所属文档名（文档目录名）
        /// </summary>
        public string DocumentID { get; set; }

        /// <summary>
        /// 页 ID（页目录名）
        /// </summary>
        public string ID { get; set; }
    }
}
