/*
 * Payment entry that adds a currency and a payment reference string to the method and amount from
 * PaymentMethod.
 */
using SalesDataService.Enumerables;
using SalesDataService.Utilities;
using Galretix.Common.Enumerables;

namespace SalesDataService.Classes
{
    public class PaymentData : PaymentMethod
    {
        public CurrencyType Currency { get; set; }
        public string PaymentReference { get; set; }
    }
}
