/*
 * OrderItemData builds a TranslationProduct only for Translation; Course and CourseDetails both
 * give a PurchasedProduct.
 */
namespace SalesDataService.Enumerables
{
    public enum OrderItemType
    {
        Course,
        Translation,
        CourseDetails
    }
}
