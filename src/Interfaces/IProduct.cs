/*
 * Product names in Chinese and English, implemented by PurchasedProduct.
 */
namespace SalesDataService.Interfaces
{
    public interface IProduct
    {
        string ProductNameChinese { get; set; }
        string ProductNameEnglish { get; set; }
    }
}
