/*
 * Holds the logged-on user in a static property shared across the process, set by LogonSystem, and
 * updates user records through ImpOperator.
 */
using SeldeNor.Entity.UserAndGroup;
using SeldeNor.OperateImp;

namespace SeldeNor.OperateProxy.UserAndGroup
{
    /// <summary>
    /// 用户
    /// </summary>
    public class UserProxy
    {
        /// <summary>
        /// 当前登录的用户（登录时设定，未登录为 null）
        /// </summary>
        public static User LogonedUser { get; set; }

        /// <summary>
        /// 用户登录系统：成功时该用户即为当前登录的用户
        /// </summary>
        public static ReturnMessage LogonSystem(string name, string password)
        {
            // A failed logon replaces any previous user with null, so afterwards document log
            // entries fall back to an empty user.
            LogonedUser = new ImpOperator().LogonSystem(name, password);
            //记下登录所用的密码：更改登录密码时以它核对原始密码
            if (LogonedUser != null) LogonedUser.Password = password;
            return ReturnMessage.Result(LogonedUser != null, "用户名或密码不正确。");
        }

        /// <summary>
        /// 修改用户信息（名称、密码、说明）
        /// </summary>
        public static ReturnMessage UpdateUser(User user)
        {
            return ReturnMessage.Result(new ImpOperator().UpdateUserInfo(user), "修改用户“" + user.Name + "”的信息失败。");
        }
    }
}
