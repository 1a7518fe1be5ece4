// Stand-in for the maker's shared Common library (Communication), which can't be had here.
namespace Galretix.Common.Communication
{
    /// <summary>
    /// A request filtered by free text.
    /// </summary>
    public class FilterStringRequest
    {
        public string FilterString { get; set; }
    }
}
