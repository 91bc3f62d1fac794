namespace SeldeNor.WebEntity.Services
{
    /// <summary>
    /// 意见咨询
    /// </summary>
    public class Ask
    {
        /// <summary>
        /// 咨询ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 咨询的XML（root/C_ASK/C_ROW）
        /// </summary>
        public string ToXML()
        {
            // A null ID, as on a new ask, is sent as an empty C_ID element.
            return EntityXml.Row("C_ASK", "C_ID", ID, "C_TITLE", Title, "C_CONTENT", Content);
        }
    }
}
