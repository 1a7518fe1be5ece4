/*
 * Parses a refund row into typed fields: id, creation time, reference, currency, the three
 * refunded fee amounts, the total refunded and the refund method. RefundListData extends this
 * class and reads TotalRefunded and RefundMethod after this constructor runs, using them to split
 * the refund into payment entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SalesDataService.Enumerables;
using SalesDataService.Utilities;
using Galretix.Common.Enumerables;

namespace SalesDataService.Classes
{
    public class RefundData
    {
        public RefundData(IDictionary<string, object> sourceData)
        {
            // A null dictionary returns at once and leaves every property at its default: strings
            // null, numbers 0, and RefundMethod at Offline, the enum's zero member.
            if (sourceData == null) return;

            object id, time, reference, currency,
                applicationFeesRefunded, depositFeesRefunded, serviceFeesRefunded,
                totalRefunded, refundMethod, paymentMethod;

            sourceData.TryGetValue("id", out id);
            sourceData.TryGetValue("created_at", out time);
            sourceData.TryGetValue("refundRef", out reference);
            sourceData.TryGetValue("currency", out currency);
            sourceData.TryGetValue("applicationFeesRefunded", out applicationFeesRefunded);
            sourceData.TryGetValue("depositFeesRefunded", out depositFeesRefunded);
            sourceData.TryGetValue("serviceFeesRefunded", out serviceFeesRefunded);
            sourceData.TryGetValue("totalRefunded", out totalRefunded);
            sourceData.TryGetValue("refundMethod", out refundMethod);

            sourceData.TryGetValue("paymentMethod", out paymentMethod);

            Id = id?.ToString();
            var createdAt = TryParseUtlity.TryParseAs<DateTime>(time, (string s, out DateTime d) => DateTime.TryParse(s, null, DateTimeStyles.AdjustToUniversal, out d));
            // Milliseconds since the Unix epoch, computed the same way as in OrderData.
            Time = (long) createdAt.Subtract(DateTime.UnixEpoch).TotalMilliseconds;
            Reference = reference?.ToString();
            Currency = currency?.ToString() == "GBP" ? CurrencyType.Gbp : CurrencyType.Cny;
            ApplicationFeesRefunded = TryParseUtlity.TryParseAs<double>(applicationFeesRefunded, double.TryParse);
            DepositFeesRefunded = TryParseUtlity.TryParseAs<double>(depositFeesRefunded, double.TryParse);
            ServiceFeesRefunded = TryParseUtlity.TryParseAs<double>(serviceFeesRefunded, double.TryParse);
            // TotalRefunded is read as stored and is not checked against the sum of the three fee
            // amounts.
            TotalRefunded = TryParseUtlity.TryParseAs<double>(totalRefunded, double.TryParse);

            // An exact, case-sensitive "Offline" in refundMethod takes precedence. Any other
            // refundMethod value is ignored, and the method is parsed from the row's paymentMethod
            // key instead.
            RefundMethod = refundMethod?.ToString() == "Offline" ? PaymentMethodType.Offline : TryParseUtlity.TryParseAs<PaymentMethodType>(paymentMethod, Enum.TryParse, true);
        }

        public string Id { get; set; }
        public long Time { get; set; }
        public string Reference { get; set; }
        public CurrencyType Currency { get; set; }
        public double ApplicationFeesRefunded { get; set; }
        public double DepositFeesRefunded { get; set; }
        public double ServiceFeesRefunded { get; set; }
        public double TotalRefunded { get; set; }
        public PaymentMethodType RefundMethod { get; set; }
    }
}
