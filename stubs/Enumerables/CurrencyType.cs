// Stand-in for the maker's shared Common library (Enumerables), which can't be had here.
namespace Galretix.Common.Enumerables
{
    /// <summary>
    /// Currencies an amount is kept in.
    /// </summary>
    public enum CurrencyType
    {
        Cny,
        Gbp
    }
}
