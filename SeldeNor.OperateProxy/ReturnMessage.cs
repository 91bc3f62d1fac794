/*
 * Carries an operation's outcome back to callers as a success flag, a message and an optional
 * returned object. A new instance starts as failed with an empty message. Result sets the flag
 * from a boolean and attaches the failure text only when that boolean is false.
 */
namespace SeldeNor.OperateProxy
{
    /// <summary>
    /// 操作的返回信息：是否成功、提示信息及返回的对象
    /// </summary>
    public class ReturnMessage
    {
        public ReturnMessage()
        {
            this.ReturnResult = false;
            this.Message = "";
        }

        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool ReturnResult { get; set; }

        /// <summary>
        /// 提示信息（失败时的原因）
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 操作返回的对象（如复制后新建的目录）
        /// </summary>
        public object ReturnObject { get; set; }

        /// <summary>
        /// 由操作结果生成返回信息
        /// </summary>
        internal static ReturnMessage Result(bool result, string failMessage)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            returnMessage.ReturnResult = result;
            // On success Message stays "", so a result built here has an empty message whenever
            // ReturnResult is true.
            if (!result)
            {
                returnMessage.Message = failMessage;
            }
            return returnMessage;
        }
    }
}
