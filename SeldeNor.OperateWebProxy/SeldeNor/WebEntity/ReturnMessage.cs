namespace SeldeNor.WebEntity
{
    /// <summary>
    /// Web服务调用的返回信息
    /// </summary>
    public class ReturnMessage
    {
        /// <summary>
        /// 调用是否成功
        /// </summary>
        public bool returnResult;
        /// <summary>
        /// 返回的消息（“代码:说明”）
        /// </summary>
        public string Message;
        /// <summary>
        /// 返回的对象
        /// </summary>
        public object returnObject;
    }
}
