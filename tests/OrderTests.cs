/*
 * Unit tests that pin down how order records, order lines and fee breakdowns read raw dictionary
 * values. Each test builds an object from a literal record and asserts the parsed amounts, enums
 * and derived values, with expected numbers worked out from the inputs. Several records give a
 * field as a string in one place and as a number in another, so both forms are covered.
 */
using System.Collections.Generic;
using Galretix.Common.Enumerables;
using SalesDataService.Classes;
using SalesDataService.Enumerables;
using Xunit;

namespace SalesDataService.Tests
{
    public class OrderDataTests
    {
        [Fact]
        public void CourseChangeOrderSplitsCarriedOverValueFromCash()
        {
            // The change flags are given as "1", 1 and "2", mixing strings and integers within one
            // record.
            var order = new OrderData(new Dictionary<string, object>
            {
                {"created_at", "2026-03-01 10:00:00"}, {"currency", "GBP"}, {"total", "120.00"},
                {"discountTotal", "15.50"}, {"hasChanged", "1"}, {"hasRefund", 1}, {"hasChange", "2"},
                {"changedCourseValue", "60"}, {"paymentValue", "50"}, {"paymentMethod", "paypal"}
            });

            // The expected value is the created_at text counted in milliseconds since the Unix
            // epoch, taken as UTC.
            Assert.Equal(1772359200000, order.Time);
            Assert.Equal(CurrencyType.Gbp, order.Currency);
            // 120.00 total minus 15.50 discount gives 104.5; the paymentValue of 50 plays no part
            // in this figure.
            Assert.Equal(104.5, order.Paid);
            Assert.Equal(OrderType.ChangeCourse, order.OrderType);
            // hasRefund and hasChange together must set both flags in one combined SalesChanges
            // value.
            Assert.Equal(SalesChanges.HasRefund | SalesChanges.HasCourseChange, order.AfterSalesChanges);
            Assert.Equal(2, order.PaymentMethod.Count);
            Assert.Equal(PaymentMethodType.Refund, order.PaymentMethod[0].Method);
            // The carried-over course value comes first as a Refund part, then cash takes the
            // rest: 104.5 − 60 = 44.5.
            Assert.Equal(60, order.PaymentMethod[0].Amount);
            Assert.Equal(PaymentMethodType.Paypal, order.PaymentMethod[1].Method);
            Assert.Equal(44.5, order.PaymentMethod[1].Amount);
        }

        /// <summary>
        /// With no course-change field, the payment method alone decides the result. A null method
        /// gives an Offline order paid Offline, while "Wechat" gives a Normal order.
        /// </summary>
        [Theory]
        [InlineData(null, OrderType.Offline, PaymentMethodType.Offline)]
        [InlineData("Wechat", OrderType.Normal, PaymentMethodType.Wechat)]
        public void PaymentMethodDecidesOrderTypeWhenNoCourseChange(string method, OrderType type, PaymentMethodType paidBy)
        {
            var order = new OrderData(new Dictionary<string, object>
            {
                {"currency", "CNY"}, {"total", "80"}, {"paymentValue", "80"}, {"paymentMethod", method}
            });

            Assert.Equal(type, order.OrderType);
            // Assert.Single also proves that no carried-over credit part is listed when nothing
            // changed.
            var part = Assert.Single(order.PaymentMethod);
            Assert.Equal(paidBy, part.Method);
            Assert.Equal(80, part.Amount);
        }

        [Fact]
        public void MissingCurrencyFallsThroughToCny()
        {
            // An empty record still yields Cny, the first member of CurrencyType and so
            // default(CurrencyType).
            Assert.Equal(CurrencyType.Cny, new ExtendedOrderData(new Dictionary<string, object>()).Currency);
        }

        [Fact]
        public void ExtendedOrderReadsEachFeeAndRefundedFee()
        {
            var order = new ExtendedOrderData(new Dictionary<string, object>
            {
                {"currency", "CNY"}, {"total", "100"}, {"discountTotal", "10"},
                {"applicationFees", "1.5"}, {"serviceFees", "2.5"}, {"depositFees", "3.5"},
                {"translationFees", "4.5"}, {"applicationFeesRefunded", "0.5"},
                {"depositFeesRefunded", "1.25"}, {"serviceFeesRefunded", "2.25"}
            });

            // 100 total minus 10 discount gives 90.
            Assert.Equal(90, order.Paid);
            Assert.Equal(1.5, order.ApplicationFees);
            Assert.Equal(2.5, order.ServiceFees);
            Assert.Equal(3.5, order.DepositFees);
            Assert.Equal(4.5, order.TranslationFees);
            Assert.Equal(0.5, order.ApplicationFeesRefunded);
            Assert.Equal(1.25, order.DepositFeesRefunded);
            Assert.Equal(2.25, order.ServiceFeesRefunded);
        }
    }

