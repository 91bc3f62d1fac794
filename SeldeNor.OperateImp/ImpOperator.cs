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
        private ImpDataBase impDataBase_0 = new ImpDataBase();

        #endregion

        #region 方法定义

        /// <summary>
        /// 用户登录系统
        /// </summary>
        /// <param name="string_0">用户登录名</param>
        /// <param name="string_1">用户登录密码</param>
        /// <returns>返回以登录用户信息的用户实例</returns>
        public User LogonSystem(string string_0, string string_1)
        {
            OleDbDataReader oleDbDataReader_0 = null;
            User user_0 = null;
            try
            {
                string strSql = @"Select * from COR_USER where NAME =@NAME and PASSWORD =@PASSWORD ";
                OleDbParameter[] oleDbParameters =
                    new OleDbParameter[]
                    {
                        new OleDbParameter("@NAME", string_0), new OleDbParameter("@PASSWORD", string_1)
                    };
                //执行sql语句
                oleDbDataReader_0 = impDataBase_0.ExecuteReader(strSql, oleDbParameters);
                if (oleDbDataReader_0 != null)
                {
                    if (oleDbDataReader_0.Read())
                    {
                        //登录成功
                        user_0 = new User(oleDbDataReader_0["ID"].ToString());
                        user_0.Name = oleDbDataReader_0["NAME"].ToString();
                        user_0.Description = oleDbDataReader_0["DESCRIPTION"].ToString();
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
                throw ex;
            }
            finally
            {
                if (oleDbDataReader_0 != null)
                {
                    oleDbDataReader_0.Close();
                    oleDbDataReader_0.Dispose();
                }
            }
            return user_0;
        }

        /// <summary>
        /// 用户退出系统
        /// </summary>
        /// <param name="string_0">退出系统的用户名</param>
        /// <returns>退出系统成功返回True;失败返回False</returns>
        public bool LogoutSystem(string string_0)
        {
            throw new Exception(@"独立模式没有帐号验证");
        }

        /// <summary>
        /// 修改用户详细信息
        /// </summary>
        /// <param name="user_0">需要修改的用户</param>
        /// <returns>成功修改返回true；不成功智能False</returns>
        public bool UpdateUserInfo(User user_0)
        {
            bool retValue = false;
            string strSql =
                @"Update COR_USER set NAME=@NAME,PASSWORD=@PASSWORD,DESCRIPTION=@DESCRIPTION where ID = @ID";
            OleDbParameter[] oleDbParameters =
                new OleDbParameter[]
                {
                    new OleDbParameter("@NAME", user_0.Name), new OleDbParameter("@PASSWORD", user_0.Password),
                    new OleDbParameter("@DESCRIPTION", user_0.Description), new OleDbParameter("@ID", user_0.ID)
                };
            retValue = impDataBase_0.ExecuteUpdateSql(strSql, oleDbParameters);
            return retValue;
        }

        #endregion
    }
}
