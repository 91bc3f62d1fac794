using SeldeNor.Entity.FolderAndDocument;

namespace SeldeNor.Control.MyDesktop
{
    /// <summary>
    /// 日程表中的一项（工作项 CO_ScheduleDocument 或日程 CO_ScheduleEvent）
    /// </summary>
    public interface ScheduleInterface
    {
        ScheduleProperty CurrentSchedule { get; }

        void EmailDocument();

        void FinishSchedule();

        void OpenDocument();

        void OpenMeno();

        void RemoveSchedule();

        void RemoveTomorrow();
    }
}
