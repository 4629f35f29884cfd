/*
 * Forwards each invoice call unchanged to the IInvoiceData passed to the constructor and returns
 * its result as is. It holds no state beyond that reference and adds no checks, so a null
 * invoiceData fails only on the first call.
 */
using System.Data;
using BrilaTix.BusinessLayer.Documents;

namespace WelleNex.Payments.BusinessLayer
{
    /// <summary>
    /// Reicht jede Rechnungsabfrage an das übergebene IInvoiceData weiter.
    /// </summary>
    public class InvoiceManager
    {
        private IInvoiceData InvoiceData;

        public InvoiceManager(IInvoiceData invoiceData)
        {
            InvoiceData = invoiceData;
        }

        public DataTable GetPayments(int InvoiceID)
        {
            return InvoiceData.GetPayments(InvoiceID);
        }

        public int UpdateInvoice(Invoice invoice)
        {
            return InvoiceData.UpdateInvoice(invoice);
        }

        public Invoice GetInvoiceByID(int InvoiceID)
        {
            return InvoiceData.GetInvoiceByID(InvoiceID);
        }
    }
}
