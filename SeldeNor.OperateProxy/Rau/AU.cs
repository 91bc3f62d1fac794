/*
 * Gates features and record counts by system edition. CheckSystemEditionRight compares a requested
 * right against two thresholds of eSystemEditionRight, treating the trial edition as 旗舰版. The
 * count checks read the current document or folder total from DocumentProxy or FolderProxy on
 * every call and pass it to CheckCount, which records the reason in ErrorMsg on failure.
 * SystemEdition returns the trial edition unconditionally, so the count limits always apply.
 */
using SeldeNor.OperateProxy.FolderAndDocument;

namespace SeldeNor.OperateProxy.Rau
{
    /// <summary>
    /// 授权检查：系统版本、版本开放的功能，以及试用版的文档数、文件夹数上限。
    /// 版本由在线注册（许可服务器）授予；本机没有得到授权，系统以试用版运行。
    /// 文档数与文件夹数每次都从数据库读取。
    /// </summary>
    public static class AU
    {
        /// <summary>
        /// 试用版、免费版最多可添加的文档数
        /// </summary>
        public const long lMaxDocumentCount = 500;

        /// <summary>
        /// 试用版、免费版最多可添加的文件夹数
        /// </summary>
        public const long lMaxFolderCount = 50;

        /// <summary>
        /// 当前的系统版本
        /// </summary>
        public static eSystemEdition SystemEdition
        {
            get { return eSystemEdition.试用版; }
        }

        /// <summary>
        /// 最近一次检查未通过的原因
        /// </summary>
        public static string ErrorMsg { get; private set; } = "";

        /// <summary>
        /// 当前版本是否开放指定的功能（试用版按旗舰版）
        /// </summary>
        public static bool CheckSystemEditionRight(eSystemEditionRight right)
        {
            // Trial maps to 旗舰版, so it passes every right; other editions are compared as they
            // are, relying on the enum's low-to-high numeric order.
            eSystemEdition edition = SystemEdition == eSystemEdition.试用版 ? eSystemEdition.旗舰版 : SystemEdition;
            // Rights from eVersionPro on need 公司版 or above; for example, 标准版 (2) asking for
            // eOrganManage fails because 2 is less than 3.
            if (right >= eSystemEditionRight.eVersionPro)
            {
                return edition >= eSystemEdition.公司版;
            }
            // Rights from IndexOutput up to just before eVersionPro need 标准版 or above; anything
            // below IndexOutput is open to every edition.
            if (right >= eSystemEditionRight.IndexOutput)
            {
                return edition >= eSystemEdition.标准版;
            }
            return true;
        }

        /// <summary>
        /// 检查授权：文档数与文件夹数都在本版本的上限以内
        /// </summary>
        public static bool CheckSystemRegister()
        {
            // Short-circuits: when the document check fails, the folder count is never read, and
            // ErrorMsg describes the document limit.
            return AddScanFileCheckSystemRegister() && AddFlagFolderCheckSystemRegister();
        }

        /// <summary>
        /// 添加（扫描、导入）文档前的检查
        /// </summary>
        public static bool AddScanFileCheckSystemRegister()
        {
            return CheckCount(DocumentProxy.GetDocumentCount(), lMaxDocumentCount, "文档");
        }

        /// <summary>
        /// 标记文档前的检查
        /// </summary>
        public static bool AddFlagDocCheckSystemRegister()
        {
            return AddScanFileCheckSystemRegister();
        }

        /// <summary>
        /// 导出Excel前的检查
        /// </summary>
        public static bool AddOutExcelCheckSystemRegister()
        {
            return AddScanFileCheckSystemRegister();
        }

        /// <summary>
        /// 添加、标记文件夹前的检查
        /// </summary>
        public static bool AddFlagFolderCheckSystemRegister()
        {
            return CheckCount(FolderProxy.GetFolderCount(), lMaxFolderCount, "文件夹");
        }

        /// <summary>
        /// 扫描的文档入库后计入已有的文档数：文档数每次检查时从数据库读取，入库的文档已在其中，这里不必另行记数
        /// </summary>
        public static void AddTryScanFileCount()
        {
        }

        /// <summary>
        /// 是否插入了加密狗。本机没有加密狗及其驱动，始终为否。
        /// </summary>
        public static bool IsInputSafeDog()
        {
            return false;
        }

        private static bool CheckCount(long count, long maxCount, string name)
        {
            // Only the trial and free editions are capped; any other edition passes without
            // looking at the count.
            if (SystemEdition != eSystemEdition.试用版 && SystemEdition != eSystemEdition.免费版)
            {
                return true;
            }
            // Strictly below the cap passes: with 499 documents adding is allowed, and at 500 it
            // is refused.
            if (count < maxCount)
            {
                return true;
            }
            // ErrorMsg is only written here and never reset, so it keeps the text of the most
            // recent failure after later checks pass.
            ErrorMsg = SystemEdition + "最多可添加" + maxCount + "个" + name + "，现已有" + count + "个。请注册正式版后继续使用。";
            return false;
        }
    }
}
