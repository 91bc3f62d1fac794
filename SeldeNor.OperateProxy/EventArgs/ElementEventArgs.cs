/*
 * Carries one ElementObject to event handlers; it is set once in the constructor and exposed
 * read-only, so handlers learn which object the event concerns.
 */
using SeldeNor.Entity;

namespace SeldeNor.OperateProxy.EventArgs
{
    /// <summary>
    /// 目录、文档、文档袋等对象事件的参数
    /// </summary>
    public class ElementEventArgs : global::System.EventArgs
    {
        private ElementObject elementObject;

        public ElementEventArgs(ElementObject elementObject)
        {
            this.elementObject = elementObject;
        }

        /// <summary>
        /// 事件涉及的对象
        /// </summary>
        public ElementObject ElementObject
        {
            get { return this.elementObject; }
        }
    }
}
