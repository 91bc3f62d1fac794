/*
 * Two ordered enums whose numeric order drives AU.CheckSystemEditionRight. Editions rise from 免费版
 * (0) to 旗舰版 (6), with 试用版 after them. Rights are grouped so that comparing against IndexOutput
 * and eVersionPro selects the minimum edition.
 */
namespace SeldeNor.OperateProxy.Rau
{
    /// <summary>
    /// 系统版本，由低到高排列（标准版及以下的版本可以升级）。没有注册时为试用版。
    /// </summary>
    public enum eSystemEdition
    {
        免费版,
        个人版,
        标准版,
        公司版,
        简易企业版,
        商业版,
        旗舰版,
        /// <summary>
        /// 旗舰版的试用：功能同旗舰版，文档数与文件夹数有上限
        /// </summary>
        试用版,

        /// <summary>
        /// These aliases share the values of 标准版 and 公司版, so they compare equal to them.
        /// </summary>
        eGeneral = 标准版,
        eSeldeNorCom = 公司版
    }

    /// <summary>
    /// 按版本开放的功能
    /// </summary>
    public enum eSystemEditionRight
    {
        // 各版本都有
        eBasic,
        IndexView,
        DocumentIndex,
        eDocInfoDetail,
        eScanning,
        FolderSearch,
        // 标准版起
        IndexOutput,
        IndexTemplateSearch,
        支持索引模板,
        eSystemIndex,
        FullIndex,
        eReport,
        Advanced,
        // 公司版起
        eVersionPro,
        eOrganManage,
        Vip,
        跨分区档案搜索功能,
        回收站恢复系统功能
    }
}
