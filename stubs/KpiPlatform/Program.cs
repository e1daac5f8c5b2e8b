// Stand-in for two servers that can't be had here: the maker's authorisation list
// (http://meldavan.example/autocheck-users) and the KPI platform (http://kpi-platform.example/,
// tenancy gsj). The program reaches it as its HTTP proxy, so each request arrives with its whole
// URL and is answered by host and path. The authorisation list always refuses: it names no account.
// Usage: mono KpiPlatform.exe PORT [--rest-day yyyy-MM-dd] account:password ...
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace KpiPlatform
{
    static class Program
    {
        const string Platform = "http://kpi-platform.example/";

        const string LoginPage = "<html><body>{0}<form method=\"post\" action=\"/Account/Authenticate\">" +
            "<input id=\"tenancyName\" name=\"tenancyName\"><input id=\"loginName\" name=\"loginName\">" +
            "<input id=\"loginPwd\" name=\"loginPwd\" type=\"password\"><input id=\"submit\" type=\"submit\" value=\"登录\">" +
            "</form></body></html>";

        static readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        static readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        static readonly HashSet<string> signIns = new HashSet<string>();
        static string restDay;

        static void Main(string[] args)
        {
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "--rest-day")
                {
                    restDay = args[++i];
                    continue;
                }
                string[] account = args[i].Split(new[] { ':' }, 2);
                passwords[account[0]] = account[1];
            }

            // Mono binds a wildcard prefix to every address; a named host must match each request's own.
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("KPI platform stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Answer(context);
                context.Response.Close();
            }
        }

        static void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string page = request.Url.Host + request.Url.AbsolutePath;
            Cookie cookie = request.Cookies["session"];
            string account = null;
            if (cookie != null)
                sessions.TryGetValue(cookie.Value, out account);
            string today = DateTime.Today.ToString("yyyy-MM-dd");

            if (page == "meldavan.example/autocheck-users")
            {
                Write(context, "");
            }
            else if (page == "kpi-platform.example/Account/Login")
            {
                Write(context, string.Format(LoginPage, ""));
            }
            else if (page == "kpi-platform.example/Account/Authenticate" && request.HttpMethod == "POST")
            {
                Dictionary<string, string> form = ReadForm(request);
                if (form.TryGetValue("tenancyName", out string tenancy) && tenancy == "gsj" &&
                    form.TryGetValue("loginName", out string user) && passwords.TryGetValue(user, out string password) &&
                    form.TryGetValue("loginPwd", out string given) && given == password)
                {
                    string session = Guid.NewGuid().ToString("N");
                    sessions[session] = user;
                    context.Response.AppendHeader("Set-Cookie", "session=" + session + "; path=/");
                    context.Response.Redirect(Platform);
                }
                else
                {
                    Write(context, string.Format(LoginPage, "<p class=\"error\">用户名或密码错误</p>"));
                }
            }
            else if (page == "kpi-platform.example/" && account == null)
            {
                context.Response.Redirect(Platform + "Account/Login");
            }
            else if (page == "kpi-platform.example/")
            {
                string module;
                if (today == restDay)
                    module = "今日不需要考勤打卡<button class=\"okBtn\">确定</button>";
                else if (signIns.Contains(account + " " + today))
                    module = "<button class=\"signInBtn hide\">签到</button>";
                else
                    module = "<form method=\"post\" action=\"/attendsign\"><button class=\"signInBtn\">签到</button></form>";
                Write(context, "<html><body><h1>综合考核平台</h1><div id=\"attendSign\">" + module + "</div></body></html>");
            }
            else if (page == "kpi-platform.example/attendsign" && request.HttpMethod == "POST" && account != null)
            {
                signIns.Add(account + " " + today);
                Console.WriteLine("signed in: " + account + " " + today);
                context.Response.StatusCode = 204;
            }
            else
            {
                context.Response.StatusCode = 404;
            }
        }

        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            foreach (string field in body.Split('&'))
            {
                string[] pair = field.Replace('+', ' ').Split(new[] { '=' }, 2);
                if (pair.Length == 2)
                    form[Uri.UnescapeDataString(pair[0])] = Uri.UnescapeDataString(pair[1]);
            }
            return form;
        }

        static void Write(HttpListenerContext context, string html)
        {
            byte[] body = Encoding.UTF8.GetBytes(html);
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
