namespace SeldeNor.WebEntity.Services
{
    /// <summary>
    /// 咨询回复
    /// </summary>
    public class ReplyAsk
    {
        /// <summary>
        /// 回复ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 回复内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 回复的XML（root/C_REPLY_ASK/C_ROW）
        /// </summary>
        public string ToXML()
        {
            // A null ID or Content is sent as an empty element.
            return EntityXml.Row("C_REPLY_ASK", "C_ID", ID, "C_CONTENT", Content);
        }
    }
}
