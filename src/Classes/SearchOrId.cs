/*
 * Pairs a string value with IsId, a flag marking whether the value is an id or search text.
 */
namespace SalesDataService.Classes
{
    public class SearchOrId
    {
        public bool IsId { get; set; }
        public string Value { get; set; }
    }
}
