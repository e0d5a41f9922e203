/*
 * Sends a card sale to one of three payment endpoints over HTTP POST and keeps the reply in this
 * instance's public properties. Each Send method first normalises the card data: the number's
 * digits, an MMYY expiry, the amount in minor units and a numeric currency code. It then builds an
 * XML request by string concatenation, escaping caller-supplied values through XmlText, and posts
 * it as a form body that starts with "data=". LoadXmlData parses the reply and sets properties by
 * element name, and ResultCode is then set from ReasonCode; an exception inside the try block is
 * stored in ErrorCode instead. Properties are never cleared, so a reused instance keeps earlier
 * values unless a new reply overwrites them.
 */
using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;

namespace Payment
{
    /// <summary>
    /// Every Send method and LoadXmlData write to the same instance state; LoadXmlData fills every
    /// reply property except ResultCode and ErrorCode.
    /// </summary>
    public class Payments
    {
        /// <summary>
        /// Filled from the reply's RetrefNum element, not from an element of the same name.
        /// </summary>
        public string PayResultId
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Set by LoadXmlData; the Send methods treat only the exact string "00" as success, so "0"
        /// or " 00" counts as failure.
        /// </summary>
        public string ReasonCode
        {
            get;
            set;
        }

        public string AuthCode
        {
            get;
            set;
        }

        /// <summary>
        /// Set only from the reply's OrderID element; each Send method declares a local OrderID
        /// that shadows this property, so the empty order id they send never lands here.
        /// </summary>
        public string OrderID
        {
            get;
            set;
        }

        /// <summary>
        /// Set only after a reply was read and parsed: to the success text when ReasonCode is "00",
        /// and to the failure text otherwise.
        /// </summary>
        public string ResultCode
        {
            get;
            set;
        } // RESPONSE DEĞERİ TEXT OLARAK

        /// <summary>
        /// Holds the Message of a caught exception, not a code from the gateway; a later successful
        /// call does not clear it.
        /// </summary>
        public string ErrorCode
        {
            get;
            set;
        }

        /// <summary>
        /// Builds MMYY. A one-character month gets a leading zero ("7" gives "07") and an empty
        /// month becomes "0". A year of four or more characters keeps the characters at index 2 and
        /// 3 ("123456" gives "34"); a shorter year is used as given. The Send methods call this
        /// before their try block, so a null month or year throws to the caller rather than into
        /// ErrorCode.
        /// </summary>
        private string GetExpire(string Month, string Year)
        {
            string MonthEDT = "";
            string YearEDT = "";
            if (Month.Length <= 1)
            {
                MonthEDT = "0" + Month;
            }
            else
            {
                MonthEDT = Month;
            }

            if (Year.Length >= 4)
            {
                YearEDT = Year.Substring(2, 2);
            }
            else
            {
                YearEDT = Year;
            }

            return MonthEDT + YearEDT;
        }

        /// <summary>
        /// Replaces &lt;, &gt;, &amp;, " and ' with XML entities, so caller-supplied text cannot
        /// change the request's element structure; values not passed through here go into the XML
        /// unchanged.
        /// </summary>
        private static string XmlText(string value)
        {
            return System.Security.SecurityElement.Escape(value);
        }

