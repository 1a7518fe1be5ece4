/*
 * Product for translation items. It adds an id, a language name, urgency text, a count and its
 * unit to the course name fields read by PurchasedProduct.
 */
using System.Collections.Generic;
using SalesDataService.Utilities;

namespace SalesDataService.Classes
{
    public class TranslationProduct : PurchasedProduct
    {
        public TranslationProduct(IDictionary<string, object> sourceData) : base(sourceData)
        {
            // Besides the base keys, translationId, nameChinese, urgencyChinese and
            // charging_method must hold non-null values, because ToString is called directly on
            // each.
            object language, urgency, quantity, unit, translationNumberId;
            sourceData.TryGetValue("nameChinese", out language);
            sourceData.TryGetValue("urgencyChinese", out urgency);
            sourceData.TryGetValue("count", out quantity);
            sourceData.TryGetValue("charging_method", out unit);
            sourceData.TryGetValue("translationId", out translationNumberId);
            Id = translationNumberId.ToString();
            LanguageName = language.ToString();
            UrgencyDescription = urgency.ToString();
            Count = TryParseUtlity.TryParseAs<int>(quantity, int.TryParse);
            
            // Only the exact charging_method value "Number of Pages" selects the first unit
            // string; any other value gives the second.
            CountUnit = unit.ToString() == "Number of Pages" ? "页" : "字";
        }

        public string Id { get; set; }
        public string LanguageName { get; set; }
        public string UrgencyDescription { get; set; }
        public int Count { get; set; }

        public string CountUnit
        {
            get;
            set;
        }
    }
}
