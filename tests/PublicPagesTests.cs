/*
 * Drives the public pages of the running site through Site sessions: login, the failed-login
 * limit, the registration captcha, password reset by mail, pricing and the support web service.
 * Each test uses a unique e-mail and a new Site wherever fresh cookies matter, and checks both the
 * page's message and rows in the database.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class PublicPagesTests
    {
        /// <summary>
        /// The site's sent mails appear as files in this folder, and the reset test diffs its
        /// listing to find the one new mail.
        /// </summary>
        private const string MailFolder = "/var/tmp/LanbeBex/Mail";

        [Fact]
        public void Login_LandsOnUserDefault()
        {
            var site = new Site();
            site.SignUpAndLogin(Site.Unique("login"));
            Assert.EndsWith("/LanbeBex/User/default.aspx", site.Url);
            Assert.Contains("group_rule.aspx", site.Html);
        }

        [Fact]
        public void WrongPassword_IsRefusedCountedAndStoppedAfterTwenty()
        {
            var site = new Site();
            string email = Site.Unique("wrong");
            site.SignUpAndLogin(email);
            // Each wrong attempt uses a new Site, so it carries no cookies from the logged-in
            // session.
            new Site().Get("LanbeBex/default2.aspx").Post("txtMail", email, "txtPassword", "badpass1", "btnSave", "Login");
            Assert.Equal("The e-mail or password is wrong.", new Site().Get("LanbeBex/default2.aspx").Post("txtMail", email, "txtPassword", "badpass2", "btnSave", "Login").Message());
            // Both refusals are logged with StatusId 32 and the e-mail as Status.
            Assert.Equal(2L, Convert.ToInt64(Site.Sql("SELECT count(*) FROM \"Logs\" WHERE \"StatusId\" = 32 AND \"Status\" = @p0", email)));

            // Eighteen more of today's rows bring the count to twenty, so the next login is
            // refused even with the right password.
            Site.Sql("INSERT INTO \"Logs\" (\"RelationId\", \"StatusId\", \"Status\", \"CreateDate\") SELECT @p0, 32, @p1, now() FROM generate_series(1, 18)", Guid.Empty, email);
            var refused = new Site().Get("LanbeBex/default2.aspx").Post("txtMail", email, "txtPassword", "secret9", "btnSave", "Login");
            Assert.Equal("Too many failed logins today. Try again tomorrow.", refused.Message());
        }

        [Fact]
        public void Register_WrongCaptcha_IsRefused()
        {
            // On-premise allows one registration: the form shows only while no business exists.
            Site.Sql("DELETE FROM \"Business\"");
            var site = new Site().Get("LanbeBex/register.aspx");
            Assert.Contains("security.ashx", site.Html);
            var image = site.GetBytes("LanbeBex/security.ashx", out HttpStatusCode status);
            // A JPEG begins with the bytes FF D8, so this checks that the captcha handler returns
            // an image.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, image.Take(2).ToArray());

            site.Post("txtCorporation", "Gamma Works", "txtFirstname", "Gus", "txtLastname", "Gray", "txtPhone", "5550001", "txtMail", Site.Unique("reg"),
                "txtPassword", "secret3", "txtPassword0", "secret3", "txtCode", "zzz", "btnSave", "Register");
            Assert.Equal("The security code is wrong.", site.Message());
            Assert.Equal(0L, Convert.ToInt64(Site.Sql("SELECT count(*) FROM \"Business\"")));
        }

        [Fact]
        public void PasswordReset_MailsAPasswordThatLogsIn()
        {
            string email = Site.Unique("reset");
            Guid relationId = new Site().SignUpAndLogin(email);
            // SignUpAndLogin stored the first ten hex digits of the RelationId as the phone, so
            // this is the matching number.
            string phone = relationId.ToString("N").Substring(0, 10);
            string country = Site.Sql("SELECT \"CountryId\" FROM \"Country\" WHERE \"ISO\" = 'TR'").ToString();
            // Files already in the folder are remembered, or an empty list if the folder doesn't
            // exist yet, so Single below sees only this test's mail.
            var before = Directory.Exists(MailFolder) ? Directory.GetFiles(MailFolder) : new string[0];

            var site = new Site().Get("LanbeBex/password.aspx");
            // Phone 1 matches no account, so the first post is refused. The second post reuses the
            // same page session with the right phone.
            Assert.Equal("No active account has this country and phone.", site.Post("txtMail", email, "dropCountry", country, "txtPhone", "1", "btnSave", "Send").Message());
            Assert.Equal("A new password was sent to your e-mail.", site.Post("txtMail", email, "dropCountry", country, "txtPhone", phone, "btnSave", "Send").Message());

            string mail = File.ReadAllText(Directory.GetFiles(MailFolder).Except(before).Single());
            Assert.Contains("To: " + email, mail);
            // The password is taken from the mail's bold text and must log in, landing on the user
            // home page.
            string password = Regex.Match(mail, "Your new password: <b>([^<]+)</b>").Groups[1].Value;
            var login = new Site().Get("LanbeBex/default2.aspx").Post("txtMail", email, "txtPassword", password, "btnSave", "Login");
            Assert.EndsWith("/LanbeBex/User/default.aspx", login.Url);
        }

        [Fact]
        public void Pricing_LinksToRegisterWithThePlan_AndTbOpens()
        {
            var pricing = new Site().Get("LanbeBex/pricing.aspx");
            // The link's ampersand is HTML-encoded in the page source.
            Assert.Contains("register.aspx?lang=en&amp;id=2", pricing.Html);
            Assert.Equal(HttpStatusCode.OK, new Site().Get("LanbeBex/tb.aspx").Status);
        }

        [Fact]
        public void Support_AddSupportAnswersFalse()
        {
            var site = new Site();
            Assert.Contains("AddSupport", site.Get("BradeTia/Service/support.asmx?wsdl").Html);
            using (var client = new System.Net.Http.HttpClient())
            {
                // A SOAP 1.1 envelope calls AddSupport with no arguments, and the action header
                // names the same method.
                var content = new System.Net.Http.StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><AddSupport xmlns=\"http://tempuri.org/\" /></soap:Body></soap:Envelope>", System.Text.Encoding.UTF8, "text/xml");
                content.Headers.Add("SOAPAction", "\"http://tempuri.org/AddSupport\"");
                // Sent with a plain HttpClient outside the Site session, and awaited by blocking
                // on Result.
                string answer = client.PostAsync(Site.Root + "BradeTia/Service/support.asmx", content).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("<AddSupportResult>false</AddSupportResult>", answer);
            }
        }
    }
}
