using System.Configuration;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;

namespace IT
{
    public static class Mails
    {
        /// <summary>
        /// Sends an HTML mail through the SMTP settings of Web.config (system.net/mailSettings).
        /// </summary>
        public static void Send(string from, string fromName, string subject, string to, string htmlBody)
        {
            using (var message = new MailMessage(new MailAddress(from, fromName), new MailAddress(to)))
            using (var client = new SmtpClient())
            {
                message.Subject = subject;
                message.Body = htmlBody;
                message.IsBodyHtml = true;
                // Mono's SmtpClient takes only the network part of the settings: the delivery method and
                // pickup folder are set here from the same section.
                var smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                client.DeliveryMethod = smtp.DeliveryMethod;
                client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
                client.Send(message);
            }
        }

        /// <summary>
        /// Sends a text message through the SMS gateway named by the NetGsmUrl, NetGsmUser and NetGsmPassword
        /// settings; returns the gateway's answer.
        /// </summary>
        public static string MobileSendNetGsm(string phone, string text)
        {
            var settings = ConfigurationManager.AppSettings;
            using (var client = new WebClient())
            {
                client.QueryString.Add("usercode", settings["NetGsmUser"]);
                client.QueryString.Add("password", settings["NetGsmPassword"]);
                client.QueryString.Add("gsmno", phone);
                client.QueryString.Add("message", text);
                return client.DownloadString(settings["NetGsmUrl"]);
            }
        }
    }
}