        /// <summary>
        /// Runs the whole exchange synchronously: normalise inputs, hash, build XML, post, parse
        /// the reply, set ResultCode. Results come back only through the properties, not a return
        /// value.
        /// </summary>
        public void SendPayment(int UserId, string CardNumber, string ExpireMonth, string ExpireYear, string CVV2, string Installment, string IPAddress, decimal Amount, TCurCodeEnum CurCode)
        {
            string Mode = "PROD";
            string Version = "v0.01";
            string TerminalID = "YOUR_TERMINAL_ID";
            // The security hash uses the terminal id with a leading zero, while the <ID> element
            // and the second hash use it without one.
            string TerminalIDWithZero = "0" + TerminalID;
            string ProvUserID = "PROVAUT";
            string ProvisionPassword = "YOUR_PROVISION_PASSWORD";
            string UserID = UserId.ToString();
            string MerchantID = "YOUR_MERCHANT_ID";
            string CustomerIPAddress = IPAddress;
            string CustomerEmailAddress = "";
            string OrderID = "";
            // Strips dots, commas and spaces, so "1234 5678" and "1234.5678" both give "12345678";
            // any other non-digit passes through. A null CardNumber throws here, outside the try
            // block.
            string Number = CardNumber.Replace(".", "").Replace(",", "").Replace(" ", "").Trim();
            string ExpireDate = GetExpire(ExpireMonth, ExpireYear);
            string CVV2Code = CVV2;
            // The amount in minor units, whatever the decimal's scale: 12.5m and 12.50m give "1250".
            string AMOUNT = (Amount * 100).ToString("0", System.Globalization.CultureInfo.InvariantCulture);
            string trntype = "sales";
            string CurrencyCode = "949";
            // Both the initial value and the default arm give the TRL code, so an enum value
            // outside the five named members is sent as TRL.
            switch (CurCode)
            {
                case TCurCodeEnum.TRL:
                    CurrencyCode = "949";
                    break;
                case TCurCodeEnum.USD:
                    CurrencyCode = "840";
                    break;
                case TCurCodeEnum.EUR:
                    CurrencyCode = "978";
                    break;
                case TCurCodeEnum.GBP:
                    CurrencyCode = "826";
                    break;
                case TCurCodeEnum.JPY:
                    CurrencyCode = "392";
                    break;
                default:
                    CurrencyCode = "949";
                    break;
            }

            string CardHolderPresentCode = "0";
            string MotoInd = "N";
            string InstallmentCnt = Installment;

            // The appSettings key wins when present; only a missing key (null) falls back to the
            // built-in endpoint. An empty setting is kept, and WebRequest.Create then throws
            // inside the try block.
            string PosUrl = System.Configuration.ConfigurationManager.AppSettings["GarantiPosUrl"] ?? "https://sanalposprov.garanti.com.tr/VPServlet";

            // Two-step hash: SHA-1 of the provision password plus the zero-padded terminal id,
            // uppercased; then SHA-1 over order id, terminal id, card number, amount and that
            // first hash, also uppercased. Changing any input, its order or its letter case
            // changes HashData.
            string sSecurityData = GetSHA1(ProvisionPassword + TerminalIDWithZero).ToUpper();
            string sHashedPassword = GetSHA1(OrderID + TerminalID + Number + AMOUNT + sSecurityData).ToUpper();
            string sData = null;
            // Elements are written in the order of these statements; only the values wrapped in
            // XmlText are escaped, and the fixed or empty values are inserted as they stand.
            sData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "<GVPSRequest>" + "<Mode>" + Mode + "</Mode>";
            sData = sData + "<Version>" + Version + "</Version>";
            sData = sData + "<Terminal><ProvUserID>" + ProvUserID + "</ProvUserID>" + "<HashData>" + sHashedPassword + "</HashData><UserID>" + UserID + "</UserID>" + "<ID>" + TerminalID + "</ID>" + "<MerchantID>" + MerchantID + "</MerchantID></Terminal>";
            sData = sData + "<Customer><IPAddress>" + XmlText(CustomerIPAddress) + "</IPAddress><EmailAddress>" + CustomerEmailAddress + "</EmailAddress>";
            sData = sData + "</Customer><Card><Number>" + XmlText(Number) + "</Number><ExpireDate>" + XmlText(ExpireDate) + "</ExpireDate><CVV2>" + XmlText(CVV2Code) + "</CVV2></Card>";
            sData = sData + "<Order><OrderID>" + OrderID + "</OrderID><GroupID></GroupID>";
            sData = sData + "<AddressList><Address><Type>S</Type><Name></Name><LastName></LastName><Company></Company><Text></Text><District></District>" + "<City></City><PostalCode></PostalCode><Country></Country><PhoneNumber></PhoneNumber></Address></AddressList></Order>";
            sData = sData + "<Transaction><Type>" + trntype + "</Type><InstallmentCnt>" + XmlText(InstallmentCnt) + "</InstallmentCnt>";
            sData = sData + "<Amount>" + AMOUNT + "</Amount><CurrencyCode>" + CurrencyCode + "</CurrencyCode>";
            sData = sData + "<CardholderPresentCode>" + CardHolderPresentCode + "</CardholderPresentCode><MotoInd>" + MotoInd + "</MotoInd></Transaction></GVPSRequest>";
            try
            {
                // The XML follows "data=" without URL encoding. ContentLength is the UTF-8 byte
                // count, not the character count, so a non-ASCII character can take two or more
                // bytes of it.
                string data = "data=" + sData;

                System.Net.WebRequest req = System.Net.WebRequest.Create(PosUrl);
                req.Method = "POST";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = bytes.Length;
                // The request stream has to be written and closed before GetResponse, which sends
                // the body and waits for the reply; a non-success HTTP status makes GetResponse
                // throw a WebException, which ends up in ErrorCode.
                System.IO.Stream os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);
                os.Close();
                using System.Net.WebResponse resp = req.GetResponse();
                Console.WriteLine(((HttpWebResponse)resp).StatusDescription);
                os = resp.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(os);
                // Parsing has to come before the ReasonCode test, since that test reads the
                // property LoadXmlData sets; if the reply has no ReasonCode element, the value
                // left by an earlier call on this instance decides the result.
                LoadXmlData(sr.ReadToEnd());
                if (ReasonCode == "00")
                {
                    ResultCode = "İşlem Başarılı";
                }
                else
                {
                    ResultCode = "İşlem Başarısız";
                }
            }
            catch (Exception ex)
            {
                // Catches network, HTTP and XML errors alike. ResultCode keeps its previous value,
                // and any properties LoadXmlData set before the failure stay set.
                ErrorCode = ex.Message;
            }
        }

