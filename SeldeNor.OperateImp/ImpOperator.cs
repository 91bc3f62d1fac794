/*
 * Checks back-end user logins against the COR_USER table and writes changes to a user's name,
 * password and description, using one ImpDataBase object per instance. LogonSystem turns the first
 * row that matches both name and password into a User, and returns null when nothing matches.
 * LogoutSystem throws on every call. UpdateUserInfo returns whatever the update call reports.
 */
using System;
using System.Data.OleDb;
using SeldeNor.Entity.UserAndGroup;

namespace SeldeNor.OperateImp
{
    /// <summary>
    /// 后台用户操作的实现类。
    /// </summary>
    public class ImpOperator
    {
        #region 变量定义

        /// <summary>
        /// 数据访问对象
        /// </summary>
        private ImpDataBase impDataBase = new ImpDataBase();

        #endregion

        #region 方法定义

        /// <summary>
        /// 用户登录系统
        /// </summary>
        /// <param name="userName">用户登录名</param>
        /// <param name="password">用户登录密码</param>
        /// <returns>返回以登录用户信息的用户实例</returns>
        public User LogonSystem(string userName, string password)
        {
            // Declared outside the try block so the finally block can close it whether the query
            // succeeds or throws.
            OleDbDataReader reader = null;
            User user = null;
            try
            {
                // Name and password are both matched in SQL, so an unknown name and a wrong
                // password give the same null result.
                string strSql = @"Select * from COR_USER where NAME =@NAME and PASSWORD =@PASSWORD ";
                // OLE DB binds parameters by position, so this array must list NAME before
                // PASSWORD, matching the order of the placeholders.
                OleDbParameter[] oleDbParameters =
                    new OleDbParameter[]
                    {
                        new OleDbParameter("@NAME", userName), new OleDbParameter("@PASSWORD", password)
                    };
                //执行sql语句
                reader = impDataBase.ExecuteReader(strSql, oleDbParameters);
                if (reader != null)
                {
                    // Only the first matching row is read, and any further rows with the same name
                    // and password are ignored.
                    if (reader.Read())
                    {
                        //登录成功
                        user = new User(reader["ID"].ToString());
                        // Only ID, NAME and DESCRIPTION are copied, so the returned User carries
                        // no password value from the database.
                        user.Name = reader["NAME"].ToString();
                        user.Description = reader["DESCRIPTION"].ToString();
                    }
                    else
                    {
                        //登录失败
                    }
                }
                else
                {
                    //登录失败
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on to the caller after the finally block has closed the
                // reader.
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            // Null here means no row matched or the reader came back null.
            return user;
        }

        /// <summary>
        /// 用户退出系统
        /// </summary>
        /// <param name="userName">退出系统的用户名</param>
        /// <returns>退出系统成功返回True;失败返回False</returns>
        public bool LogoutSystem(string userName)
        {
            // Every call throws, so the declared bool is never returned.
            throw new Exception(@"独立模式没有帐号验证");
        }

        /// <summary>
        /// 修改用户详细信息
        /// </summary>
        /// <param name="user">需要修改的用户</param>
        /// <returns>成功修改返回true；不成功智能False</returns>
        public bool UpdateUserInfo(User user)
        {
            bool retValue = false;
            string strSql =
                @"Update COR_USER set NAME=@NAME,PASSWORD=@PASSWORD,DESCRIPTION=@DESCRIPTION where ID = @ID";
            // The order is NAME, PASSWORD, DESCRIPTION, then ID for the WHERE clause, matching the
            // placeholders as positional binding needs.
            OleDbParameter[] oleDbParameters =
                new OleDbParameter[]
                {
                    new OleDbParameter("@NAME", user.Name), new OleDbParameter("@PASSWORD", user.Password),
                    new OleDbParameter("@DESCRIPTION", user.Description), new OleDbParameter("@ID", user.ID)
                };
            retValue = impDataBase.ExecuteUpdateSql(strSql, oleDbParameters);
            return retValue;
        }

        #endregion
    }
}
