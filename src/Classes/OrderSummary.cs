/*
 * Holds three integer counts: orders, courses and translations.
 */
namespace SalesDataService.Classes
{
    public class OrderSummary
    {
        public int Orders { get; set; }
        public int Courses { get; set; }
        public int Translations { get; set; }
    }
}
