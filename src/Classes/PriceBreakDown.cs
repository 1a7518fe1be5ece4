/*
 * Holds a fee breakdown with service, application and deposit fees and their rounded sum. The
 * dictionary constructor reads the three fee keys and converts each with TryParseAs and
 * double.TryParse.
 */
using System.Collections.Generic;
using SalesDataService.Utilities;
using Galretix.Common.Classes;

namespace SalesDataService.Classes
{
    public class PriceBreakDown
    {
        public PriceBreakDown(IDictionary<string, object> data)
        {
            object serviceFees, applicationFees, depositFees;
            data.TryGetValue("serviceFees", out serviceFees);
            data.TryGetValue("applicationFees", out applicationFees);
            data.TryGetValue("depositFees", out depositFees);


            ServiceFees = TryParseUtlity.TryParseAs<double>(serviceFees, double.TryParse);
            ApplicationFees = TryParseUtlity.TryParseAs<double>(applicationFees, double.TryParse);
            DepositFees = TryParseUtlity.TryParseAs<double>(depositFees, double.TryParse);

            // The parsed deposit fee is passed to QuickLogger.Log before the total is computed.
            QuickLogger.Log($"DepositFees : {DepositFees}");
            // TotalFees is computed once, so setting a fee property later does not update it. For
            // example, 12.5, 30.25 and 100 give 142.75.
            TotalFees = System.Math.Round((ServiceFees + ApplicationFees + DepositFees), 2);
        }

        public PriceBreakDown()
        {
            
        }
        public double TotalFees { get; set; }
        public double ServiceFees { get; set; }
        public double ApplicationFees { get; set; }
        public double DepositFees { get; set; }
    }
}
