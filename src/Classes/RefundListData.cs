/*
 * Extends a parsed refund with customer, order and operator details and splits TotalRefunded into
 * payment entries. A row with courseChangeType set counts as a course change and gets a Refund
 * entry for the course value first. Any positive remainder of TotalRefunded is listed under the
 * base class's RefundMethod.
 */
using System.Collections.Generic;
using System.Linq;
using SalesDataService.Enumerables;
using SalesDataService.Utilities;
using Galretix.Common.Models;

namespace SalesDataService.Classes
{
    public class RefundListData : RefundData
    {
        public RefundListData(IDictionary<string, object> sourceData) : base(sourceData)
        {
            // SimpleCustomer builds the customer fields, given a map that pairs id with the
            // customerId key.
            Customer = new SimpleCustomer(sourceData,
                new Dictionary<string, string> {{"id", "customerId"}});
            object displayOrderNo, operatorName, orderItemId, courseValue, courseChangeType, refundId;
            
            sourceData.TryGetValue("displayOrderNo", out displayOrderNo);
            sourceData.TryGetValue("operatorName", out operatorName);
            sourceData.TryGetValue("orderItemId", out orderItemId);
            sourceData.TryGetValue("courseRefundValue", out courseValue);
            sourceData.TryGetValue("courseChangeType", out courseChangeType);

            sourceData.TryGetValue("refundId", out refundId);

            RefundId = refundId?.ToString();

            OrderItemId = orderItemId?.ToString();
            DisplayOrderNo = displayOrderNo?.ToString();
            Operator = operatorName?.ToString();
            // An empty, whitespace-only or missing courseChangeType means a plain refund.
            RefundType = string.IsNullOrWhiteSpace(courseChangeType?.ToString())
                ? SalesChanges.HasRefund
                : SalesChanges.HasCourseChange;
            RefundMethods = new List<PaymentMethod>();
            // Capped at TotalRefunded, so the course entry never exceeds the refunded total.
            var courseRefund = System.Math.Min(TryParseUtlity.TryParseAs<double>(courseValue, double.TryParse), TotalRefunded);
            if (RefundType == SalesChanges.HasCourseChange)
            {
                RefundMethods.Add(new PaymentMethod{Amount =courseRefund, Method = PaymentMethodType.Refund});
            }

            // TotalRefunded 100 and courseRefundValue 30 give a Refund entry of 30 and a
            // RefundMethod entry of 70 on a course change. On a plain refund the course value is
            // still subtracted, so only 70 is listed.
            var displayRefundValue = TotalRefunded - courseRefund;
            if (displayRefundValue > 0)
            {
                RefundMethods.Add(new PaymentMethod{Amount = displayRefundValue, Method = RefundMethod});
            }
        }

        public List<PaymentMethod> RefundMethods { get; set; }
        public SimpleCustomer Customer { get; set; }
        public string RefundId { get; set; }
        public string OrderItemId { get; set; }
        public string DisplayOrderNo { get; set; }

        public SalesChanges RefundType { get; set; }
        public string Operator { get; set; }
    }
}
