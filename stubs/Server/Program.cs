// Stand-in for the shop's back-office IIS host: serves the ASMX web service (Service.asmx, WebService2.asmx) and receipt images over HttpListener + System.Web.Hosting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace SelveTor.Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: mono SelveTor.Server.exe <port> [dataFile]");
                return 1;
            }
            string exe = typeof(Program).Assembly.Location;
            string dataFile = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(Path.GetDirectoryName(exe), "data.xml"));
            string prefix = "http://127.0.0.1:" + int.Parse(args[0]) + "/";

            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();

            // The site (one per port, made afresh): the two .asmx files and bin/ with this assembly, which holds the services and the data classes.
            string root = Path.Combine(Path.GetTempPath(), "selvetor-server-" + args[0]);
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Directory.CreateDirectory(Path.Combine(root, "bin"));
            Directory.CreateDirectory(Path.Combine(root, "receipts"));
            File.Copy(exe, Path.Combine(root, "bin", "SelveTor.Server.dll")); // ASP.NET looks up .asmx classes in bin/*.dll
            File.WriteAllText(Path.Combine(root, "Service.asmx"), "<%@ WebService Language=\"C#\" Class=\"SelveTor.Server.Service\" %>");
            File.WriteAllText(Path.Combine(root, "WebService2.asmx"), "<%@ WebService Language=\"C#\" Class=\"SelveTor.Server.WebService2\" %>");

            var host = (Bridge)ApplicationHost.CreateApplicationHost(typeof(Bridge), "/", root);
            string error = host.Load(dataFile);
            if (error != null)
            {
                Console.WriteLine("data file " + dataFile + ": " + error);
                return 2;
            }
            host.Process("GET", "/Service.asmx", "wsdl", new string[0][], new byte[0]);
            host.Process("GET", "/WebService2.asmx", "wsdl", new string[0][], new byte[0]);
            Console.WriteLine("listening " + prefix);
            while (true)
            {
                // One request at a time: the store needs no locking.
                var ctx = listener.GetContext();
                try
                {
                    var req = ctx.Request;
                    string path = req.Url.AbsolutePath;
                    string file = Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/'));
                    if (req.HttpMethod == "GET" && path != "/" && !path.EndsWith(".asmx") && File.Exists(file))
                    {
                        byte[] data = File.ReadAllBytes(file);
                        // Only .png files get an image type here; every other file goes out as
                        // application/octet-stream, whereas IIS picks the content type from its
                        // MIME map by the file's extension.
                        ctx.Response.ContentType = file.EndsWith(".png") ? "image/png" : "application/octet-stream";
                        ctx.Response.ContentLength64 = data.Length;
                        ctx.Response.OutputStream.Write(data, 0, data.Length);
                        ctx.Response.Close();
                        continue;
                    }
                    // The app keeps only host:port, so SOAP arrives on "/": the SOAPAction namespace picks the service.
                    if (path == "/")
                        path = (req.Headers["SOAPAction"] ?? "").Contains("tempuri.org") ? "/WebService2.asmx" : "/Service.asmx";
                    byte[] body;
                    using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }
                    var headers = new List<string[]>();
                    foreach (string k in req.Headers.AllKeys) headers.Add(new[] { k, req.Headers[k] });
                    var resp = host.Process(req.HttpMethod, path, req.Url.Query.TrimStart('?'), headers.ToArray(), body);
                    ctx.Response.StatusCode = resp.Status;
                    foreach (var h in resp.Headers)
                    {
                        if (h[0].Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                        if (h[0].Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) ctx.Response.ContentType = h[1];
                        else try { ctx.Response.Headers[h[0]] = h[1]; } catch { }
                    }
                    ctx.Response.ContentLength64 = resp.Body.Length;
                    ctx.Response.OutputStream.Write(resp.Body, 0, resp.Body.Length);
                    ctx.Response.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
                }
            }
        }
    }

    [Serializable]
    public class Resp
    {
        public int Status = 200;
        public List<string[]> Headers = new List<string[]>();
        public byte[] Body = new byte[0];
    }

    // Lives in the ASP.NET application domain; runs each request through the real ASMX pipeline.
    public class Bridge : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public string Load(string dataFile)
        {
            try
            {
                Store.Load(dataFile, HttpRuntime.AppDomainAppPath);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public Resp Process(string verb, string path, string query, string[][] headers, byte[] body)
        {
            var r = new Resp();
            var wr = new Worker(verb, path, query, headers, body, r);
            HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            return r;
        }
    }

    public class Worker : SimpleWorkerRequest
    {
        string verb, path, query;
        string[][] headers;
        byte[] body;
        Resp r;
        MemoryStream output = new MemoryStream();
        public ManualResetEvent Done = new ManualResetEvent(false);

        public Worker(string verb, string path, string query, string[][] headers, byte[] body, Resp r) : base(path.TrimStart('/'), query, null)
        {
            this.verb = verb; this.path = path; this.query = query; this.headers = headers; this.body = body; this.r = r;
        }

        public override string GetHttpVerbName() { return verb; }
        public override string GetUriPath() { return path; }
        public override string GetFilePath() { return path; }
        public override string GetRawUrl() { return string.IsNullOrEmpty(query) ? path : path + "?" + query; }
        public override string GetKnownRequestHeader(int index) { return GetUnknownRequestHeader(GetKnownRequestHeaderName(index)); }
        public override string GetUnknownRequestHeader(string name)
        {
            foreach (var h in headers)
                if (string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase)) return h[1];
            return null;
        }
        public override string[][] GetUnknownRequestHeaders()
        {
            var l = new List<string[]>();
            foreach (var h in headers)
                if (GetKnownRequestHeaderIndex(h[0]) < 0) l.Add(h);
            return l.ToArray();
        }
        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
        public override void SendStatus(int statusCode, string statusDescription) { r.Status = statusCode; }
        public override void SendKnownResponseHeader(int index, string value) { r.Headers.Add(new[] { GetKnownResponseHeaderName(index), value }); }
        public override void SendUnknownResponseHeader(string name, string value) { r.Headers.Add(new[] { name, value }); }
        public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var fs = File.OpenRead(filename))
            {
                if (length < 0) length = fs.Length - offset;
                fs.Seek(offset, SeekOrigin.Begin);
                var b = new byte[length];
                int n = fs.Read(b, 0, (int)length);
                output.Write(b, 0, n);
            }
        }
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }
        public override string MapPath(string virtualPath) { return Path.Combine(HttpRuntime.AppDomainAppPath, virtualPath.TrimStart('/', '~').Replace('/', Path.DirectorySeparatorChar)); }
        public override void FlushResponse(bool finalFlush) { if (finalFlush) r.Body = output.ToArray(); }
        public override void EndOfRequest() { r.Body = output.ToArray(); Done.Set(); }
    }
}
