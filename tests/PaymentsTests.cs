/*
 * Drives Payments against a local Gateway listener and reads back both the XML request it received
 * and the result fields Payments fills. Amounts go out in hundredths: 12.5 becomes 1250 in
 * SendPayment, and 5 becomes 500 for Akbank and IsBank.
 */
using System;
using BankGateway;
using Payment;
using Xunit;

namespace Tests
{
    /// <summary>Payments against the gateway stand-in, which the test's App.config points the three settings at.</summary>
    public class PaymentsTests
    {
        [Fact]
        public void Decline_GivesTheFailureTextWithTheReplysCodes()
        {
            using (var gateway = new Gateway("http://127.0.0.1:9191/"))
            {
                var payment = new Payments();
                payment.SendPayment(1, "4111 1111 1111 1111", "3", "2030", "123", "1", "127.0.0.1", 12.5m, Payments.TCurCodeEnum.USD);
                Assert.Contains("<Amount>1250</Amount>", gateway.LastRequest);
                Assert.Equal("İşlem Başarısız", payment.ResultCode);
                Assert.Equal("51", payment.ReasonCode);
                Assert.Equal("Declined GVPSRequest", payment.Message);
                Assert.Null(payment.ErrorCode);
            }
        }

        [Fact]
        public void Approval_SetByTheTest_GivesTheSuccessText()
        {
            using (var gateway = new Gateway("http://127.0.0.1:9191/") { Approve = true })
            {
                var akbank = new Payments();
                // Akbank takes a two-digit year, 30, where SendPayment took 2030, and its amount
                // element is Total rather than Amount.
                akbank.SendPaymentAkbank(1, "4111111111111111", "12", "30", "123", "1", "127.0.0.1", 5m, Payments.TCurCodeEnum.EUR);
                Assert.Equal("İşlem Başarılı", akbank.ResultCode);
                Assert.Equal("Approved CC5Request", akbank.Message);
                Assert.Contains("<Total>500</Total>", gateway.LastRequest);
                var isbank = new Payments();
                isbank.SendPaymentIsBank(1, "4111111111111111", "12", "30", "123", "1", "127.0.0.1", 5m, Payments.TCurCodeEnum.TRL);
                Assert.Equal("00", isbank.ReasonCode);
                Assert.Contains("<Amount>500</Amount>", gateway.LastRequest);
                Assert.False(string.IsNullOrEmpty(isbank.OrderID));
            }
        }

        [Fact]
        public void UnreachableGateway_FillsErrorCodeOnly()
        {
            // No Gateway is started here, so the request cannot connect. Payments then sets
            // ErrorCode and leaves ResultCode null.
            var payment = new Payments();
            payment.SendPayment(1, "4111111111111111", "3", "2030", "123", "1", "127.0.0.1", 1m, Payments.TCurCodeEnum.TRL);
            Assert.False(string.IsNullOrEmpty(payment.ErrorCode));
            Assert.Null(payment.ResultCode);
        }
    }
}
