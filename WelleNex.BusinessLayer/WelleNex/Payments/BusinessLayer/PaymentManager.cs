/*
 * Passes payment reads, saves and deletes straight to an injected IPaymentData. Saves and deletes
 * carry the related invoice along, and payment lists are looked up by invoice ID.
 */
using System.Data;
using BrilaTix.BusinessLayer.Documents;

namespace WelleNex.Payments.BusinessLayer
{
    public class PaymentManager
    {
        private IPaymentData PaymentData;

        #region Constructor

        public PaymentManager(IPaymentData paymentData)
        {
            PaymentData = paymentData;
        }

        #endregion

        #region Methods

        public Payment GetPaymentByID(int PaymentID)
        {
            return PaymentData.GetPaymentByID(PaymentID);
        }

        /// <summary>
        /// Returns whatever success flag the data layer reports; the invoice is forwarded
        /// unchanged.
        /// </summary>
        public bool SavePayment(Payment payment, Invoice invoice)
        {
            return PaymentData.SavePayment(payment, invoice);
        }

        public bool DeletePayment(int PaymentID, Invoice invoice)
        {
            return PaymentData.DeletePayment(PaymentID, invoice);
        }

        public DataTable GetAllPayments(string InvoiceID)
        {
            return PaymentData.GetAllPayments(InvoiceID);
        }

        #endregion
    }

}
