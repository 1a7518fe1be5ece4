/*
 * User filter by free text or by id.
 */
using Galretix.Common.Interfaces;

namespace SalesDataService.Interfaces
{
    public interface IUserFilter
    {
        string UserFilterString { get; set; }
        string UserFilterId { get; set; }
    }
}
