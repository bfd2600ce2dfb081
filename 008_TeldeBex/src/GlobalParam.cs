/*
 * Groups a firm number, a period number and a sales price priority value in one object.
 */
namespace TeldeBex
{
    public class GlobalParam
    {

        string Firmnr { get; set; }
        string Periyodnr { get; set; }
        short PriceSalesPriority { get; set; }
        
        public GlobalParam()
        {

        }
 

    }
}
