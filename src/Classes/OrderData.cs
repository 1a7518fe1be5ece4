/*
 * Turns an order row, a string-keyed dictionary of boxed values, into a typed order. Every key is
 * read first. Text then passes through ToString, numbers and dates through TryParseAs, and
 * currency through a comparison with "GBP". OrderType, the after-sales flags and the PaymentMethod
 * list each depend on several keys, so changing how one key is parsed can move an order to another
 * type or change its payment split.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SalesDataService.Enumerables;
using SalesDataService.Utilities;
using Galretix.Common.Enumerables;

namespace SalesDataService.Classes
{
    public class OrderData
    {
        /// <summary>
        /// sourceData must be non-null. A missing key leaves its local null, so the matching
        /// ?.ToString properties below stay null.
        /// </summary>
        public OrderData(IDictionary<string, object> sourceData)
        {
            object id, time, displayNumber, userId, userName, phone, email, translations, courses,
            
                currency, total, discounts,
            
                hasChanged, hasChange, changedCourseValue, paymentValue,
                paymentMethod, hasRefund, operatorName;

            object receivers;
            
            PaymentMethod = new List<PaymentMethod>();
            
            sourceData.TryGetValue("id", out id);
            sourceData.TryGetValue("created_at", out time);
            sourceData.TryGetValue("displayOrderNo", out displayNumber);
            sourceData.TryGetValue("userId", out userId);
            sourceData.TryGetValue("userName", out userName);
            sourceData.TryGetValue("phone", out phone);
            sourceData.TryGetValue("email", out email);
            sourceData.TryGetValue("totalTranslations", out translations);
            sourceData.TryGetValue("totalCourses", out courses);
            
            sourceData.TryGetValue("currency", out currency);
            sourceData.TryGetValue("total", out total);
            sourceData.TryGetValue("discountTotal", out discounts);

            sourceData.TryGetValue("hasChanged", out hasChanged);
            sourceData.TryGetValue("changedCourseValue", out changedCourseValue);
            sourceData.TryGetValue("paymentValue", out paymentValue);
            sourceData.TryGetValue("paymentMethod", out paymentMethod);
            sourceData.TryGetValue("hasRefund", out hasRefund);
            sourceData.TryGetValue("hasChange", out hasChange);
            sourceData.TryGetValue("operatorName", out operatorName);
            sourceData.TryGetValue("receivers", out receivers);



                        // A missing or null paymentMethod becomes "Offline". This gives OrderType
                        // Offline unless the order changed, feeds "Offline" into the enum parse of
                        // the last payment entry, and keeps the ToString call in the order-type
                        // choice from receiving null.
                        if (paymentMethod == null)
            {
                paymentMethod = "Offline";
            }

            
            // AdjustToUniversal converts date strings that carry an offset to UTC; strings with no
            // zone information are used as written.
            var createdAt = TryParseUtlity.TryParseAs<DateTime>(time, (string s, out DateTime d) => DateTime.TryParse(s, null, DateTimeStyles.AdjustToUniversal, out d));
            // Milliseconds since the Unix epoch, truncated by the cast. For example,
            // 1970-01-01T00:00:01.5Z gives 1500 and 00:00:01.2345Z gives 1234.
            Time = (long) createdAt.Subtract(DateTime.UnixEpoch).TotalMilliseconds;
            Id = id?.ToString();
            OrderNo = displayNumber?.ToString();
            CustomerId = userId?.ToString();
            CustomerName = userName?.ToString();
            CustomerPhone = phone?.ToString();
            CustomerEmail = email?.ToString();
            // A boxed int is cast straight to ushort; any other type, such as a string, goes
            // through ushort.TryParse.
            Translations = translations is int ? (ushort)(int)translations : TryParseUtlity.TryParseAs<ushort>(translations, ushort.TryParse);
            Courses = courses is int ? (ushort) (int) courses : TryParseUtlity.TryParseAs<ushort>(courses, ushort.TryParse);
            // A missing currency, or any value other than "GBP", becomes Cny.
            Currency = currency?.ToString() == "GBP" ? CurrencyType.Gbp : CurrencyType.Cny;
            Total = TryParseUtlity.TryParseAs<double>(total, double.TryParse);
            Discounts = TryParseUtlity.TryParseAs<double>(discounts, double.TryParse);
            // Rounded to two places with Math.Round's default round-half-to-even rule. For
            // example, Total 100.50 and Discounts 20.25 give Paid 80.25.
            Paid = Math.Round(Total - Discounts, 2);
            Receivers = receivers?.ToString();
            // Any positive hasChanged value marks a course-change order. That one value decides
            // both the OrderType and whether a Refund payment entry is added.
            var hasChangedPayment = TryParseUtlity.TryParseAs<int>(hasChanged, int.TryParse) > 0;
            // ChangeCourse takes precedence over the payment method. Otherwise a case-insensitive
            // "offline" gives Offline and any other method gives Normal.
            OrderType = hasChangedPayment
                ? OrderType.ChangeCourse
                : (paymentMethod.ToString().ToLower() == "offline"
                    ? OrderType.Offline
                    : OrderType.Normal);
            // Flags are combined with |=. An order with both a refund and a course change
            // therefore holds 3, which has no named SalesChanges member.
            AfterSalesChanges = SalesChanges.None;
            if (TryParseUtlity.TryParseAs<int>(hasRefund, int.TryParse) > 0)
                AfterSalesChanges |= SalesChanges.HasRefund;
            if (TryParseUtlity.TryParseAs<int>(hasChange, int.TryParse) > 0)
                AfterSalesChanges |= SalesChanges.HasCourseChange;
            Operator = operatorName?.ToString();

            // For a changed order, the changedCourseValue amount is listed first as a Refund
            // entry.
            if (hasChangedPayment)
            {
                PaymentMethod.Add(new PaymentMethod
                {
                    Method = PaymentMethodType.Refund,
                    Amount = TryParseUtlity.TryParseAs<double>(changedCourseValue, double.TryParse)
                });
            }
          
            // This entry is always added, and always last. Its amount is capped at Paid minus
            // changedCourseValue: Paid 80, changedCourseValue 30 and paymentValue 60 give min(60,
            // round(80 - 30, 2)) = 50. changedCourseValue is subtracted whether or not the order
            // changed.
            PaymentMethod.Add(new PaymentMethod
            {
                Method = TryParseUtlity.TryParseAs<PaymentMethodType>(paymentMethod, Enum.TryParse, true),
                Amount = Math.Min(TryParseUtlity.TryParseAs<double>(paymentValue, double.TryParse) , Math.Round(Paid - TryParseUtlity.TryParseAs<double>(changedCourseValue, double.TryParse), 2))
            });
        }

        public OrderData()
        {
            PaymentMethod = new List<PaymentMethod>();
        }

               
        public string Id { get; set; }
        public long Time { get; set; }
        public string OrderNo { get; set; }

        public string CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerEmail { get; set; }

        public ushort Translations { get; set; }
        public ushort Courses { get; set; }

        public CurrencyType Currency { get; set; }

        public double Total { get; set; }
        public double Discounts { get; set; }
        public double Paid { get; set; }

        public List<PaymentMethod> PaymentMethod { get; set; }

        public OrderType OrderType { get; set; }
        public SalesChanges AfterSalesChanges { get; set; }
        public string Operator { get; set; }
        public string Receivers  { get; set; }

       
    }
}
