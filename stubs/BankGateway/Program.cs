// Stand-in for the banks' payment gateways (a billing service, not rebuilt). It listens on loopback, reads
// the posted "data" form field as XML and answers in the shape Payment.Payments reads (Code, ReasonCode,
// Message, AuthCode, OrderID, RetrefNum). It declines unless Approve was set by a test's own call.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace BankGateway
{
    public class Gateway : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>Declines while false. Only a test sets it.</summary>
        public bool Approve { get; set; }

        /// <summary>The last posted body, for a test to read.</summary>
        public string LastRequest { get; private set; }

        public Gateway(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] answer = Encoding.UTF8.GetBytes(Answer(body));
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        /// <summary>The reply to one posted body, "data=" followed by the request's XML.</summary>
        public string Answer(string body)
        {
            LastRequest = body;
            int start = body.IndexOf("data=", StringComparison.Ordinal);
            XElement request;
            try { request = XElement.Parse(body.Substring(start + 5)); }
            catch (Exception) { return Reply("99", "05", "Malformed request", ""); }
            string order = Guid.NewGuid().ToString("N").Substring(0, 12);
            return Approve
                ? Reply("00", "00", "Approved " + request.Name.LocalName, order)
                : Reply("99", "51", "Declined " + request.Name.LocalName, order);
        }

        private static string Reply(string code, string reasonCode, string message, string order)
        {
            return new XElement("Response",
                new XElement("Code", code), new XElement("ReasonCode", reasonCode), new XElement("Message", message),
                new XElement("AuthCode", reasonCode == "00" ? order.Substring(0, 6) : ""), new XElement("OrderID", order),
                new XElement("RetrefNum", order)).ToString();
        }

        public void Dispose()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:9090/";
            using (new Gateway(prefix))
            {
                Console.WriteLine("Bank gateway stand-in on " + prefix);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
