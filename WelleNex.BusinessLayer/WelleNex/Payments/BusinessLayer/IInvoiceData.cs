using System.Data;
using BrilaTix.BusinessLayer.Documents;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Interface to the Invoice data.
    /// </summary>
    public interface IInvoiceData
    {
        /// <summary>
        /// Returns payments for a single invoice.
        /// </summary>
        DataTable GetPayments(int InvoiceID);

        /// <summary>
        /// Returns an int, unlike the bool results in IPaymentData.
        /// </summary>
        int UpdateInvoice(Invoice invoice);

        Invoice GetInvoiceByID(int InvoiceID);
    }
}
