namespace SeldeNor.Control
{
    #region 索引扫描模块参数

    // 确定怎样分析文档

    /// <summary>
    /// 定义提取文本信息的结束位置
    /// </summary>
    public enum enmCaptureEnd
    {
        /// <summary>
        /// 索引值在当前行
        /// </summary>
        eCurrentLine = 0,

        /// <summary>
        /// 索引值在下一行
        /// </summary>
        eNextLine = 1,

        /// <summary>
        /// 下一个有数字的行
        /// </summary>
        eNextNumLine = 2,

        /// <summary>
        /// 下一个不为空行
        /// </summary>
        eNextNotNullLine = 3,

        /// <summary>
        /// 下一个索引关键字
        /// </summary>
        eNextIndexKey = 4,

        /// <summary>
        /// These aliases share values with the e-members. ToString on a shared value may return
        /// either name, and parsing either name gives the same value.
        /// </summary>
        CatchSingleLineToSpace = eCurrentLine, CatchSingleLine = eNextLine, CatchNumberLine = eNextNumLine,
        CatchToNotNull = eNextNotNullLine, CatchToKeyword = eNextIndexKey
    }

    /// <summary>
    /// 章节图标列表
    /// </summary>
    public enum enmSmallImageList
    {
        /// <summary>
        /// 全局主目录对应图标
        /// </summary>
        eTIFF = 0,

        /// <summary>
        /// 档案盒目录对应图标
        /// </summary>
        eJPG = 1,

        /// <summary>
        /// 图片资料目录对应图标
        /// </summary>
        eGIF = 2,

        /// <summary>
        /// 电子文件目录对应图标
        /// </summary>
        eTXT = 3,

        /// <summary>
        /// E文件组
        /// </summary>
        eWRK = 4,

        /// <summary>
        /// E文件组的电子档案目录对应图标
        /// </summary>
        eXLS = 5,

        /// <summary>
        /// 档案盒对应图标
        /// </summary>
        eBMP = 6,
    }

    #endregion

    #region 控制板给图目录窗口赋初值

    #region 图目录视图属性

    #region Public Enumerations

    /// <summary>
    /// 多页窗口，图目录,确定文件夹的哪些信息显示在窗口中
    /// </summary>
    public enum enmDocListView
    {
        /// <summary>
        /// 显示文档列表图标
        /// </summary>
        eLargeIcon = 0,

        /// <summary>
        /// 图像的简单目录，只显示名称+日期
        /// </summary>
        eGeneralIndex = 1,

        /// <summary>
        /// 目录模版文件ITP
        /// </summary>
        eIndexTemplate = 2,

        /// <summary>
        /// eAll is 0 like eLargeIcon, and SelectSmallIcon is 1 like eGeneralIndex. A switch cannot
        /// list both names of a pair.
        /// </summary>
        eAll = eLargeIcon,
        SelectSmallIcon = eGeneralIndex
    }

    /// <summary>
    /// 索引模版分为自定义模版和自动生成模版,自定义模版保存在配置文件里。自动
    /// 生成模版保存在数据库里面。这是一个标识符。用来区分这两个模块。
    /// </summary>
    public enum enmIndexTemplateType
    {
        /// <summary>
        /// 一个是正常设定的索引
        /// </summary>
        eGerenalIndexTemplate = 0,

        /// <summary>
        /// 一个是自动扫描建立索引时自动添加的
        /// </summary>
        eAutoIndexTemplate = 1
    }

    #endregion

    /// <summary>
    /// This chooses the target folder when saving: a fixed folder, or one named by an index value.
    /// </summary>
    public enum enmSaveType
    {
        /// <summary>
        /// 指定目录
        /// </summary>
        eSpecifyFolder = 0,

        /// <summary>
        /// 索引值目录
        /// </summary>
        eIndexFieldValue = 1
    }

    #endregion

    #region 文件IO对文件属性赋值

    /// <summary>
    /// 电子文档类型
    /// </summary>
    public enum enmDocumentClass
    {
        /// <summary>
        /// GetDocumentClass returns these values: eImage for the listed image extensions, and
        /// eOther for everything else.
        /// </summary>
        eImage = 0,
        eOther = 1
    }

    #endregion

    #endregion

    public enum eAddModifyDeleteOp
    {
        /// <summary>
        /// eInit is 0, the default value of a new field of this type.
        /// </summary>
        eInit = 0,
        eAdd = 1,
        eModify = 2,
        eDelete = 3
    }

    public enum enmDocumentViewMode
    {
        /// <summary>
        /// 只显示索引
        /// </summary>
        eIndex = 0,

        /// <summary>
        /// 只显示图像
        /// </summary>
        eFile = 1,

        /// <summary>
        /// 索引和图像都显示
        /// </summary>
        eAll = 2
    }

    public enum eShowElementCommonProperty
    {
        /// <summary>
        /// 新增
        /// </summary>
        eNew = 0,

        /// <summary>
        /// 内容显示
        /// </summary>
        eView = 1
    }

    public enum enmRegardIcon
    {
        /// <summary>
        /// These names are Chinese identifiers. The stored values are 0 to 3.
        /// </summary>
        e警告 = 0,
        e禁止 = 1,
        e帮助 = 2,
        e提醒 = 3
    }
}

namespace SeldeNor.Control.Doc
{
    #region 组件内部枚举

    #region 文档历史

    /// <summary>
    /// 档案历史操作类型
    /// </summary>
    public enum enmDocHistory
    {
        eRead = 0,

        /// <summary>
        /// 下载
        /// </summary>
        eAdd = 1,

        /// <summary>
        /// eEdit has the same value as eRead (0), so a stored value cannot tell them apart.
        /// </summary>
        eEdit = eRead
    }

    #endregion

    #endregion
}
