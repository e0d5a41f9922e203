using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A browser's session against the running site: GET a page, post its form back with some fields
    /// changed, keep the cookies. Also seeds accounts and rows in the site's database.
    /// </summary>
    public class Site
    {
        public static readonly string Root = ConfigurationManager.AppSettings["Site"];
        private readonly HttpClient client;
        public string Html { get; private set; }
        public string Url { get; private set; }
        public HttpStatusCode Status { get; private set; }

        public Site(string language = "en-US")
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(3) };
            client.DefaultRequestHeaders.Add("Accept-Language", language);
        }

        public Site Get(string path)
        {
            return Read(client.GetAsync(Root + path).Result);
        }

        /// <summary>Posts the current page's form: its hidden fields, text boxes and selected options, then the given fields.</summary>
        public Site Post(params string[] fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input type=\"(?:hidden|text|password)\" name=\"([^\"]+)\"(?: id=\"[^\"]*\")? value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (Match m in Regex.Matches(Html, "<select name=\"([^\"]+)\"[^>]*>\\s*<option (?:selected=\"selected\" )?value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = m.Groups[2].Value;
            foreach (Match m in Regex.Matches(Html, "<select name=\"([^\"]+)\"[^>]*>(?:(?!</select>).)*?<option selected=\"selected\" value=\"([^\"]*)\"", RegexOptions.Singleline))
                form[m.Groups[1].Value] = m.Groups[2].Value;
            for (int i = 0; i < fields.Length; i += 2)
                form[fields[i]] = fields[i + 1];
            return Read(client.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>Posts the form as a click of the submit button whose name ends with the given text.</summary>
        public Site Click(string nameEnd, params string[] fields)
        {
            var list = new List<string>(fields) { ButtonName(nameEnd, 0), "x" };
            return Post(list.ToArray());
        }

        /// <summary>The full name of the n-th (0-based) submit button whose name ends with the given text.</summary>
        public string ButtonName(string nameEnd, int n)
        {
            var names = Regex.Matches(Html, "type=\"submit\" name=\"([^\"]*" + Regex.Escape(nameEnd) + ")\"");
            return names[n].Groups[1].Value;
        }

        public string Message()
        {
            var m = Regex.Match(Html, "id=\"Error1_lblError\"[^>]*>([^<]*)<");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : "";
        }

        private Site Read(HttpResponseMessage response)
        {
            Status = response.StatusCode;
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            return this;
        }

        public byte[] GetBytes(string path, out HttpStatusCode status)
        {
            var response = client.GetAsync(Root + path).Result;
            status = response.StatusCode;
            return response.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>A new activated account through sp_SetBusiness, logged in; returns its RelationId.</summary>
        public Guid SignUpAndLogin(string email, string password = "secret9")
        {
            var relationId = Guid.NewGuid();
            Sql("SELECT sp_SetBusiness(@p0, 'Test Corp', 'Tess', 'Tester', '', @p1, @p2, 7, @p3, 0, '123456', true, false, now()::timestamp)",
                relationId, IT.Common.EncryptStringToBytes(password), email, relationId.ToString("N").Substring(0, 10));
            Get("LanbeBex/default2.aspx").Post("txtMail", email, "txtPassword", password, "btnSave", "Login");
            return relationId;
        }

        public static object Sql(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["LanbeBexEntities"].ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        public static string Unique(string name)
        {
            return name + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
        }
    }
}
