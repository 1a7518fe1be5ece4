/*
 * Extends the parsed order with seven fee amounts: application, service, deposit and translation
 * fees, plus refunded application, deposit and service fees. The dictionary constructor first lets
 * the OrderData base parse the common order keys. It then reads each fee key from the same
 * dictionary and converts it with TryParseAs and double.TryParse.
 */
using System.Collections.Generic;
using SalesDataService.Utilities;

namespace SalesDataService.Classes
{    
    public class ExtendedOrderData : OrderData
    {
        /// <summary>
        /// sourceData must be non-null, because both the base constructor and the lookups here call
        /// TryGetValue on it directly. A missing key leaves its local null before it reaches
        /// TryParseAs.
        /// </summary>
        public ExtendedOrderData(IDictionary<string, object> sourceData) : base(sourceData)
        {
            object applicationFees, serviceFees, serviceFeesRefunded, depositFees, translationFees,
                applicationFeesRefunded, depositFeesRefunded;
            sourceData.TryGetValue("applicationFees", out applicationFees);
            sourceData.TryGetValue("serviceFees", out serviceFees);
            sourceData.TryGetValue("depositFees", out depositFees);
            sourceData.TryGetValue("translationFees", out translationFees);
            sourceData.TryGetValue("applicationFeesRefunded", out applicationFeesRefunded);
            sourceData.TryGetValue("depositFeesRefunded", out depositFeesRefunded);
            sourceData.TryGetValue("serviceFeesRefunded", out serviceFeesRefunded);
            ApplicationFees = TryParseUtlity.TryParseAs<double>(applicationFees, double.TryParse);
            ServiceFees = TryParseUtlity.TryParseAs<double>(serviceFees, double.TryParse);
            DepositFees = TryParseUtlity.TryParseAs<double>(depositFees, double.TryParse);
            TranslationFees = TryParseUtlity.TryParseAs<double>(translationFees, double.TryParse);

            ApplicationFeesRefunded = TryParseUtlity.TryParseAs<double>(applicationFeesRefunded, double.TryParse);
            DepositFeesRefunded = TryParseUtlity.TryParseAs<double>(depositFeesRefunded, double.TryParse);
            ServiceFeesRefunded = TryParseUtlity.TryParseAs<double>(serviceFeesRefunded, double.TryParse);
        }

        /// <summary>
        /// Leaves every fee at 0 and relies on the base parameterless constructor to create the
        /// empty PaymentMethod list.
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
