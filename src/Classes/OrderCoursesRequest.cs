/*
 * Id request with prefill text and paging; PageSize is nullable and Page is not.
 */
using Galretix.Common.Communication;

namespace SalesDataService.Classes
{
    public class OrderCoursesRequest : IdRequest
    {
        public string PrefillText { get; set; }
        public ushort? PageSize { get; set; }
        public ushort Page { get; set; }
    }
}
