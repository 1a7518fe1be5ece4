/*
 * Values 0, 1 and 2; RefundListData assigns HasRefund or HasCourseChange singly as a refund's
 * type.
 */
namespace SalesDataService.Enumerables
{
    public enum SalesChanges : byte
    {
        None,
        HasRefund,
        HasCourseChange
    }
}
