/*
 * Builds one of each record type from hand-written dictionaries and prints the properties each
 * constructor worked out. The console output shows raw strings and numbers turned into amounts,
 * enums and split payment parts. The four blocks are independent and share no state.
 */
using System;
using System.Collections.Generic;
using SalesDataService.Classes;
using SalesDataService.Enumerables;

namespace SalesDataService.Example
{
    /// <summary>
    /// Builds an order, an order line, a refund row and a price breakdown from raw records and
    /// prints what each worked out.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Uses the same amounts as the course-change test in OrderTests. That test expects
            // Paid of 120 − 15.50 = 104.5, split into 60 of carried-over credit and 44.5 of cash.
            var order = new OrderData(new Dictionary<string, object>
            {
                {"id", "o-1"}, {"created_at", "2026-03-01 10:00:00"}, {"currency", "GBP"},
                {"total", "120.00"}, {"discountTotal", "15.50"}, {"hasChanged", 1},
                {"changedCourseValue", "60"}, {"paymentValue", "50"}, {"paymentMethod", "paypal"}
            });
            Console.WriteLine($"Order {order.Id}: time {order.Time}, {order.Currency}, paid {order.Paid}, {order.OrderType}");
            foreach (var part in order.PaymentMethod)
                Console.WriteLine($"  {part.Method} {part.Amount}");

            var line = new OrderItemData(new Dictionary<string, object>
            {
                {"id", "i-1"}, {"totalFees", "80"}, {"paid", "80"}, {"currency", "CNY"},
                {"courseNameChinese", "翻译"}, {"courseNameEnglish", "Translation"},
                {"translationId", "t-7"}, {"nameChinese", "英语"}, {"urgencyChinese", "加急"},
                {"count", "12"}, {"charging_method", "Number of Pages"}
            }, OrderItemType.Translation);
            // The direct cast throws InvalidCastException if Product is not a TranslationProduct;
            // the tests expect that type for an OrderItemType.Translation line.
            var product = (TranslationProduct) line.Product;
            Console.WriteLine($"Line {line.Id}: paid {line.Paid} {line.Currency}, {product.ProductNameEnglish} {product.Id} {product.LanguageName} {product.UrgencyDescription} {product.Count}{product.CountUnit}");

            // Matches the row in the refund-list tests: 70 of course value becomes a Refund credit
            // part, and the rest of the total, 100 − 70 = 30, goes to Alipay.
            var refund = new RefundListData(new Dictionary<string, object>
            {
                {"id", "r-1"}, {"customerId", "c-9"}, {"name", "Li Wei"}, {"totalRefunded", "100"},
                {"courseRefundValue", "70"}, {"courseChangeType", "upgrade"}, {"paymentMethod", "alipay"}
            });
            Console.WriteLine($"Refund {refund.Id}: customer {refund.Customer.Id} {refund.Customer.Name}, {refund.RefundType}, total {refund.TotalRefunded}");
            foreach (var part in refund.RefundMethods)
                Console.WriteLine($"  {part.Method} {part.Amount}");

            // The fees mix a double, a string and an int, so all three raw forms are read; the
            // tests expect TotalFees of 30.3 for these values.
            var fees = new PriceBreakDown(new Dictionary<string, object>
            {
                {"serviceFees", 10.1}, {"applicationFees", "20.2"}, {"depositFees", 0}
            });
            Console.WriteLine($"Fees: service {fees.ServiceFees}, application {fees.ApplicationFees}, deposit {fees.DepositFees}, total {fees.TotalFees}");
        }
    }
}
