// Stand-in host for the plug-in web service: runs PluginService.asmx under ASP.NET on an
// HttpListener, since Debian's xsp4 does not start under this Mono. Not the product's server.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace PluginServer
{
    /// <summary>
    /// 入口：参数为监听地址，例如 http://127.0.0.1:8765/
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8765/";
            string root = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            host.Run(prefix);
        }
    }

    /// <summary>
    /// 在 ASP.NET 应用域内逐个处理请求
    /// </summary>
    public class Host : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Run(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("PluginServer listening on " + prefix);
            while (true)
            {
                Request request = new Request(listener.GetContext());
                HttpRuntime.ProcessRequest(request);
                // Run waits on Done, which only EndOfRequest sets, before it accepts the next
                // request, so requests are served one at a time, whereas xsp4 serves several at
                // once.
                request.Done.WaitOne();
            }
        }
    }

    /// <summary>
    /// 把 HttpListener 的请求交给 HttpRuntime，并把应答写回
    /// </summary>
    public class Request : SimpleWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly byte[] body;
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public Request(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null)
        {
            this.context = context;
            MemoryStream ms = new MemoryStream();
            context.Request.InputStream.CopyTo(ms);
            body = ms.ToArray();
        }

        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }
        public override string[][] GetUnknownRequestHeaders()
        {
            return context.Request.Headers.AllKeys.Select(k => new[] { k, context.Request.Headers[k] }).ToArray();
        }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override void SendStatus(int statusCode, string statusDescription) { context.Response.StatusCode = statusCode; }

        public override void SendKnownResponseHeader(int index, string value)
        {
            if (index != HeaderContentLength)
            {
                context.Response.Headers[GetKnownResponseHeaderName(index)] = value;
            }
        }

        public override void SendUnknownResponseHeader(string name, string value) { context.Response.Headers[name] = value; }
        public override void SendResponseFromMemory(byte[] data, int length) { context.Response.OutputStream.Write(data, 0, length); }

        public override void EndOfRequest()
        {
            context.Response.Close();
            Done.Set();
        }
    }
}
