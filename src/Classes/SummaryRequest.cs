/*
 * Base request for summaries. On top of FilterStringRequest it adds an optional time range as two
 * nullable longs, a currency string and a TimeZoneDelta.
 */
using SalesDataService.Interfaces;
using Galretix.Common.Communication;
using Galretix.Common.Interfaces;

namespace SalesDataService.Classes
{
    public class SummaryRequest : FilterStringRequest, ICurrencyRequest, ITimeFilter
    {
        public long? FromTime { get; set; }
        public long? ToTime { get; set; }
        public string Currency { get; set; }

        #region ITimeFilter Members
        public int TimeZoneDelta { get; set; }
        #endregion
    }
}
