/*
 * Reads and writes the Doc_Log table through one ImpDataBase instance. GetDocLog returns the log
 * rows of one document in LogTime order. InsertObjectLog adds one row stamped with the current
 * local time.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 日志功能的数据访问操作类
    /// </summary>
    public class ImpLog
    {

        /// <summary>
        /// 数据库操作对象
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();

        /// <summary>
        /// 得到具体文档的日志情况
        /// </summary>
        /// <param name="StrDocGuid"></param>
        public DataTable GetDocLog(string StrDocGuid)
        {
            // The SQL is built by concatenation: a null id becomes an empty string, and each
            // single quote is doubled so the value stays inside the quoted literal. For example,
            // ab'c is sent as ab''c.
            return impDataBase.RunSelectDataTable("select * from Doc_Log where DocumentId='" + (StrDocGuid ?? "").Replace("'", "''") + "' order by LogTime");
        }

        #region 数据访问操作类中的日志操作函数
        /// <summary>
        /// 对象日志类添加功能
        /// </summary>
        /// <param name="LogId">新建的ID</param>
        /// <param name="DocumentId">文档的ID</param>
        /// <param name="Operation">日志信息</param>
        /// <param name="UserId">用户ID</param>
        /// <param name="UserName">用户名称</param>
        /// <param name="HostIp">机器IP</param>
        /// <param name="IpAddress">机器IP对应</param>
        /// <returns></returns>
        public bool InsertObjectLog(string LogId, string DocumentId, string Operation, string UserId, string UserName, string HostIp, string IpAddress)
        {
            //***************定义变量*******************************
            bool ResultState;

            //***************操作数据*******************************
            //定义执行语句
            string StrExec = "insert into Doc_Log(LogId,DocumentId,Operation,UserId,UserName,HostIp,IpAddress,LogTime)";
            // OleDb binds the ? placeholders by position, so the eight parameters below must stay
            // in the same order as the column list above.
            StrExec += "values(?,?,?,?,?,?,?,?)";
            OleDbParameter[] cmdParms = new OleDbParameter[8];
            cmdParms[0] = new OleDbParameter("LogId", LogId);
            cmdParms[1] = new OleDbParameter("DocumentId", DocumentId);
            cmdParms[2] = new OleDbParameter("Operation", Operation);
            cmdParms[3] = new OleDbParameter("UserId", UserId);
            cmdParms[4] = new OleDbParameter("UserName", UserName);
            cmdParms[5] = new OleDbParameter("HostIp", HostIp);
            cmdParms[6] = new OleDbParameter("IpAddress", IpAddress);
            // The log time is taken here rather than passed in. It is formatted with a 24-hour
            // hour and no leading zero, so 9:05:03 in the morning is written as 9:05:03, not
            // 09:05:03.
            cmdParms[7] = new OleDbParameter("LogTime", DateTime.Now.ToString("yyyy-MM-dd H:mm:ss"));

            //执行数据操作
            ResultState = impDataBase.ExecuteUpdateSql(StrExec, cmdParms);
            //******************返回执行结果***********************
            return ResultState;
        }
        #endregion


    }
}
