/*
 * Filter by order number or order id, implemented by the list and summary requests.
 */
namespace SalesDataService.Interfaces
{
    public interface IOrderFilter
    {
        string OrderNo { get; set; }
        string OrderId { get; set; }
    }
}
