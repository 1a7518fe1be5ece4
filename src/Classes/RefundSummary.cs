/*
 * Holds three integer counts: a total, refunds and changed items.
 */
namespace SalesDataService.Classes
{
    public class RefundSummary
    {
        public int Total { get; set; }
        public int Refunds { get; set; }
        public int Changed { get; set; }
    }
}
