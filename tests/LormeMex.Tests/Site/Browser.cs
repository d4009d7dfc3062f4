using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace LormeMex.Tests.Site
{
    // Drives the running site (scripts/start.sh) as a browser does: one session cookie, redirects
    // followed, and postbacks that send the form's fields back as the page rendered them.
    // It encodes with System.Net's WebUtility: System.Web's HttpUtility switches the test process to
    // web configuration, after which DbProviderFactories no longer sees App.config's stand-in.
    public class Browser
    {
        public static readonly string BaseUrl = Environment.GetEnvironmentVariable("LORMEMEX_URL") ?? "http://127.0.0.1:8080/";

        public readonly CookieContainer Cookies = new CookieContainer();
        public Uri Url { get; private set; }
        public string Html { get; private set; }
        public byte[] Body { get; private set; }
        public string ContentType { get; private set; }

        public string Get(string path)
        {
            return Send(new Uri(Url ?? new Uri(BaseUrl), path), null, null);
        }

        // Logs in through the project list (a click on its first project) and 登录, as a user does;
        // the frameset comes back.
        public string Login(string user, string password)
        {
            Get(BaseUrl);
            PostBack(Regex.Match(Html, "__doPostBack\\(&#39;(dltProjectList[^&]*)&#39;").Groups[1].Value);
            return PostBack("btnOk", new Dictionary<string, string> { { "edtUserName", user }, { "edtPassword", password } });
        }

        // Posts the current page's form back: eventTarget is a LinkButton's (__doPostBack) or, with
        // button true, a submit button's name; fields override what the page rendered.
        public string PostBack(string eventTarget, IDictionary<string, string> fields = null, bool button = false, string eventArgument = "")
        {
            var form = Fields(Html);
            form["__EVENTTARGET"] = button ? "" : eventTarget;
            form["__EVENTARGUMENT"] = eventArgument;
            if (button) form[eventTarget] = "x";
            if (fields != null)
                foreach (var f in fields) form[f.Key] = f.Value;
            return Post(FormAction(), form);
        }

        public string Post(Uri url, IDictionary<string, string> form)
        {
            var body = new StringBuilder();
            foreach (var f in form)
                body.Append(body.Length == 0 ? "" : "&").Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value ?? ""));
            return Send(url, "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(body.ToString()));
        }

        // Uploads a file with the page's form fields (multipart), pressing the given button.
        public string Upload(string fileField, string fileName, byte[] content, string eventTarget, IDictionary<string, string> fields = null, bool button = false)
        {
            var form = Fields(Html);
            form["__EVENTTARGET"] = button ? "" : eventTarget;
            form["__EVENTARGUMENT"] = "";
            if (button) form[eventTarget] = "x";
            if (fields != null)
                foreach (var f in fields) form[f.Key] = f.Value;
            string boundary = "----lormemex" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            Action<string> write = s => { var b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); };
            foreach (var f in form)
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(content, 0, content.Length);
            write("\r\n--" + boundary + "--\r\n");
            return Send(FormAction(), "multipart/form-data; boundary=" + boundary, body.ToArray());
        }

        Uri FormAction()
        {
            var m = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return new Uri(Url, m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : Url.ToString());
        }

        string Send(Uri url, string contentType, byte[] body)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = Cookies;
            request.Timeout = 600000;
            request.ReadWriteTimeout = 600000;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                using (var s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
            using (response)
            using (var s = response.GetResponseStream())
            {
                var data = new MemoryStream();
                s.CopyTo(data);
                Url = response.ResponseUri;
                Body = data.ToArray();
                ContentType = response.ContentType;
                Html = Encoding.UTF8.GetString(Body);
                if (response.StatusCode >= HttpStatusCode.InternalServerError)
                    throw new InvalidOperationException(url + " answered " + (int)response.StatusCode + ":\n" + Html);
            }
            return Html;
        }

        // The values the form would send: inputs (checked boxes only), selected options, text areas.
        public static Dictionary<string, string> Fields(string html)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(html, "<input\\b[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attr(m.Value, "name"), type = (Attr(m.Value, "type") ?? "text").ToLowerInvariant();
                if (name == null || type == "submit" || type == "button" || type == "image" || type == "file") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(m.Value, "\\bchecked\\b", RegexOptions.IgnoreCase)) continue;
                form[name] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                var option = Regex.Match(m.Groups[2].Value, "<option\\b[^>]*selected[^>]*>", RegexOptions.IgnoreCase);
                // A list box (multiple) sends nothing when none is selected; a drop-down its first option.
                if (!option.Success && !Regex.IsMatch(m.Groups[1].Value, "\\bmultiple\\b", RegexOptions.IgnoreCase)) option = Regex.Match(m.Groups[2].Value, "<option\\b[^>]*>", RegexOptions.IgnoreCase);
                if (name != null && option.Success) form[name] = Attr(option.Value, "value");
            }
            foreach (Match m in Regex.Matches(html, "<textarea\\b([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                string name = Attr(m.Groups[1].Value, "name");
                if (name != null) form[name] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            }
            return form;
        }

        public static string Attr(string tag, string name)
        {
            var m = Regex.Match(tag, "\\b" + name + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)')", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : null;
        }

        // The page's text without markup, for assertions on what a user reads.
        public string Text
        {
            get { return WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Html, "<(script|style)\\b.*?</\\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]+>", " ")); }
        }
    }
}
