/*
 * Maintains the Doc_Schedule table of planned dates per document, and the ReadNums counter in
 * Doc_Documents, through one ImpDataBase instance. A schedule is inserted with a plan date and no
 * FinishDate, then later finished, moved, re-noted or deleted by its ScheduleID. Queries treat a
 * null FinishDate as open: the date-range lists return only open schedules, and the two
 * per-document lookups return only finished ones. The queries give their columns the same aliases,
 * such as SCHEDULE_ID, PLAN_DATE and MENO, before the rows are turned into ScheduleProperty
 * objects.
 */
using System;
using SeldeNor.Entity.FolderAndDocument;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 计划功能的数据访问操作类
    /// </summary>
    public class ImpScheduleOperate
    {
        /// <summary>
        /// Each instance of this class creates its own ImpDataBase, and every method below sends
        /// its command through it.
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();

        /// <summary>
        /// Inserts one schedule row without a FinishDate, so it counts as open until FinishSchedule
        /// sets one. Returns the result of ExecuteUpdateSql.
        /// </summary>
        public bool AddSchedule(ScheduleProperty scheduleProperty)
        {
            string cmdText = "insert into Doc_Schedule(ScheduleID,DocumentID,PlanDate,Memo)VALUES(?,?,?,?)";
            OleDbParameter[] cmdParms = new OleDbParameter[4];
            cmdParms[0] = new OleDbParameter("ScheduleID", scheduleProperty.ID);
            cmdParms[1] = new OleDbParameter("DocumentID", scheduleProperty.DocumentID);
            // Dates are sent as text in 24-hour form with no leading zero on the hour, for example
            // 14:30:00 or 8:00:00. FinishSchedule and UpdateScheduleToTomorrow use the same
            // format.
            cmdParms[2] = new OleDbParameter("PlanDate", scheduleProperty.PlanDate.ToString("yyyy-MM-dd H:mm:ss"));
            cmdParms[3] = new OleDbParameter("Memo", scheduleProperty.Meno);
            return impDataBase.ExecuteUpdateSql(cmdText, cmdParms);
        }

        ///<summary>
        ///完成计划
        ///</summary>
        ///<param name="scheduleProperty">计划完成得实体</param>
        ///<returns>是否成功</returns>
        public bool FinishSchedule(ScheduleProperty scheduleProperty)
        {
            // The parameter array must follow the order of the placeholders in this text:
            // FinishDate first, ScheduleID second.
            string cmdText = "update Doc_Schedule set FinishDate=? where ScheduleID=@ScheduleID";
            OleDbParameter[] cmdParms = new OleDbParameter[2];
            cmdParms[0] = new OleDbParameter("FinishDate", scheduleProperty.FinishDate.ToString("yyyy-MM-dd H:mm:ss"));
            cmdParms[1] = new OleDbParameter("ScheduleID", scheduleProperty.ID);
            return impDataBase.ExecuteUpdateSql(cmdText, cmdParms);
        }

        /// <summary>
        /// Returns the Memo of one schedule as text, or null when ExecuteScalar returns null. A
        /// DBNull value would become an empty string through ToString.
        /// </summary>
        public string GetScheduleDesc(string Guid)
        {
            string cmdText = "select Memo from Doc_Schedule where ScheduleID=@ScheduleID";
            OleDbParameter[] cmdParms = new OleDbParameter[1];
            cmdParms[0] = new OleDbParameter("ScheduleID", Guid);
            object obj = impDataBase.ExecuteScalar(cmdText, cmdParms);
            string value;
            if (obj != null)
            {
                value = obj.ToString();
            }
            else
            {
                value = null;
            }
            return value;
        }

        /// <summary>
        /// Lists open schedules whose PlanDate falls in the given day range, joined with their
        /// document rows so each entry also carries document fields such as title and read count.
        /// </summary>
        public List<ScheduleProperty> GetScheduleDocumentList(DateTime planDateStart, DateTime planDateEnd)
        {
            string sql = "select doc.*,doc.DocumentId As ID,doc.Title As DTI,ds.ScheduleID As SCHEDULE_ID,ds.DocumentID As DOCUMENT_ID,ds.PlanDate As PLAN_DATE,ds.FinishDate As FINISH_DATE,doc.ReadNums As READ_COUNT,ds.Memo As MENO From Doc_Schedule ds,Doc_Documents doc where ds.DocumentID = doc.documentid And FinishDate Is NULL And PlanDate >= ? And PlanDate < ?";
            OleDbParameter[] prams = new OleDbParameter[2];
            // Only the date part of each argument is kept: the start becomes that day at 00:00:00
            // and the end that day at 23:59:59. Because the query uses < for the end, a plan at
            // exactly 23:59:59 on the last day is not returned.
            prams[0] = new OleDbParameter("PlanDateStart", planDateStart.ToString("yyyy-MM-dd 00:00:00"));
            prams[1] = new OleDbParameter("PlanDateEnd", planDateEnd.ToString("yyyy-MM-dd 23:59:59"));

            List<ScheduleProperty> scheduleList;
            DataTable ScheduleTable = impDataBase.RunSelectDataTable(sql, prams);
            // A null table gives an empty list, so callers receive a list rather than null.
            if (ScheduleTable != null)
            {
                scheduleList = new List<ScheduleProperty>(ScheduleTable.Rows.Count);//列表
                foreach (DataRow row in ScheduleTable.Rows)
                {
                    scheduleList.Add(new ScheduleProperty(row, true));
                }
            }
            else
            {
                scheduleList = new List<ScheduleProperty>(0);
            }

            return scheduleList;
        }

        /// <summary>
        /// Returns the finished schedules of one document as a raw table. READ_COUNT is the
        /// constant 0 because Doc_Documents is not joined here.
        /// </summary>
        public DataTable GetFinishScheduleDocumentDataTable(string documentGuid)
        {
            string sql = "SELECT ScheduleID As SCHEDULE_ID,DocumentID As DOCUMENT_ID,PlanDate As PLAN_DATE,FinishDate As FINISH_DATE,0 As READ_COUNT,Memo As MENO From Doc_Schedule ds Where NOT ((ds.FinishDate) Is Null) And ds.DocumentID=?";
            OleDbParameter[] prams = new OleDbParameter[1];
            prams[0] = new OleDbParameter("DocumentID", documentGuid);
            return impDataBase.RunSelectDataTable(sql, prams);
        }

        /// <summary>
        /// Runs the same finished-schedule query as GetFinishScheduleDocumentDataTable but maps
        /// each row to a ScheduleProperty. It passes false as the second argument, where the
        /// date-range join passes true.
        /// </summary>
        public List<ScheduleProperty> GetFinishScheduleDocumentMemo(string documentGuid)
        {
            string sql = "SELECT ScheduleID As SCHEDULE_ID,DocumentID As DOCUMENT_ID,PlanDate As PLAN_DATE,FinishDate As FINISH_DATE,0 As READ_COUNT,Memo As MENO From Doc_Schedule ds Where NOT ((ds.FinishDate) Is Null) And ds.DocumentID=?";
            OleDbParameter[] prams = new OleDbParameter[1];
            prams[0] = new OleDbParameter("DocumentID", documentGuid);
            List<ScheduleProperty> scheduleList;
            DataTable ScheduleTable = impDataBase.RunSelectDataTable(sql, prams);
            if (ScheduleTable != null)
            {
                scheduleList = new List<ScheduleProperty>(ScheduleTable.Rows.Count);//列表
                foreach (DataRow row in ScheduleTable.Rows)
                {
                    scheduleList.Add(new ScheduleProperty(row, false));
                }
            }
            else
            {
                scheduleList = new List<ScheduleProperty>(0);
            }

            return scheduleList;
        }
        ///<summary>
        ///移除计划
        ///</summary>
        ///<param name="Guid">计划Guid</param>
        ///<returns>是否成功</returns>
        public bool RemoveSchedule(string Guid)
        {
            // Removes the schedule row outright instead of setting FinishDate.
            string cmdText = "delete from Doc_Schedule where ScheduleID=@ScheduleID";
            OleDbParameter[] cmdParms = new OleDbParameter[1];
            cmdParms[0] = new OleDbParameter("ScheduleID", Guid);
            return impDataBase.ExecuteUpdateSql(cmdText, cmdParms);
        }

        /// <summary>
        /// 查询指定日期范围内的计划列表
        /// </summary>
        /// <param name="planDateStart"></param>
        /// <param name="planDateEnd"></param>
        /// <returns></returns>
        public List<ScheduleProperty> GetScheduleList(DateTime planDateStart, DateTime planDateEnd)
        {
            // This query reads only Doc_Schedule and uses <= for the end bound, so a plan at
            // 23:59:59 on the last day is included. READ_COUNT is fixed at 0.
            string sql = "select ScheduleID As SCHEDULE_ID,DocumentID As DOCUMENT_ID,PlanDate As PLAN_DATE,FinishDate As FINISH_DATE,0 As READ_COUNT,Memo As MENO From Doc_Schedule Where FinishDate Is NULL And PlanDate >= ? And PlanDate <= ?";
            OleDbParameter[] prams = new OleDbParameter[2];
            prams[0] = new OleDbParameter("PlanDateStart", planDateStart.ToString("yyyy-MM-dd 00:00:00"));
            prams[1] = new OleDbParameter("PlanDateEnd", planDateEnd.ToString("yyyy-MM-dd 23:59:59"));

            // Starts empty so a null table still returns an empty list.
            List<ScheduleProperty> scheduleList = new List<ScheduleProperty>(0);
            DataTable ScheduleTable = impDataBase.RunSelectDataTable(sql, prams);
            if (ScheduleTable != null)
            {
                scheduleList = new List<ScheduleProperty>(ScheduleTable.Rows.Count);//列表
                foreach (DataRow row in ScheduleTable.Rows)
                {
                    scheduleList.Add(new ScheduleProperty(row, false));
                }
            }

            return scheduleList;
        }

        ///<summary>
        ///计划是否存在
        ///</summary>
        ///<param name="Guid">计划Guid</param>
        ///<returns>是否成功</returns>
        public bool IsExistSchedule(string Guid)
        {
            // Any count above zero means the schedule exists. A null scalar leaves the count at 0,
            // which gives false.
            bool flag = false;
            string cmdText = "select COUNT(ScheduleID) from Doc_Schedule where ScheduleID=@ScheduleID";
            OleDbParameter[] cmdParms = new OleDbParameter[1];
            cmdParms[0] = new OleDbParameter("ScheduleID", Guid);
            object obj = impDataBase.ExecuteScalar(cmdText, cmdParms);
            int result = 0;
            bool flag2;
            if (obj != null)
            {
                flag2 = true;
            }
            else
            {
                flag2 = false;
            }
            if (flag2)
            {
                // The unboxing cast requires the scalar to be exactly a boxed int; any other
                // numeric type throws InvalidCastException.
                result = (int)obj;
            }
            if (result > 0)
            {
                flag = true;
            }
            return flag;
        }

        ///<summary>
        ///更新计划的备注
        ///</summary>
        ///<param name="scheduleProperty">计划更新后的信息</param>
        ///<returns>是否成功</returns>
        public bool UpdateScheduleMeno(ScheduleProperty scheduleProperty)
        {
            // Changes only the Memo column; both placeholders are ? and are bound in array order.
            string cmdText = "update Doc_Schedule set Memo=? where ScheduleID=?";
            OleDbParameter[] cmdParms = new OleDbParameter[2];
            cmdParms[0] = new OleDbParameter("Memo", scheduleProperty.Meno);
            cmdParms[1] = new OleDbParameter("ScheduleID", scheduleProperty.ID);
            return impDataBase.ExecuteUpdateSql(cmdText, cmdParms);
        }
        ///<summary>
        ///更新计划安排时间到明天
        ///</summary>
        ///<param name="scheduleProperty">计划完成得实体</param>
        ///<returns>是否成功</returns>
        public bool UpdateScheduleToTomorrow(ScheduleProperty scheduleProperty)
        {
            // Writes whatever PlanDate scheduleProperty already holds. No day is added here, so
            // the caller must set the new date first.
            string cmdText = "update Doc_Schedule set PlanDate=? where ScheduleID=@ScheduleID";
            OleDbParameter[] cmdParms = new OleDbParameter[2];
            cmdParms[0] = new OleDbParameter("PlanDate", scheduleProperty.PlanDate.ToString("yyyy-MM-dd H:mm:ss"));
            cmdParms[1] = new OleDbParameter("ScheduleID", scheduleProperty.ID);
            return impDataBase.ExecuteUpdateSql(cmdText, cmdParms);
        }



        /// <summary>
        /// Adds one to the document's ReadNums inside the SQL, without reading the current value
        /// first.
        /// </summary>
        public void AddReadNums(string Doc_DocumentGuid)
        {
            OleDbParameter[] cmdParms = new OleDbParameter[1];
            cmdParms[0] = new OleDbParameter("DocumentId", Doc_DocumentGuid);
            string cmdText = "update Doc_Documents set ReadNums=ReadNums+1 where DocumentId=@DocumentId";
            // The ExecuteUpdateSql result is discarded, so callers cannot tell whether any row was
            // updated.
            impDataBase.ExecuteUpdateSql(cmdText, cmdParms);
        }

    }
}
