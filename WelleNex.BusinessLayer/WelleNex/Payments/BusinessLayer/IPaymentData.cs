/*
 * Declares payment storage: load one Payment by ID, save or delete it together with its Invoice,
 * and list payments by invoice ID given as a string.
 */
using System.Data;
using BrilaTix.BusinessLayer.Documents;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Interface for Payment data.
    /// </summary>
    public interface IPaymentData
    {
        Payment GetPaymentByID(int PaymentID);

        bool SavePayment(Payment payment, Invoice invoice);

        bool DeletePayment(int PaymentID, Invoice invoice);

        DataTable GetAllPayments(string InvoiceID);
    }
}
