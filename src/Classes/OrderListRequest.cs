/*
 * Order list request that adds order-number, order-id and user filters, plus paging, to the time,
 * currency and filter-string fields of SummaryRequest.
 */
using SalesDataService.Interfaces;

namespace SalesDataService.Classes
{
    public class OrderListRequest : SummaryRequest, IOrderFilter, IUserFilter
    {
        public string OrderNo { get; set; }
        public string OrderId { get; set; }
        public string UserFilterString { get; set; }
        public string UserFilterId { get; set; }
        public ushort? PageSize { get; set; }
        public ushort Page { get; set; }
    }
}
