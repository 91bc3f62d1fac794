// 替身：WS.asmx 的 ASP.NET 宿主（SOAP 1.1 文档/文字方式）。HttpListener 只在 127.0.0.1 上监听，
// 解析请求信封，按方法名与参数名调用 WsStore 中同名的 Web 方法，把返回值与 out 参数写回响应信封。
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace SeldeNor.WebServiceHost
{
    /// <summary>
    /// WS.asmx 替身服务器
    /// </summary>
    public class WebServiceHost
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://tempuri.org/";
        private readonly HttpListener listener = new HttpListener();
        private readonly WsStore store = new WsStore();

        public WebServiceHost(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Run()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                // Requests are answered one at a time on this single thread, whereas ASP.NET
                // serves them concurrently.
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            MemoryStream body = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            writer.WriteStartElement("soap", "Envelope", SoapNs);
            writer.WriteStartElement("soap", "Body", SoapNs);
            try
            {
                XmlDocument request = new XmlDocument();
                // A request without a SOAP body, such as a GET for ?WSDL, gets a SOAP fault here,
                // whereas ASP.NET would return the service description.
                request.Load(context.Request.InputStream);
                XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("soap", SoapNs);
                XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
                // Dispatch uses only the body element's local name and checks neither the
                // SOAPAction header nor the element's namespace, while ASP.NET routes on
                // SOAPAction by default.
                MethodInfo method = call == null ? null : typeof(WsStore).GetMethod(call.LocalName);
                if (method == null)
                    throw new InvalidOperationException("服务器无法识别的请求。");
                ParameterInfo[] parameters = method.GetParameters();
                object[] args = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    XmlElement arg = call[parameters[i].Name, ServiceNs];
                    if (!parameters[i].IsOut && arg != null)
                        args[i] = Convert.ChangeType(arg.InnerText, parameters[i].ParameterType);
                }
                object result = method.Invoke(store, args);
                MemoryStream reply = new MemoryStream();
                using (XmlWriter part = XmlWriter.Create(reply, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    part.WriteStartElement(method.Name + "Response", ServiceNs);
                    WriteValue(part, method.Name + "Result", result);
                    for (int i = 0; i < parameters.Length; i++)
                        if (parameters[i].IsOut)
                            WriteValue(part, parameters[i].Name, args[i]);
                    part.WriteEndElement();
                }
                reply.Position = 0;
                writer.WriteNode(XmlReader.Create(reply), false);
            }
            catch (Exception ex)
            {
                if (ex is TargetInvocationException)
                    ex = ex.InnerException;
                context.Response.StatusCode = 500;
                writer.WriteStartElement("soap", "Fault", SoapNs);
                writer.WriteElementString("faultcode", "soap:Server");
                writer.WriteElementString("faultstring", ex.Message);
                writer.WriteElementString("detail", string.Empty);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Flush();
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body.GetBuffer(), 0, (int)body.Length);
            context.Response.Close();
        }

        private static void WriteValue(XmlWriter writer, string name, object value)
        {
            if (value == null)
                return;
            writer.WriteStartElement(name);
            if (value is IXmlSerializable)
                ((IXmlSerializable)value).WriteXml(writer);
            else if (value is bool)
                writer.WriteString(XmlConvert.ToString((bool)value));
            else
                writer.WriteString(value.ToString());
            writer.WriteEndElement();
        }
    }
}