        /// <summary>
        /// Targets a second endpoint with a request of a different shape, built around a CC5Request
        /// root; the transport, reply parsing and "00" success rule are the same as in SendPayment.
        /// </summary>
        public void SendPaymentAkbank(int UserId, string CardNumber, string ExpireMonth, string ExpireYear, string CVV2, string Installment, string IPAddress, decimal Amount, TCurCodeEnum CurCode)
        {
            string Mode = "P";
            string Version = "v0.01";
            string TerminalID = "YOUR_TERMINAL_ID";
            string TerminalIDWithZero = "0" + TerminalID;
            string ProvUserID = "YOUR_API_USER";
            string ProvisionPassword = "YOUR_PROVISION_PASSWORD";
            string UserID = UserId.ToString();
            string MerchantID = "YOUR_MERCHANT_ID";
            string CustomerIPAddress = IPAddress;
            string CustomerEmailAddress = "";
            string OrderID = "";
            string Number = CardNumber.Replace(".", "").Replace(",", "").Replace(" ", "").Trim();
            string ExpireDate = GetExpire(ExpireMonth, ExpireYear);
            string CVV2Code = CVV2;
            string AMOUNT = (Amount * 100).ToString("0", System.Globalization.CultureInfo.InvariantCulture);
            string trntype = "sales";
            string CurrencyCode = "949";
            switch (CurCode)
            {
                case TCurCodeEnum.TRL:
                    CurrencyCode = "949";
                    break;
                case TCurCodeEnum.USD:
                    CurrencyCode = "840";
                    break;
                case TCurCodeEnum.EUR:
                    CurrencyCode = "978";
                    break;
                case TCurCodeEnum.GBP:
                    CurrencyCode = "826";
                    break;
                case TCurCodeEnum.JPY:
                    CurrencyCode = "392";
                    break;
                default:
                    CurrencyCode = "949";
                    break;
            }

            string CardHolderPresentCode = "0";
            string MotoInd = "N";
            string InstallmentCnt = Installment;

            // Same override rule as in SendPayment, read from the AkbankPosUrl key.
            string PosUrl = System.Configuration.ConfigurationManager.AppSettings["AkbankPosUrl"] ?? "https://www.sanalakpos.com/fim/api";


            string sSecurityData = GetSHA1(ProvisionPassword + TerminalIDWithZero).ToUpper();
            string sHashedPassword = GetSHA1(OrderID + TerminalID + Number + AMOUNT + sSecurityData).ToUpper();

            string sData = null;

            // Here the API user and the provision password travel as the Name and Password
            // elements of the request, and the Mode element is written as the fixed text P.
            sData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><CC5Request><Name>" + ProvUserID + "</Name><Password>" + ProvisionPassword + "</Password>";
            sData = sData + "<ClientId>" + MerchantID + "</ClientId><Email></Email><OrderId>" + OrderID + "</OrderId><GroupId></GroupId><Mode>P</Mode>";
            // Expires takes the same MMYY value from GetExpire, and Total takes the same
            // minor-unit amount used by the other methods.
            sData = sData + "<Type>Auth</Type><Number>" + XmlText(Number) + "</Number><Expires>" + XmlText(ExpireDate) + "</Expires><Cvv2Val>" + XmlText(CVV2Code) + "</Cvv2Val><Total>" + AMOUNT + "</Total>";
            // Taksit carries the escaped installment count exactly as the caller passed it, with
            // no check that it is numeric.
            sData = sData + "<Currency>" + CurrencyCode + "</Currency><Taksit>" + XmlText(InstallmentCnt) + "</Taksit><Extra></Extra></CC5Request>";

            try
            {
                string data = "data=" + sData;

                System.Net.WebRequest req = System.Net.WebRequest.Create(PosUrl);
                req.Method = "POST";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = bytes.Length;
                System.IO.Stream os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);
                os.Close();
                using System.Net.WebResponse resp = req.GetResponse();
                Console.WriteLine(((HttpWebResponse)resp).StatusDescription);
                os = resp.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(os);
                LoadXmlData(sr.ReadToEnd());
                if (ReasonCode == "00")
                {
                    ResultCode = "İşlem Başarılı";
                }
                else
                {
                    ResultCode = "İşlem Başarısız";
                }
            }
            catch (Exception ex)
            {
                ErrorCode = ex.Message;
            }
        }

        /// <summary>
        /// Uses the same GVPSRequest layout and transport as SendPayment, with the endpoint read
        /// from the IsBankPosUrl key.
        /// </summary>
        public void SendPaymentIsBank(int UserId, string CardNumber, string ExpireMonth, string ExpireYear, string CVV2, string Installment, string IPAddress, decimal Amount, TCurCodeEnum CurCode)
        {
            string Mode = "PROD";
            string Version = "v0.01";
            // With an empty TerminalID, the <ID> element is empty, and the first hash is taken
            // over just the provision password followed by "0".
            string TerminalID = "";
            string TerminalIDWithZero = "0" + TerminalID;
            string ProvUserID = "YOUR_API_USER";
            string ProvisionPassword = "YOUR_PROVISION_PASSWORD";
            string UserID = UserId.ToString();
            string MerchantID = "YOUR_MERCHANT_ID";
            string CustomerIPAddress = IPAddress;
            string CustomerEmailAddress = "";
            string OrderID = "";
            string Number = CardNumber.Replace(".", "").Replace(",", "").Replace(" ", "").Trim();
            string ExpireDate = GetExpire(ExpireMonth, ExpireYear);
            string CVV2Code = CVV2;
            string AMOUNT = (Amount * 100).ToString("0", System.Globalization.CultureInfo.InvariantCulture);
            string trntype = "sales";
            string CurrencyCode = "949";
            switch (CurCode)
            {
                case TCurCodeEnum.TRL:
                    CurrencyCode = "949";
                    break;
                case TCurCodeEnum.USD:
                    CurrencyCode = "840";
                    break;
                case TCurCodeEnum.EUR:
                    CurrencyCode = "978";
                    break;
                case TCurCodeEnum.GBP:
                    CurrencyCode = "826";
                    break;
                case TCurCodeEnum.JPY:
                    CurrencyCode = "392";
                    break;
                default:
                    CurrencyCode = "949";
                    break;
            }

            string CardHolderPresentCode = "0";
            string MotoInd = "N";
            string InstallmentCnt = Installment;

            string PosUrl = System.Configuration.ConfigurationManager.AppSettings["IsBankPosUrl"] ?? "https://sanalpos.isbank.com.tr/fim/api";

            string sSecurityData = GetSHA1(ProvisionPassword + TerminalIDWithZero).ToUpper();
            string sHashedPassword = GetSHA1(OrderID + TerminalID + Number + AMOUNT + sSecurityData).ToUpper();
            string sData = null;
            sData = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + "<GVPSRequest>" + "<Mode>" + Mode + "</Mode>";
            sData = sData + "<Version>" + Version + "</Version>";
            sData = sData + "<Terminal><ProvUserID>" + ProvUserID + "</ProvUserID>" + "<HashData>" + sHashedPassword + "</HashData><UserID>" + UserID + "</UserID>" + "<ID>" + TerminalID + "</ID>" + "<MerchantID>" + MerchantID + "</MerchantID></Terminal>";
            sData = sData + "<Customer><IPAddress>" + XmlText(CustomerIPAddress) + "</IPAddress><EmailAddress>" + CustomerEmailAddress + "</EmailAddress>";
            sData = sData + "</Customer><Card><Number>" + XmlText(Number) + "</Number><ExpireDate>" + XmlText(ExpireDate) + "</ExpireDate><CVV2>" + XmlText(CVV2Code) + "</CVV2></Card>";
            sData = sData + "<Order><OrderID>" + OrderID + "</OrderID><GroupID></GroupID>";
            sData = sData + "<AddressList><Address><Type>S</Type><Name></Name><LastName></LastName><Company></Company><Text></Text><District></District>" + "<City></City><PostalCode></PostalCode><Country></Country><PhoneNumber></PhoneNumber></Address></AddressList></Order>";
            sData = sData + "<Transaction><Type>" + trntype + "</Type><InstallmentCnt>" + XmlText(InstallmentCnt) + "</InstallmentCnt>";
            sData = sData + "<Amount>" + AMOUNT + "</Amount><CurrencyCode>" + CurrencyCode + "</CurrencyCode>";
            sData = sData + "<CardholderPresentCode>" + CardHolderPresentCode + "</CardholderPresentCode><MotoInd>" + MotoInd + "</MotoInd></Transaction></GVPSRequest>";
            try
            {
                string data = "data=" + sData;

                System.Net.WebRequest req = System.Net.WebRequest.Create(PosUrl);
                req.Method = "POST";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = bytes.Length;
                System.IO.Stream os = req.GetRequestStream();
                os.Write(bytes, 0, bytes.Length);
                os.Close();
                using System.Net.WebResponse resp = req.GetResponse();
                Console.WriteLine(((HttpWebResponse)resp).StatusDescription);
                os = resp.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(os);
                LoadXmlData(sr.ReadToEnd());
                if (ReasonCode == "00")
                {
                    ResultCode = "İşlem Başarılı";
                }
                else
                {
                    ResultCode = "İşlem Başarısız";
                }
            }
            catch (Exception ex)
            {
                ErrorCode = ex.Message;
            }
        }

        /// <summary>
        /// Converts the reply to ASCII bytes before reading it back, so every non-ASCII character
        /// reaches the XML reader as '?'. An XmlException from malformed input propagates to the
        /// calling method's catch.
        /// </summary>
        private void LoadXmlData(string XML)
        {
            Byte[] byteArray = System.Text.Encoding.ASCII.GetBytes(XML);
            System.IO.MemoryStream stream = new System.IO.MemoryStream(byteArray);
            System.IO.StreamReader srStream = new System.IO.StreamReader(stream);
            XmlReader reader = XmlReader.Create(srStream);
            while (reader.Read())
            {
                // Matches start elements at any depth by name alone, case-sensitively. A repeated
                // element overwrites the earlier value, and names not listed here are ignored.
                if (reader.IsStartElement())
                {
                    switch (reader.Name)
                    {
                        case "RetrefNum":
                            {
                                // ReadString returns the element's text content and moves the
                                // reader past it.
                                PayResultId = reader.ReadString();
                                break;
                            }

                        case "Message":
                            {
                                Message = reader.ReadString();
                                break;
                            }

                        case "Code":
                            {
                                Code = reader.ReadString();
                                break;
                            }

                        case "ReasonCode":
                            {
                                ReasonCode = reader.ReadString();
                                break;
                            }

                        case "AuthCode":
                            {
                                AuthCode = reader.ReadString();
                                break;
                            }

                        case "OrderID":
                            {
                                OrderID = reader.ReadString();
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Hashes the ISO-8859-9 bytes of the input and returns 40 lowercase hex characters; the
        /// callers uppercase the result. Non-ASCII text hashes to different bytes under other
        /// encodings, so the code page has to stay as it is.
        /// </summary>
        public string GetSHA1(string SHA1Data)
        {
            System.Security.Cryptography.SHA1 sha = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            string HashedPassword = SHA1Data;
            byte[] hashbytes = System.Text.Encoding.GetEncoding("ISO-8859-9").GetBytes(HashedPassword);
            byte[] inputbytes = sha.ComputeHash(hashbytes);
            return GetHexaDecimal(inputbytes);
        }

        /// <summary>
        /// Emits two lowercase hex digits per byte. The format pads to width 2 with a space, which
        /// the Replace turns into "0": 0x0A gives " a" and then "0a", and 0xFF gives "ff". An empty
        /// array returns "".
        /// </summary>
        public string GetHexaDecimal(byte[] bytes)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            int length = bytes.Length;
            for (int n = 0, loopTo = length - 1; n <= loopTo; n++)
            {
                s.Append(string.Format("{0,2:x}", bytes[n]).Replace(" ", "0"));
            }

            return s.ToString();
        }

        /// <summary>
        /// Nested in Payments, so outside code names it Payments.TCurCodeEnum. Each Send method
        /// maps its members to numeric currency codes; a member added without a matching case is
        /// sent under the TRL code.
        /// </summary>
        public enum TCurCodeEnum
        {
            TRL,
            USD,
            EUR,
            GBP,
            JPY
        }
    }
}
