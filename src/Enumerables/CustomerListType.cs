/*
 * Byte enum with All 0, Bought 1 and NotBought 2.
 */
namespace SalesDataService.Enumerables
{
    public enum CustomerListType : byte
    {
        All,
        Bought,
        NotBought
    }
}
