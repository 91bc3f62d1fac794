namespace SeldeNor.Entity.Template
{
    /// <summary>
    /// 基础FieldCtrol对象定义
    /// </summary>
    public class clsFieldCtrol
    {
        /// <summary>
        /// 类的构造函数
        /// </summary>
        public clsFieldCtrol()
        {
        }

        /// <summary>
        /// 克隆一个FieldCtrol
        /// </summary>
        /// <returns>克隆成功返回克隆的FieldCtrol,否则返回null</returns>
        public virtual clsFieldCtrol Clone()
        {
            // The base class always returns null, so callers must check for null unless a subclass
            // overrides Clone.
            clsFieldCtrol results = null;
            return results;
        }

        /// <summary>
        /// 获取当前类的XML描述
        /// </summary>
        /// <returns>返回对象的XML描述字符串</returns>
        public virtual string ToXML()
        {
            // The base version writes no XML content; an override supplies the real description.
            string xml = "";
            return xml;
        }
    }
}
