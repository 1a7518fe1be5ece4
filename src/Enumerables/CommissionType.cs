/*
 * Byte enum with All 0, Credit 1 and Debit 2.
 */
namespace SalesDataService.Enumerables
{
    public enum CommissionType : byte
    {
        All,
        Credit,
        Debit,
    }
}
