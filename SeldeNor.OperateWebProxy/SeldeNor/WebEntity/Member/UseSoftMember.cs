namespace SeldeNor.WebEntity.Member
{
    /// <summary>
    /// 使用软件注册信息
    /// </summary>
    public class UseSoftMember
    {
        /// <summary>
        /// CPU标识
        /// </summary>
        public string CPU { get; set; }
        /// <summary>
        /// 硬盘标识
        /// </summary>
        public string DiskDrive { get; set; }
        /// <summary>
        /// 注册码
        /// </summary>
        public string RegID { get; set; }
        /// <summary>
        /// 文件夹数
        /// </summary>
        public int FolderCount { get; set; }
        /// <summary>
        /// 文档数
        /// </summary>
        public int DocCount { get; set; }
        /// <summary>
        /// 索引数
        /// </summary>
        public int IndexCount { get; set; }
    }
}
