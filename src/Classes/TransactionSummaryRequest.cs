/*
 * Summary request that adds order-number, order-id and user filters, the same as OrderListRequest
 * but without paging.
 */
using SalesDataService.Interfaces;

namespace SalesDataService.Classes
{
    public class TransactionSummaryRequest : SummaryRequest,  IOrderFilter, IUserFilter
    {
        public string OrderNo { get; set; }
        public string OrderId { get; set; }
        public string UserFilterString { get; set; }
        public string UserFilterId { get; set; }
    }
}
