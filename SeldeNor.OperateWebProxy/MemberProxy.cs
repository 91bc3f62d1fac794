/*
 * Client-side member operations: logon and logout, adding and updating members, password changes,
 * recording software usage, and checking whether an email, logon name or `PWS` value is already
 * taken. Each method forwards to `WebServiceProxy.ws` and packs the service's bool and out message
 * into a `ReturnMessage`. Logon and logout share the static `LogonedUser`. A successful logon sets
 * it from the returned XML. Logout reads its `ID` and clears it only when the service confirms. So
 * `LogoutSystem` does nothing until a `LogonSystem` call has succeeded.
 */
using SeldeNor.WebEntity;
using SeldeNor.WebEntity.Services;
using SeldeNor.WebEntity.Member;
using Member = SeldeNor.WebEntity.Member;

namespace SeldeNor.OperateWebProxy
{
    /// <summary>
    /// 成员管理代理类
    /// </summary>
    public class MemberProxy
    {
        /// <summary>
        /// 用户登录系统
        /// </summary>
        /// <param name="logonName">登录名</param>
        /// <param name="pws">登录密码</param>
        /// <param name="registerID">注册码</param>
        /// <returns>
        /// 0:用户登录成功
        /// 1:用户已经登录
        /// -1:不存在该域的目录！
        /// -2:域名的目录信息不唯一！
        /// -3:指定成员不存在！
        /// -4:指定成员已经删除！
        /// -5:指定成员已经禁用！
        /// -6:注册码未开始启用！
        /// -7:登录超时，已经过期！
        /// -8:在线人数同时达到上限！
        /// </returns>
        public static ReturnMessage LogonSystem(string logonName, string pws, string registerID)
        {
            string memberString = null;
            ReturnMessage returnMessage = new ReturnMessage();
            // Unlike the IM calls, the out parameters here come message first, then the member
            // XML.
            returnMessage.returnResult = WebServiceProxy.ws.LogonSystem(logonName,pws,registerID,out returnMessage.Message, out memberString);
            // On failure `LogonedUser` is left untouched, so a user from an earlier successful
            // logon stays current.
            if (returnMessage.returnResult)
            {
                // This is process-wide static state; a second successful logon replaces the
                // previous user.
                LogonedUser = Member.Member.GetMemberForXml(memberString);

                // The same object that is stored in `LogonedUser` is returned, so changes made
                // through either reference are visible through the other.
                returnMessage.returnObject = LogonedUser;
            }
            return returnMessage;            
        }
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static Member.Member LogonedUser;

