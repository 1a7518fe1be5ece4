/*
 * Refund list request that adds a SalesChanges value, ExcludeType, to the order list filters.
 */
using SalesDataService.Enumerables;

namespace SalesDataService.Classes
{
    public class RefundListRequest : OrderListRequest
    {
        public SalesChanges ExcludeType { get; set; }
    }
}
