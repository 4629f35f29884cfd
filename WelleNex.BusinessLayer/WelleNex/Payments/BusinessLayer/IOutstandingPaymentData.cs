using System.Data;
using System.Collections;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Interface for Outstanding payment data.
    /// </summary>
    public interface IOutstandingPaymentData
    {
        /// <summary>
        /// Both members take the same untyped Hashtable of filters.
        /// </summary>
        DataTable GetData(Hashtable Filters);
        /// <summary>
        /// The total comes back as a float, not a decimal.
        /// </summary>
        float GetTotalOutstanding(Hashtable Filters);        
    }
}
