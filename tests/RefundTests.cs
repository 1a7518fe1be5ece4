/*
 * Unit tests for single refund records and refund-list rows. They check fee amounts, the refund
 * method chosen from the record and timestamp parsing under a changed local time zone. They also
 * check how a list row splits its total between carried-over course credit and cash, including
 * when course value is missing or above the total.
 */
using System;
using System.Collections.Generic;
using Galretix.Common.Enumerables;
using SalesDataService.Classes;
using SalesDataService.Enumerables;
using Xunit;

namespace SalesDataService.Tests
{
    public class RefundDataTests
    {
        [Fact]
        public void RefundReadsFeesAndTakesMethodFromPaymentIgnoringCase()
        {
            var refund = new RefundData(new Dictionary<string, object>
            {
                {"id", "r-1"}, {"refundRef", "ref-9"}, {"currency", "GBP"},
                {"applicationFeesRefunded", "5"}, {"depositFeesRefunded", "7.5"},
                {"serviceFeesRefunded", 12}, {"totalRefunded", "24.5"}, {"paymentMethod", "WORLDPAY"}
            });

            Assert.Equal("ref-9", refund.Reference);
            Assert.Equal(CurrencyType.Gbp, refund.Currency);
            Assert.Equal(5, refund.ApplicationFeesRefunded);
            Assert.Equal(7.5, refund.DepositFeesRefunded);
            Assert.Equal(12, refund.ServiceFeesRefunded);
            Assert.Equal(24.5, refund.TotalRefunded);
            // "WORLDPAY" in upper case must still match WorldPay, so the method has to be parsed
            // without regard to case.
            Assert.Equal(PaymentMethodType.WorldPay, refund.RefundMethod);
        }

        [Fact]
        public void TimestampWithZoneGivesSameEpochWhateverTheLocalZone()
        {
            // Saves the current TZ so the finally block can put it back; restoring a null value
            // removes the variable again.
            var zone = Environment.GetEnvironmentVariable("TZ");
            // On Unix, .NET takes the local zone from TZ, and ClearCachedData makes
            // TimeZoneInfo.Local pick up the change instead of a zone cached earlier.
            Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
            TimeZoneInfo.ClearCachedData();
            try
            {
                var refund = new RefundData(new Dictionary<string, object> {{"created_at", "2026-03-01T10:00:00Z"}});

                // The trailing Z marks UTC, so the result must equal the same epoch value as the
                // order test whatever the local zone is.
                Assert.Equal(1772359200000, refund.Time);
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
                // Clearing the cache again keeps the test zone from leaking into later tests.
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void OfflineRefundMethodWinsOverPaymentMethod()
        {
            var refund = new RefundData(new Dictionary<string, object>
            {
                {"refundMethod", "Offline"}, {"paymentMethod", "alipay"}
            });

            // An explicit Offline refundMethod takes priority over the alipay payment method.
            Assert.Equal(PaymentMethodType.Offline, refund.RefundMethod);
        }
    }

    public class RefundListDataTests
    {
        /// <summary>
        /// Each row has a total of 100 paid by Alipay; only the change type and the course value
        /// vary.
        /// </summary>
        private static RefundListData Row(string changeType, string courseValue)
        {
            return new RefundListData(new Dictionary<string, object>
            {
                {"id", "r-1"}, {"customerId", "c-9"}, {"name", "Li Wei"}, {"totalRefunded", "100"},
                {"courseRefundValue", courseValue}, {"courseChangeType", changeType}, {"paymentMethod", "alipay"}
            });
        }

        [Fact]
        public void CourseChangeSplitsIntoCreditAndCash()
        {
            var row = Row("upgrade", "70");

            Assert.Equal("c-9", row.Customer.Id);
            Assert.Equal("Li Wei", row.Customer.Name);
            Assert.Equal(SalesChanges.HasCourseChange, row.RefundType);
            Assert.Equal(2, row.RefundMethods.Count);
            Assert.Equal(PaymentMethodType.Refund, row.RefundMethods[0].Method);
            // The credit part comes first at 70, and cash gets 100 − 70 = 30.
            Assert.Equal(70, row.RefundMethods[0].Amount);
            Assert.Equal(PaymentMethodType.Alipay, row.RefundMethods[1].Method);
            Assert.Equal(30, row.RefundMethods[1].Amount);
        }

        [Fact]
        public void PlainRefundListsNoCreditPart()
        {
            // A whitespace change type and a null course value must count as no course change.
            var row = Row(" ", null);

            Assert.Equal(SalesChanges.HasRefund, row.RefundType);
            var part = Assert.Single(row.RefundMethods);
            Assert.Equal(PaymentMethodType.Alipay, part.Method);
            Assert.Equal(100, part.Amount);
        }

        [Fact]
        public void CourseValueAboveTotalIsCappedAndListsNoCash()
        {
            // 150 exceeds the 100 total, so the credit is capped at 100 and no cash part is
            // listed.
            var part = Assert.Single(Row("upgrade", "150").RefundMethods);

            Assert.Equal(PaymentMethodType.Refund, part.Method);
            Assert.Equal(100, part.Amount);
        }
    }
}
