/*
 * Byte enum of three reasons: NewOrder 0, Refund 1, ChangedCourse 2.
 */
namespace SalesDataService.Enumerables
{
    public enum CommissionReason : byte
    {
        NewOrder,
        Refund,
        ChangedCourse,
    }
}
