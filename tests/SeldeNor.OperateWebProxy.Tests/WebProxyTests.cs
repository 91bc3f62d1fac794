/*
 * A static constructor starts one WebServiceHost on a free loopback port and points
 * WebServiceProxy.ws at it before any test runs. Every test then talks to that host through the
 * proxy classes, so all tests in the class share one server and its data. Each test therefore uses
 * its own keys (a title, "a1_b1", "a2_b2", "m3") so that the single-row assertions do not see rows
 * left by another test.
 */
using System.Data;
using System.Net;
using System.Net.Sockets;
using SeldeNor.OperateWebProxy;
using SeldeNor.WebEntity;
using SeldeNor.WebEntity.Member;
using SeldeNor.WebEntity.Services;
using Xunit;

namespace SeldeNor.OperateWebProxy.Tests
{
    /// <summary>
    /// 在空闲的本机端口上启动 WS.asmx 替身服务器，各代理类经 SOAP 调用它
    /// </summary>
    public class WebProxyTests
    {
        static WebProxyTests()
        {
            // Binding to port 0 lets the operating system pick an unused port. The listener is
            // then stopped so that the host can bind the same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            new WebServiceHost.WebServiceHost(port).Start();
            // The URL has to be set before the first proxy call. The static constructor runs
            // before any test instance is created.
            WebServiceProxy.ws.Url = "http://127.0.0.1:" + port + "/WS.asmx";
        }

        [Fact]
        public void NewAsk_ThenListed()
        {
            ReturnMessage rm = NewsProxy.NewAsk(new Ask { Title = "扫描问题", Content = "扫描仪找不到" }, new ReplyAsk { Content = "待回复" });
            Assert.True(rm.returnResult);
            DataTable view = NewsProxy.GetAskViewList("C_TITLE = '扫描问题'", "C_TIME");
            // Assert.Single fails on zero rows or on several rows, so the title used in the filter
            // must be unique across the tests.
            Assert.Equal("扫描仪找不到", ((DataRow)Assert.Single(view.Rows))["C_CONTENT"]);
            DataSet list = NewsProxy.GetAskList("C_TITLE = '扫描问题'");
            // The reply comes back in the C_REPLY_ASK table of the returned DataSet, not in the
            // view.
            Assert.Equal("待回复", ((DataRow)Assert.Single(list.Tables["C_REPLY_ASK"].Rows))["C_CONTENT"]);
            // A null question is expected to give a false result rather than throw.
            Assert.False(NewsProxy.NewAsk(null, new ReplyAsk()).returnResult);
        }

        [Fact]
        public void ImMsg_RoundTrip()
        {
            Assert.True(IMProxy.AddImMsg("a1_b1", "你好。"));
            IMProxy.AddImMsg("a1_b1", "收到。");
            // Messages stored under the same key are expected to come back joined in the order
            // they were added.
            Assert.Equal("你好。收到。", IMProxy.GetImMsg("a1_b1"));
        }

        [Fact]
        public void MsgCenter_ListsSentMessage()
        {
            IMProxy.AddImMsg("a2_b2", "文档已归档");
            DataTable view = MsgCenterProxy.GetMsgCenterViewList("C_RECEIVE_ID = 'b2'", "C_TIME");
            // The test expects the part of the key before the underscore as the sender ("a2") and
            // the part after it as the receiver ("b2").
            Assert.Equal("a2", ((DataRow)Assert.Single(view.Rows))["C_SEND_ID"]);
        }

        [Fact]
        public void IMLinkManList_ReturnsOtherMembers()
        {
            Assert.True(MemberProxy.AddMemberInfo(new Member { ID = "m3", UP = "1" }).returnResult);
            // A second add with an ID that already exists is expected to be refused.
            Assert.False(MemberProxy.AddMemberInfo(new Member { ID = "m3" }).returnResult);
            // The list is requested for "x3", which is not a member, and must still contain m3.
            Assert.Contains(IMProxy.GetIMLinkManList("x3"), m => m.ID == "m3");
        }

        [Fact]
        public void Logon_Refused()
        {
            ReturnMessage rm = MemberProxy.LogonSystem("admin", "admin", "REG-0001");
            Assert.False(rm.returnResult);
            Assert.StartsWith("-6:", rm.Message);
            // After a refused logon no user is kept as logged on.
            Assert.Null(MemberProxy.LogonedUser);
        }
    }
}
