/*
 * One payment or refund line: the method used and the amount that went through it.
 */
using SalesDataService.Enumerables;

namespace SalesDataService.Classes
{
    public class PaymentMethod
    {
        public PaymentMethodType Method { get; set; }
        public double Amount { get; set; }
    }
}
