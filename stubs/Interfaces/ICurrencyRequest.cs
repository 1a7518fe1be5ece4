// Stand-in for the maker's shared Common library (Interfaces), which can't be had here.
namespace Galretix.Common.Interfaces
{
    /// <summary>
    /// A request filtered by currency.
    /// </summary>
    public interface ICurrencyRequest
    {
        string Currency { get; set; }
    }
}
