/*
 * Parses one order item row, a string-keyed dictionary, into typed fields and a product. Text
 * fields pass through ToString, while amounts and the creation time go through TryParseAs.
 * Currency is chosen by comparing with "GBP". The OrderItemType passed in by the caller, not the
 * row's own itemType value, picks the product class, and both product classes read from the same
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SalesDataService.Enumerables;
using SalesDataService.Interfaces;
using SalesDataService.Utilities;
using Galretix.Common.Enumerables;

namespace SalesDataService.Classes
{
    public class OrderItemData
    {
        /// <summary>
        /// sourceData must be non-null. The product constructors called at the end call ToString
        /// directly on their name keys, so those keys must hold non-null values.
        /// </summary>
        public OrderItemData(IDictionary<string, object> sourceData, OrderItemType type)
        {
            object id, time, orderNumber, customerName, customerEmail, customerPhone,
                itemType, total, discounts, paid, applicationFee,
                serviceFee, depositFee, currency;

            sourceData.TryGetValue("id", out id);
            sourceData.TryGetValue("created_at", out time);
            sourceData.TryGetValue("displayOrderNo", out orderNumber);
            sourceData.TryGetValue("itemType", out itemType);
            // The item total comes from the totalFees key. Discounts and paid are read as stored
            // rather than derived from the fees, unlike Paid in OrderData.
            sourceData.TryGetValue("totalFees", out total);
            sourceData.TryGetValue("discounts", out discounts);
            sourceData.TryGetValue("paid", out paid);
            sourceData.TryGetValue("applicationFees", out applicationFee);
            sourceData.TryGetValue("serviceFees", out serviceFee);
            sourceData.TryGetValue("depositFees", out depositFee);
            sourceData.TryGetValue("currency", out currency);

            sourceData.TryGetValue("customerName", out customerName);
            sourceData.TryGetValue("customerEmail", out customerEmail);
            sourceData.TryGetValue("customerPhone", out customerPhone);

            Id = id?.ToString();
            var createdAt = TryParseUtlity.TryParseAs<DateTime>(time, (string s, out DateTime d) => DateTime.TryParse(s, null, DateTimeStyles.AdjustToUniversal, out d));
            // Milliseconds since the Unix epoch, computed the same way as in OrderData.
            Time = (long)createdAt.Subtract(DateTime.UnixEpoch).TotalMilliseconds;
            OrderNo = orderNumber?.ToString();
            CustomerName = customerName?.ToString();
            CustomerEmail = customerEmail?.ToString();
            CustomerPhone = customerPhone?.ToString();
            // Kept as the raw string; it has no effect on which product class is built.
            ItemType = itemType?.ToString();
            Total = TryParseUtlity.TryParseAs<double>(total, double.TryParse);
            Discounts = TryParseUtlity.TryParseAs<double>(discounts, double.TryParse);
            Paid = TryParseUtlity.TryParseAs<double>(paid, double.TryParse);
            ApplicationFee = TryParseUtlity.TryParseAs<double>(applicationFee, double.TryParse);
            ServiceFee = TryParseUtlity.TryParseAs<double>(serviceFee, double.TryParse);
            DepositFee = TryParseUtlity.TryParseAs<double>(depositFee, double.TryParse);
            // As in OrderData, a missing currency falls through to Cny.
            Currency = currency?.ToString() == "GBP" ? CurrencyType.Gbp : CurrencyType.Cny;

            // Every type other than Translation, CourseDetails included, builds a PurchasedProduct.
            switch (type)
            {
                // Translation rows must also carry the translation keys that TranslationProduct
                // reads in addition to the course name keys.
                case OrderItemType.Translation:
                    Product = new TranslationProduct(sourceData);
                    break;
                default:
                    Product = new PurchasedProduct(sourceData);
                    break;
            }
        }

        public string Id { get; set; }
        public long Time { get; set; }
        public string OrderNo { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhone { get; set; }
        public string ItemType { get; set; }
        public IProduct Product { get; set; }
        public double Total { get; set; }
        public double Discounts { get; set; }
        public double Paid { get; set; }
        public double ApplicationFee { get; set; }
        public double ServiceFee { get; set; }
        public double DepositFee { get; set; }
        public CurrencyType Currency { get; set; }
    }
}
