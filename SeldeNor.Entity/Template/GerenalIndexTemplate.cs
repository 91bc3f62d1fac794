/*
 * Holds the text fields of a general archive index record as plain get/set properties, with no
 * validation or conversion between them.
 */
namespace SeldeNor.Entity.Template
{
    /// <summary>
    /// 一般档案索引Template
    /// </summary>
    public class GerenalIndexTemplate
    {
        private string fileNo = "";    // FileNo : 档案编号
        /// <summary>
        /// This field has no initializer, unlike the others, so FileCreateDate returns null until
        /// it is set, while the other properties start as empty strings.
        /// </summary>
        private string fileCreateDate;    // FileCreateDate : 档案建档日期

        private string fileTitle = "";    // FileTitle : 档案标题

        private string fileSearchKey = "";    // FileSearchKey : 档案关键字

        private string fileMeno = "";    // FileMeno : 档案备注

        public GerenalIndexTemplate()
        {
            ;
        }

        /// <summary>
        /// 档案编号
        /// </summary>
        public string FileNo
        {
            get { return fileNo; }
            // Each setter stores the value as given, null included, so an empty-string default can
            // be replaced by null.
            set { fileNo = value; }
        }

        public string FileCreateDate
        {
            get { return fileCreateDate; }
            set { fileCreateDate = value; }
        }

        /// <summary>
        /// 档案标题
        /// </summary>
        public string FileTitle
        {
            get { return fileTitle; }
            set { fileTitle = value; }
        }

        /// <summary>
        /// 档案关键字
        /// </summary>
        public string FileSearchKey
        {
            get { return fileSearchKey; }
            set { fileSearchKey = value; }
        }

        public string FileMeno
        {
            get { return fileMeno; }
            set { fileMeno = value; }
        }
    }
}
