/*
 * Groups four PriceBreakDown values, for total, courses, translations and refunds, under one
 * currency.
 */
using Galretix.Common.Enumerables;

namespace SalesDataService.Classes
{
    public class TransactionSummary
    {
        public CurrencyType Currency { get; set; }
        public PriceBreakDown Total { get; set; }
        public PriceBreakDown Courses { get; set; }
        public PriceBreakDown Translations { get; set; }
        public PriceBreakDown Refunds { get; set; }
    }
}
