/*
 * Produces a captcha: a random code made of one letter followed by a number is stored in the
 * session under "Securitycode" and drawn as a 100×40 JPEG.
 */
using System;
using System.Security.Cryptography;
using System.Web;
using System.Web.SessionState;

namespace IT
{
    /// <summary>
    /// Descripción breve de security
    /// </summary>
    public class security : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            using (RandomNumberGenerator RandNum = RandomNumberGenerator.Create())
            {
                char[] CharArray = { 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j', 'k', 'l', 'm', 'n', 'o', 'p', 'r', 's', 't', 'u', 'v', 'w', 'x', 'y', 'z' };

                string Securitycode = null;
                // For example, index 10 and number 407 give "k407". The number has no padding, so
                // codes are 2 to 4 characters long.
                Securitycode = CharArray[NextNumber(RandNum, 25)].ToString() + NextNumber(RandNum, 999).ToString();
                context.Session.Add("Securitycode", Securitycode);

                CaptchaImage ci = new CaptchaImage(context.Session["Securitycode"].ToString(), 100, 40, "Arial");

                context.Response.Clear();
                context.Response.ContentType = "image/jpeg";

                ci.Image.Save(context.Response.OutputStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                ci.Dispose();
            }
        }

        private static int NextNumber(RandomNumberGenerator rng, int maxValue)
        {
            byte[] bytes = new byte[4];
            rng.GetBytes(bytes);
            // Reads four random bytes as an unsigned int and reduces it modulo maxValue, so the
            // result runs from 0 to maxValue − 1.
            return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)maxValue);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
