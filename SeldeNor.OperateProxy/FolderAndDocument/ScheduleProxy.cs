/*
 * Schedule operations built on a new ImpScheduleOperate per call. Adding, finishing, postponing
 * and memo edits return a ReturnMessage with a fixed failure text, while removal returns a plain
 * boolean. Only a successful add also writes a document history entry through
 * LogProxy.AddObjectLog, keyed by the schedule's DocumentID.
 */
using System;
using System.Collections.Generic;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.FolderAndDocument
{
    /// <summary>
    /// 日程安排操作
    /// </summary>
    public class ScheduleProxy
    {
        public static ReturnMessage AddSchedule(ScheduleProperty scheduleProperty)
        {
            ReturnMessage returnMessage = ReturnMessage.Result(new ImpScheduleOperate().AddSchedule(scheduleProperty), "增加日程安排失败。");
            if (returnMessage.ReturnResult)
            {
                // Logged only after the insert reports success, so a failed add leaves no history
                // entry; the entry text carries the schedule memo.
                Log.LogProxy.AddObjectLog(scheduleProperty.DocumentID, "加入日程：" + scheduleProperty.Meno);
            }
            return returnMessage;
        }

        /// <summary>
        /// 完成日程安排（完成时间由调用者填入）
        /// </summary>
        public static ReturnMessage FinishSchedule(ScheduleProperty scheduleProperty)
        {
            return ReturnMessage.Result(new ImpScheduleOperate().FinishSchedule(scheduleProperty), "完成日程安排失败。");
        }

        /// <summary>
        /// 把日程安排推到明天（计划时间推后一天）
        /// </summary>
        public static ReturnMessage UpdateWorkDocumentToTomorrow(ScheduleProperty scheduleProperty)
        {
            // The caller's object is changed in place before storing: a PlanDate on the 5th
            // becomes the 6th, and it stays shifted even if the update then fails.
            scheduleProperty.PlanDate = scheduleProperty.PlanDate.AddDays(1);
            return ReturnMessage.Result(new ImpScheduleOperate().UpdateScheduleToTomorrow(scheduleProperty), "把日程安排推到明天失败。");
        }

        public static ReturnMessage UpdateScheduleMeno(ScheduleProperty scheduleProperty)
        {
            return ReturnMessage.Result(new ImpScheduleOperate().UpdateScheduleMeno(scheduleProperty), "修改日程安排的备注失败。");
        }

        public static bool RemoveSchedule(ScheduleProperty scheduleProperty)
        {
            // Delegates by ID, so only the schedule's ID matters for removal.
            return RemoveSchedule(scheduleProperty.ID);
        }

        public static bool RemoveSchedule(string scheduleId)
        {
            return new ImpScheduleOperate().RemoveSchedule(scheduleId);
        }

        /// <summary>
        /// 读取计划时间在区间内的日程安排
        /// </summary>
        public static List<ScheduleProperty> GetScheduleList(DateTime planDateStart, DateTime planDateEnd)
        {
            return new ImpScheduleOperate().GetScheduleList(planDateStart, planDateEnd);
        }
    }
}