        /// <summary>
        /// 用户退出系统
        /// </summary>
        /// <returns>
        /// 0:成员退出系统
        /// 1:成员已经退出系统！
        /// </returns>
        public static ReturnMessage LogoutSystem()
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // With no logged-in user the service is not called, and the `ReturnMessage` is
            // returned as constructed.
            if (MemberProxy.LogonedUser != null)
            {
                returnMessage.returnResult = WebServiceProxy.ws.LogoutSystem(MemberProxy.LogonedUser.ID, out returnMessage.Message);
                // On a failed logout `LogonedUser` is kept, so the logout can be retried with the
                // same `ID`.
                if (returnMessage.returnResult)
                    MemberProxy.LogonedUser = null;
            }
            return returnMessage;
        }
        /// <summary>
        /// 成员增加
        /// </summary>
        /// <param name="member">成员</param>
        /// <returns>
        /// 0:成员增加成功
        /// 1:成员已经存在
        /// -1:作为父成员的用户信息无效
        /// </returns>
        public static ReturnMessage AddMemberInfo(Member.Member member)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // The whole member is sent as XML from `ToXML`; whether it already exists is decided
            // by the service.
            returnMessage.returnResult = WebServiceProxy.ws.AddMemberInfo(member.ToXML(), out returnMessage.Message);
            return returnMessage;
        }
        /// <summary>
        /// 修改成员信息
        /// </summary>
        /// <param name="member">成员</param>
        /// <returns>
        /// 0:更新成员成功
        /// 1:成员不存在，更新失败。
        /// </returns>
        public static ReturnMessage UpdateMemberInfo(Member.Member member)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // This is the same XML path as add, so any field that `ToXML` emits can be changed by
            // this call.
            returnMessage.returnResult = WebServiceProxy.ws.UpdateMemberInfo(member.ToXML(), out returnMessage.Message);
            return returnMessage;
        }
        /// <summary>
        /// 修改成员密码
        /// </summary>
        /// <param name="member">成员</param>
        /// <returns>
        /// 0:更新成员密码成功
        /// 1:成员不存在，更新失败。
        /// 2:成员旧密码不匹配，更新失败。
        /// </returns>
        public static ReturnMessage UpdateMemberPassword(Member.Member member)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // Only `ID` and `UP` are sent; every other field on `member` is ignored by this call.
            returnMessage.returnResult = WebServiceProxy.ws.UpdateMemberPassword(member.ID, member.UP, out returnMessage.Message);
            return returnMessage;
        }

        /// <summary>
        /// 使用软件注册信息记录
        /// </summary>
        /// <param name="useSoftMember">使用软件注册信息对象</param>
        /// <returns>
        /// 0:使用软件注册信息记录成功
        /// </returns>
        public static ReturnMessage AddUseSoftMember(UseSoftMember useSoftMember)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // The shared `WebServiceProxy.RunKey` is sent first, followed by the usage counters
            // copied field by field from `useSoftMember`.
            returnMessage.returnResult = WebServiceProxy.ws.AddUseSoftMember(WebServiceProxy.RunKey,useSoftMember.CPU, useSoftMember.DiskDrive, useSoftMember.RegID, useSoftMember.FolderCount, useSoftMember.DocCount, useSoftMember.IndexCount, out returnMessage.Message);
            return returnMessage;
        }

        /// <summary>
        /// 检查指定成员是否使用指定的邮箱
        /// </summary>
        /// <param name="email">指定邮箱</param>
        /// <param name="excepId">不包括该id</param>
        /// <returns>
        /// 0:指定成员使用指定邮箱
        /// -1:指定成员存在，但是没有使用指定的邮箱
        /// 1:指定成员不存在！
        /// </returns>
        public static ReturnMessage IsHasMemberEmail(string email, string excepId)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // The email, logon name and `PWS` checks all call `IsHasMemberFieldValue` and differ
            // only in the `MemberField` constant; `excepId` is passed through so the service can
            // leave that member out of the check.
            returnMessage.returnResult = WebServiceProxy.ws.IsHasMemberFieldValue(MemberField.C_EMAIL, email, excepId, out returnMessage.Message);
            return returnMessage;
        }

        /// <summary>
        /// 检查指定成员是否使用指定的登录名
        /// </summary>
        /// <param name="logonName">指定登录名</param>
        /// <param name="excepId">不包括该id</param>
        /// <returns>
        /// 0:指定成员使用指定登录名
        /// -1:指定成员存在，但是没有使用指定的登录名
        /// 1:指定成员不存在！
        /// </returns>
        public static ReturnMessage IsHasMemberLogonName(string logonName, string excepId)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // Same check as the email one, applied to `C_LOGON_NAME`.
            returnMessage.returnResult = WebServiceProxy.ws.IsHasMemberFieldValue(MemberField.C_LOGON_NAME, logonName, excepId, out returnMessage.Message);
            return returnMessage;
        }

        /// <summary>
        /// 检查指定成员是否使用指定的私密安全问题
        /// </summary>
        /// <param name="pws">指定私密安全问题</param>
        /// <param name="excepId">不包括该id</param>
        /// <returns>
        /// 0:指定成员使用指定私密安全问题
        /// -1:指定成员存在，但是没有使用指定的私密安全问题
        /// 1:指定成员不存在！
        /// </returns>
        public static ReturnMessage IsHasMemberPWS(string pws, string excepId)
        {
            ReturnMessage returnMessage = new ReturnMessage();
            // Same check again, applied to `C_PWS`.
            returnMessage.returnResult = WebServiceProxy.ws.IsHasMemberFieldValue(MemberField.C_PWS, pws, excepId, out returnMessage.Message);
            return returnMessage;
        }
    }
}
