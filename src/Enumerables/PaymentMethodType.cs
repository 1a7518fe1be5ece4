/*
 * Byte enum in which Offline is 0, so an unset method reads as Offline.
 */
namespace SalesDataService.Enumerables
{
    public enum PaymentMethodType : byte
    {
        Offline,
        Refund,
        Alipay,
        Wechat,
        WorldPay,
        Paypal
    }
}
