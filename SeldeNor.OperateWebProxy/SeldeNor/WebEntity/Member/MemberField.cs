namespace SeldeNor.WebEntity.Member
{
    /// <summary>
    /// 成员表的列名
    /// </summary>
    public class MemberField
    {
        /// <summary>
        /// 邮箱
        /// </summary>
        public const string C_EMAIL = "C_EMAIL";
        /// <summary>
        /// 登录名
        /// </summary>
        public const string C_LOGON_NAME = "C_LOGON_NAME";
        /// <summary>
        /// 私密安全问题
        /// </summary>
        public const string C_PWS = "C_PWS";
    }
}
