using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

namespace FenveVex.Tests
{
    /// <summary>
    /// A browser for the started site: keeps its cookies, and posts a page's form back as a browser
    /// does (hidden fields, the inputs as shown, what the test types, the control clicked).
    /// </summary>
    public class Browser
    {
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };
        private string url;

        public string Html { get; private set; }
        public string Location { get; private set; }

        public static Browser SignedIn(string user = "admin", string pwd = "admin123")
        {
            Browser b = new Browser().Get("login.aspx").Click("ibtn_Login", "txtUserName", user, "txtPwd", pwd);
            Assert.Equal("/ManageProducts.aspx", new Uri(b.client.BaseAddress, b.Location).AbsolutePath);
            return b;
        }

        public Browser Get(string page)
        {
            url = page;
            return Send(new HttpRequestMessage(HttpMethod.Get, page));
        }

        private Browser Send(HttpRequestMessage request)
        {
            HttpResponseMessage response = client.SendAsync(request).Result;
            Html = WebUtility.HtmlDecode(response.Content.ReadAsStringAsync().Result);
            Location = response.Headers.Location == null ? null : response.Headers.Location.ToString();
            return this;
        }

        /// <summary>
        /// Clicks a Button or ImageButton after typing pairs of control ID and value.
        /// </summary>
        public Browser Click(string id, params string[] typed)
        {
            Dictionary<string, string> form = Form(typed);
            Match button = Regex.Match(Html, "<input type=\"(submit|image)\" name=\"([^\"]*\\b" + id + ")\"(?: value=\"([^\"]*)\")?");
            Assert.True(button.Success, "no button " + id);
            if (button.Groups[1].Value == "image")
            {
                form[button.Groups[2].Value + ".x"] = "1";
                form[button.Groups[2].Value + ".y"] = "1";
            }
            else
            {
                form[button.Groups[2].Value] = button.Groups[3].Value;
            }
            return Post(form);
        }

        /// <summary>
        /// Follows a javascript:__doPostBack link (a LinkButton, a pager link) whose target ends with
        /// the given text, as the first in the page or inside the table row that holds rowText.
        /// </summary>
        public Browser PostBack(string target, string argument, string rowText = null, params string[] typed)
        {
            string html = rowText == null ? Html : Row(rowText);
            Match link = Regex.Match(html, "__doPostBack\\('([^']*" + Regex.Escape(target) + ")','" + argument + "'\\)");
            Assert.True(link.Success, "no postback link " + target + " " + argument);
            Dictionary<string, string> form = Form(typed);
            form["__EVENTTARGET"] = link.Groups[1].Value;
            form["__EVENTARGUMENT"] = argument;
            return Post(form);
        }

        private Browser Post(Dictionary<string, string> form)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(form) };
            return Send(request);
        }

        private Dictionary<string, string> Form(string[] typed)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input ([^>]*)>"))
            {
                Dictionary<string, string> a = Regex.Matches(input.Groups[1].Value, "(\\w+)=\"([^\"]*)\"").Cast<Match>()
                    .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
                string type = a.ContainsKey("type") ? a["type"] : "text";
                if (!a.ContainsKey("name") || type == "submit" || type == "image" || ((type == "checkbox" || type == "radio") && !a.ContainsKey("checked")))
                {
                    continue;
                }
                form[a["name"]] = a.ContainsKey("value") ? a["value"] : (type == "checkbox" ? "on" : "");
            }
            foreach (Match area in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            {
                form[area.Groups[1].Value] = area.Groups[2].Value.TrimStart('\r', '\n');
            }
            foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                form[select.Groups[1].Value] = option.Success ? option.Groups[1].Value : Regex.Match(select.Value, "<option value=\"([^\"]*)\"").Groups[1].Value;
            }
            for (int i = 0; i < typed.Length; i += 2)
            {
                string name = form.Keys.FirstOrDefault(k => k == typed[i] || k.EndsWith("$" + typed[i]));
                form[name ?? Regex.Match(Html, "name=\"((?:[^\"]*\\$)?" + typed[i] + ")\"").Groups[1].Value] = typed[i + 1];
            }
            return form;
        }

        /// <summary>
        /// The value a text box shows.
        /// </summary>
        public string Value(string id)
        {
            return Regex.Match(Regex.Match(Html, "<input [^>]*name=\"[^\"]*\\b" + id + "\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>
        /// The data rows of the page's grid (tr elements with cells).
        /// </summary>
        public string[] Rows
        {
            get { return Regex.Matches(Html, "<tr[^>]*>\\s*<td.*?</tr>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Value).ToArray(); }
        }

        public string Row(string text)
        {
            string row = Rows.FirstOrDefault(r => r.Contains(text));
            Assert.True(row != null, "no row with " + text);
            return row;
        }

        public bool Alerted(string message)
        {
            return Html.Contains("alert('" + message + "')");
        }
    }

    /// <summary>
    /// Reads and seeds the test database that the site uses.
    /// </summary>
    public static class Db
    {
        private const string ConnectionString = "Server=127.0.0.1;Port=3306;Database=fenvevex;User ID=fenvevex;Password=fenvevex;CharSet=utf8mb4";

        /// <summary>
        /// Runs SQL with its values as @p0, @p1 ... and gives the first column of the first row.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static int Int(string sql, params object[] values)
        {
            return Convert.ToInt32(Scalar(sql, values));
        }

        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }

    public static class Mail
    {
        private const string Folder = "/tmp/fenvevex-mail";

        /// <summary>
        /// The mails written to the pickup folder while the action ran: headers, then the decoded body.
        /// </summary>
        public static string[] During(Action action)
        {
            string[] before = Directory.GetFiles(Folder);
            action();
            return Directory.GetFiles(Folder).Except(before).Select(f => File.ReadAllText(f).Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None))
                .Select(m => m[0] + Encoding.UTF8.GetString(Convert.FromBase64String(m[1]))).ToArray();
        }
    }
}
