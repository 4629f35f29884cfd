/*
 * Passes outstanding-payment filters unchanged to the IOutstandingPaymentData given in the
 * constructor and returns its table or total as is. Which filter keys are understood depends on
 * that implementation, for example CustomerID, FromDate and ToDate in
 * OutstandingPaymentDataDefaultImpl.
 */
using System.Collections;
using System.Data;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Reicht die Abfragen der offenen Posten an das übergebene IOutstandingPaymentData weiter.
    /// </summary>
    public class OutstandingPaymentManager
    {
        private IOutstandingPaymentData OutstandingPaymentData;

        public OutstandingPaymentManager(IOutstandingPaymentData outstandingPaymentData)
        {
            OutstandingPaymentData = outstandingPaymentData;
        }

        public DataTable GetData(Hashtable Filters)
        {
            return OutstandingPaymentData.GetData(Filters);
        }

        public float GetTotalOutstanding(Hashtable Filters)
        {
            return OutstandingPaymentData.GetTotalOutstanding(Filters);
        }
    }
}