    public class OrderItemDataTests
    {
        /// <summary>
        /// Shared translation record for the tests below; only charging_method varies between them.
        /// </summary>
        private static Dictionary<string, object> TranslationLine(string chargingMethod)
        {
            return new Dictionary<string, object>
            {
                {"courseNameChinese", "翻译"}, {"courseNameEnglish", "Translation"},
                {"translationId", "t-7"}, {"nameChinese", "英语"}, {"urgencyChinese", "加急"},
                {"count", "12"}, {"charging_method", chargingMethod}
            };
        }

        [Fact]
        public void CourseLineReadsAmountsAndCourseNames()
        {
            // depositFees is an int here while the other amounts are strings.
            var line = new OrderItemData(new Dictionary<string, object>
            {
                {"id", "i-1"}, {"totalFees", "300"}, {"discounts", "20"}, {"paid", "280"},
                {"applicationFees", "50"}, {"serviceFees", "230"}, {"depositFees", 20}, {"currency", "GBP"},
                {"courseNameChinese", "英语课"}, {"courseNameEnglish", "English course"}
            }, OrderItemType.Course);

            Assert.Equal("i-1", line.Id);
            Assert.Equal(300, line.Total);
            Assert.Equal(20, line.Discounts);
            Assert.Equal(280, line.Paid);
            Assert.Equal(50, line.ApplicationFee);
            Assert.Equal(230, line.ServiceFee);
            Assert.Equal(20, line.DepositFee);
            Assert.Equal(CurrencyType.Gbp, line.Currency);
            // A Course line must produce a PurchasedProduct rather than a TranslationProduct.
            var product = Assert.IsType<PurchasedProduct>(line.Product);
            Assert.Equal("英语课", product.ProductNameChinese);
            Assert.Equal("English course", product.ProductNameEnglish);
        }

        [Fact]
        public void TranslationLineReadsTranslationProduct()
        {
            var line = new OrderItemData(TranslationLine("Number of Pages"), OrderItemType.Translation);

            var product = Assert.IsType<TranslationProduct>(line.Product);
            Assert.Equal("t-7", product.Id);
            Assert.Equal("英语", product.LanguageName);
            Assert.Equal("加急", product.UrgencyDescription);
            Assert.Equal(12, product.Count);
            // "Number of Pages" selects this unit; the next test shows that any other charging
            // method selects the other unit.
            Assert.Equal("页", product.CountUnit);
        }

        [Fact]
        public void TranslationChargedOtherwiseCountsCharacters()
        {
            Assert.Equal("字", new TranslationProduct(TranslationLine("Number of Words")).CountUnit);
        }

        [Fact]
        public void ItemBundleBuildsCourseLineOnlyFromARecord()
        {
            var bundle = new ExtendedOrderItemData(new Dictionary<string, object>
            {
                {"id", "i-2"}, {"courseNameChinese", "数学"}, {"courseNameEnglish", "Maths"}
            });
            // A null record must not throw: it leaves OrderData null yet still creates a Customer,
            // as the asserts below require.
            var empty = new ExtendedOrderItemData(null);

            Assert.Equal("i-2", bundle.OrderData.Id);
            Assert.Equal("Maths", bundle.OrderData.Product.ProductNameEnglish);
            Assert.NotNull(bundle.Customer);
            Assert.Null(empty.OrderData);
            Assert.NotNull(empty.Customer);
        }
    }

    public class PriceBreakDownTests
    {
        [Fact]
        public void TotalIsSumOfFeesRoundedToTwoPlaces()
        {
            var fees = new PriceBreakDown(new Dictionary<string, object>
            {
                {"serviceFees", "10.1"}, {"applicationFees", 20.2}, {"depositFees", "0"}
            });

            Assert.Equal(10.1, fees.ServiceFees);
            Assert.Equal(20.2, fees.ApplicationFees);
            Assert.Equal(0, fees.DepositFees);
            // In double arithmetic 10.1 + 20.2 is 30.299999999999997, so an exact Equal against
            // 30.3 passes only if the total is rounded to two places.
            Assert.Equal(30.3, fees.TotalFees);
        }
    }
}
