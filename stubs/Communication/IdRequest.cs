// Stand-in for the maker's shared Common library (Communication), which can't be had here.
namespace Galretix.Common.Communication
{
    /// <summary>
    /// A request for one item by id.
    /// </summary>
    public class IdRequest
    {
        public string Id { get; set; }
    }
}
