/*
 * Groups one order item with its customer, payment and refund, and links to other items through
 * Original and ChangedTo.
 */
using System.Collections.Generic;
using Galretix.Common.Models;

namespace SalesDataService.Classes
{
    public class ExtendedOrderItemData
    {
        public ExtendedOrderItemData(IDictionary<string, object> sourceData)
        {
            // A null dictionary leaves OrderData null. Otherwise the item is parsed as Course, so
            // OrderItemData builds a PurchasedProduct.
            if (sourceData != null)
                OrderData = new OrderItemData(sourceData, Enumerables.OrderItemType.Course);
            Customer = new SimpleCustomer();
        }

        public OrderItemData OrderData { get; set; }
        public SimpleCustomer Customer { get; set; }
        public PaymentData Payment { get; set; }
        public ExtendedOrderItemData Original { get; set; }
        public ExtendedOrderItemData ChangedTo { get; set; }
        public RefundData Refund { get; set; }
    }
}
