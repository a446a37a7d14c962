// Stand-in, not the real servers: one small HTTP server in place of the web services the console
// calls and that cannot be had here. It answers, on http://127.0.0.1:<port>/,
// - the GPS SOAP service of DataManager.NewWebService.GPSData_WebService (any path):
//   GetLastGPSData, GetLastGPSDataChange and GetHistoryGPSData (SOAPAction .../GetGPSData);
// - the alarm service that Prison.Alarm.ucMajorAlarm polls (.../DispatchService.asmx):
//   GetKeyAlarm, HandleKeyAlarm, GetWorks;
// - the update check GET /CheckVersion.aspx?AppID=..&Version=.. and the package GET /pkg/<file>.
// Every answer is computed from the plain data file (webservices.txt beside the program, or the
// second argument), read again on each request; packages are files in that file's folder.
// Start: mono WebServices.exe <port> [data file]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace WebServices
{
    public class Program
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string GpsNs = "http://www.vendor.example";
        const string AlarmNs = "http://tempuri.org/";
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        readonly string _dataFile;
        readonly HttpListener _listener = new HttpListener();
        // "unit|alarm id" of the alarms HandleKeyAlarm has finished.
        readonly HashSet<string> _handled = new HashSet<string>();
        // Per caller (the UID of its SOAP header): the point last reported to it for each uid.
        readonly Dictionary<string, Dictionary<string, string>> _reported = new Dictionary<string, Dictionary<string, string>>();

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: WebServices.exe <port> [data file]");
                return;
            }
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webservices.txt");
            new Program(data).Start(int.Parse(args[0]));
            Console.WriteLine("WebServices stand-in on http://127.0.0.1:" + args[0] + "/ with " + data);
            Thread.Sleep(Timeout.Infinite);
        }

        public Program(string dataFile)
        {
            _dataFile = Path.GetFullPath(dataFile);
        }

        public void Start(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    string path = ctx.Request.Url.AbsolutePath;
                    if (ctx.Request.HttpMethod == "POST")
                        Soap(ctx);
                    else if (path.EndsWith("/CheckVersion.aspx", StringComparison.OrdinalIgnoreCase))
                        CheckVersion(ctx);
                    else if (path.StartsWith("/pkg/"))
                        Package(ctx, path.Substring(5));
                    else
                        Reply(ctx, 404, "text/plain", new byte[0]);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    try { Reply(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message)); } catch (Exception) { }
                }
            }
        }

        static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        // The data lines of one kind, split at '|'; blank lines and '#' comments are skipped.
        List<string[]> Lines(string kind)
        {
            return File.ReadAllLines(_dataFile, Encoding.UTF8)
                .Select(l => l.Trim())
                .Where(l => l.Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split('|').Select(f => f.Trim()).ToArray())
                .Where(f => f[0] == kind)
                .ToList();
        }

        static DateTime Time(string text)
        {
            return DateTime.ParseExact(text, TimeFormat, CultureInfo.InvariantCulture);
        }

        // ---- update check and package ----

        void CheckVersion(HttpListenerContext ctx)
        {
            string appId = ctx.Request.QueryString["AppID"];
            Version asked, newest;
            string answer = "0";
            foreach (string[] f in Lines("version"))
            {
                if (f[1] == appId && Version.TryParse(ctx.Request.QueryString["Version"], out asked)
                    && Version.TryParse(f[2], out newest) && newest > asked)
                    answer = "http://" + ctx.Request.Url.Authority + "/pkg/" + f[3];
            }
            Reply(ctx, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(answer));
        }

        void Package(HttpListenerContext ctx, string name)
        {
            string file = Path.Combine(Path.GetDirectoryName(_dataFile), Path.GetFileName(name));
            if (File.Exists(file))
                Reply(ctx, 200, "application/zip", File.ReadAllBytes(file));
            else
                Reply(ctx, 404, "text/plain", new byte[0]);
        }

        // ---- SOAP ----

        void Soap(HttpListenerContext ctx)
        {
            var request = new XmlDocument();
            request.Load(ctx.Request.InputStream);
            XmlElement body = (XmlElement)request.GetElementsByTagName("Body", SoapNs)[0];
            XmlElement header = (XmlElement)request.GetElementsByTagName("Header", SoapNs)[0];
            string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');

            var ms = new MemoryStream();
            var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            w.WriteStartElement("soap", "Envelope", SoapNs);
            w.WriteStartElement("soap", "Body", SoapNs);
            int status = 200;
            try
            {
                switch (action)
                {
                    case GpsNs + "/GetLastGPSData":
                        var uids = new HashSet<string>(Arg(body, "uids").ChildNodes.Cast<XmlNode>().Select(n => n.InnerText.Trim()));
                        GpsResult(w, "GetLastGPSDataResult", LastPoints().Where(p => uids.Contains(p[1])), "OK");
                        break;
                    case GpsNs + "/GetLastGPSDataChange":
                        GpsResult(w, "GetLastGPSDataChangeResult", Changed(header == null ? "" : Text(header, "UID")), "OK");
                        break;
                    case GpsNs + "/GetGPSData":
                        string uid = Text(body, "uid");
                        DateTime begin = XmlConvert.ToDateTime(Text(body, "begintime"), XmlDateTimeSerializationMode.Local);
                        DateTime end = XmlConvert.ToDateTime(Text(body, "endtime"), XmlDateTimeSerializationMode.Local);
                        GpsResult(w, "GetHistoryGPSDataResult",
                            Lines("gps").Where(p => p[1] == uid && Time(p[2]) >= begin && Time(p[2]) <= end), "OK");
                        break;
                    case AlarmNs + "GetKeyAlarm":
                        GetKeyAlarm(w, Text(body, "groupCode"), Text(body, "lastTime"));
                        break;
                    case AlarmNs + "HandleKeyAlarm":
                        string key = Text(body, "groupCode") + "|" + Text(body, "alarmId");
                        bool open = Lines("alarm").Any(a => a[1] + "|" + a[2] == key) && _handled.Add(key);
                        w.WriteStartElement("HandleKeyAlarmResponse", AlarmNs);
                        w.WriteElementString("HandleKeyAlarmResult", AlarmNs, open ? "true" : "false");
                        w.WriteEndElement();
                        break;
                    case AlarmNs + "GetWorks":
                        string guard = Text(body, "groupCode") + "|" + Text(body, "guardId");
                        w.WriteStartElement("GetWorksResponse", AlarmNs);
                        w.WriteStartElement("GetWorksResult", AlarmNs);
                        foreach (string[] f in Lines("works").Where(f => f[1] + "|" + f[2] == guard))
                            foreach (string id in f[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                w.WriteElementString("int", AlarmNs, id.Trim());
                        w.WriteEndElement();
                        w.WriteEndElement();
                        break;
                    default:
                        throw new InvalidOperationException("Unknown SOAPAction: " + action);
                }
            }
            catch (Exception ex)
            {
                // Starts a fresh body, so half-written answers never reach the client.
                status = 500;
                ms = new MemoryStream();
                w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement("soap", "Fault", SoapNs);
                w.WriteElementString("faultcode", "soap:Client");
                w.WriteElementString("faultstring", ex.Message);
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteEndElement();
            w.Flush();
            Reply(ctx, status, "text/xml; charset=utf-8", ms.ToArray());
        }

        // The first descendant element with that local name (the client's namespaces vary).
        static XmlElement Arg(XmlElement parent, string name)
        {
            XmlElement e = parent.GetElementsByTagName("*").Cast<XmlElement>().FirstOrDefault(x => x.LocalName == name);
            if (e == null) throw new ArgumentException("Missing " + name);
            return e;
        }

        static string Text(XmlElement parent, string name)
        {
            return Arg(parent, name).InnerText.Trim();
        }

        // ---- GPS: data lines "gps|uid|time|BD-09 longitude|BD-09 latitude" ----

        // The newest point of each uid.
        List<string[]> LastPoints()
        {
            return Lines("gps").GroupBy(p => p[1]).Select(g => g.OrderBy(p => Time(p[2])).Last()).ToList();
        }

        List<string[]> Changed(string caller)
        {
            Dictionary<string, string> seen;
            if (!_reported.TryGetValue(caller, out seen))
                _reported[caller] = seen = new Dictionary<string, string>();
            var changed = new List<string[]>();
            foreach (string[] p in LastPoints())
            {
                string point = string.Join("|", p);
                string before;
                if (!seen.TryGetValue(p[1], out before) || before != point)
                {
                    seen[p[1]] = point;
                    changed.Add(p);
                }
            }
            return changed;
        }

        static void GpsResult(XmlWriter w, string element, IEnumerable<string[]> points, string note)
        {
            w.WriteStartElement(element, GpsNs);
            w.WriteStartElement("Data", GpsNs);
            foreach (string[] p in points)
            {
                w.WriteStartElement("GPSDataItem", GpsNs);
                w.WriteElementString("UID", GpsNs, p[1]);
                w.WriteElementString("Lat", GpsNs, p[4]);
                w.WriteElementString("Lon", GpsNs, p[3]);
                w.WriteElementString("Time", GpsNs, XmlConvert.ToString(Time(p[2]), XmlDateTimeSerializationMode.Unspecified));
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteElementString("Note", GpsNs, note);
            w.WriteEndElement();
        }

        // ---- alarms: "alarm|unit|alarm id|time|guard id|guard name|guard phone|group id|group name" ----

        void GetKeyAlarm(XmlWriter w, string unit, string lastTime)
        {
            List<string[]> alarms = Lines("alarm")
                .Where(a => a[1] == unit && !_handled.Contains(a[1] + "|" + a[2]))
                .Where(a => lastTime.Length == 0 || Time(a[3]) > Time(lastTime))
                .OrderBy(a => Time(a[3])).ToList();
            w.WriteStartElement("GetKeyAlarmResponse", AlarmNs);
            w.WriteStartElement("GetKeyAlarmResult", AlarmNs);
            w.WriteElementString("ResultCount", AlarmNs, alarms.Count.ToString());
            w.WriteStartElement("AlarmList", AlarmNs);
            foreach (string[] a in alarms)
            {
                w.WriteStartElement("KeyAlarmInfo", AlarmNs);
                w.WriteElementString("AlarmID", AlarmNs, a[2]);
                w.WriteElementString("GroupID", AlarmNs, a[7]);
                w.WriteElementString("GroupName", AlarmNs, a[8]);
                w.WriteElementString("GuardID", AlarmNs, a[4]);
                w.WriteElementString("GuardName", AlarmNs, a[5]);
                w.WriteElementString("GuardPhoneNum", AlarmNs, a[6]);
                w.WriteElementString("AlarmTime", AlarmNs, XmlConvert.ToString(Time(a[3]), XmlDateTimeSerializationMode.Unspecified));
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteElementString("LastTime", AlarmNs, alarms.Count > 0 ? alarms.Last()[3] : lastTime);
            w.WriteEndElement();
            w.WriteEndElement();
        }
    }
}
