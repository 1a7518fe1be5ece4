/*
 * Product holding a Chinese and an English name, read from the courseNameChinese and
 * courseNameEnglish keys.
 */
using System.Collections.Generic;
using SalesDataService.Interfaces;

namespace SalesDataService.Classes
{
    public class PurchasedProduct : IProduct
    {
        public PurchasedProduct(IDictionary<string, object> sourceData)
        {
            // Both keys must be present with non-null values, because ToString is called directly
            // on each lookup result.
            object chinese, english;
            sourceData.TryGetValue("courseNameChinese", out chinese);
            ProductNameChinese = chinese.ToString();
            sourceData.TryGetValue("courseNameEnglish", out english);
            ProductNameEnglish = english.ToString();
        }

        public string ProductNameChinese { get; set; }
        public string ProductNameEnglish { get; set; }
    }
}
