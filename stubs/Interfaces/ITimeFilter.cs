// Stand-in for the maker's shared Common library (Interfaces), which can't be had here.
namespace Galretix.Common.Interfaces
{
    /// <summary>
    /// A request filtered by a time range, with the caller's time zone offset.
    /// </summary>
    public interface ITimeFilter
    {
        long? FromTime { get; set; }
        long? ToTime { get; set; }
        int TimeZoneDelta { get; set; }
    }
}
