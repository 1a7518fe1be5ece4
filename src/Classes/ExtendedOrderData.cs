using System.Collections.Generic;
using SalesDataService.Utilities;

namespace SalesDataService.Classes
{    
    /// <summary>
    /// Order record that also carries the per-fee amounts and the per-fee refunded amounts read
    /// from the same source dictionary.
    /// </summary>
    public class ExtendedOrderData : OrderData
    {
        /// <summary>
        /// The base constructor runs first, so every OrderData rule applies here too; each fee
        /// below that is missing or unparseable is left to whatever TryParseAs returns.
        /// </summary>
        public ExtendedOrderData(IDictionary<string, object> sourceData) : base(sourceData)
        {
            object addOn, criOnline, cri, deOnline, de, derOnline, derr;
            sourceData.TryGetValue("applicationFees", out addOn);
            sourceData.TryGetValue("serviceFees", out criOnline);
            sourceData.TryGetValue("depositFees", out deOnline);
            sourceData.TryGetValue("translationFees", out de);
            sourceData.TryGetValue("applicationFeesRefunded", out derOnline);
            sourceData.TryGetValue("depositFeesRefunded", out derr);
            sourceData.TryGetValue("serviceFeesRefunded", out cri);
            ApplicationFees = TryParseUtlity.TryParseAs<double>(addOn, double.TryParse);
            ServiceFees = TryParseUtlity.TryParseAs<double>(criOnline, double.TryParse);
            DepositFees = TryParseUtlity.TryParseAs<double>(deOnline, double.TryParse);
            TranslationFees = TryParseUtlity.TryParseAs<double>(de, double.TryParse);

            ApplicationFeesRefunded = TryParseUtlity.TryParseAs<double>(derOnline, double.TryParse);
            DepositFeesRefunded = TryParseUtlity.TryParseAs<double>(derr, double.TryParse);
             ServiceFeesRefunded = TryParseUtlity.TryParseAs<double>(cri, double.TryParse);
        }

        /// <summary>
        /// Parameterless constructor; it runs the base parameterless constructor, so PaymentMethod
        /// starts as an empty list.
        /// </summary>
        public ExtendedOrderData()
        {
            
        }
        public double ApplicationFees { get; set; }
        public double ServiceFees  { get; set; }
        public double DepositFees  { get; set; }
        public double TranslationFees  { get; set; }
        public double ApplicationFeesRefunded  { get; set; }
        public double DepositFeesRefunded  { get; set; }
        public double ServiceFeesRefunded  { get; set; }
    }
}
