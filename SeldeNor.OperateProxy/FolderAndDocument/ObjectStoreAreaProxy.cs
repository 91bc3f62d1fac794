/*
 * Finds document storage areas, either the default one or one by id, by forwarding each call to a
 * new ImpObjectStoreArea and returning its result unchanged.
 */
using SeldeNor.Entity.ObjectStoreArea;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.FolderAndDocument
{
    /// <summary>
    /// 文档存储区
    /// </summary>
    public class ObjectStoreAreaProxy
    {
        /// <summary>
        /// 默认的存储区
        /// </summary>
        public static ObjectStoreArea GetDefaultObjectStoreArea()
        {
            return new ImpObjectStoreArea().GetDefaultObjectStoreArea();
        }

        public static ObjectStoreArea GetObjectStoreAre(string id)
        {
            return new ImpObjectStoreArea().GetObjectStoreArea(id);
        }
    }
}
