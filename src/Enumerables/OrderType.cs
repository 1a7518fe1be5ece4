/*
 * OrderData sets ChangeCourse when hasChanged is positive; otherwise it picks Offline or Normal
 * from the payment method.
 */
namespace SalesDataService.Enumerables
{
    public enum OrderType : byte
    {
        Normal,
        Offline,
        ChangeCourse
    }
}
