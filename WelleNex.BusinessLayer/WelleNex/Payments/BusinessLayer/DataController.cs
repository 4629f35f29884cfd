/*
 * Builds the three payment repositories and wraps each in its manager, so callers reach invoices,
 * payments and outstanding payments through one object. The constructor passes a component name
 * and a data source to SetAllRepository; only the name "Default" creates repositories, each on a
 * Jet OLE DB connection string built from the data source.
 */
using System;
using WelleNex.DataAccessLayer;


namespace WelleNex.Payments.BusinessLayer
{
    public class DataController
    {
        private IInvoiceData InvoiceData;
        private IPaymentData PaymentData;
        private IOutstandingPaymentData OutstandingPaymentData;

        private InvoiceManager _InvoiceMan;
        private PaymentManager _PaymentMan;
        private OutstandingPaymentManager _OutstandingPaymentMan;


        public InvoiceManager InvoiceMan { get { return _InvoiceMan; } set { _InvoiceMan = value; } }
        public PaymentManager PaymentMan { get { return _PaymentMan; } set { _PaymentMan = value; } }
        public OutstandingPaymentManager OutstandingPaymentMan { get { return _OutstandingPaymentMan; } set { _OutstandingPaymentMan = value; } }

        public DataController(String dataAccessComponent, String dataSource)
        {
            SetAllRepository(dataAccessComponent, dataSource);
        }


        private void SetAllRepository(String dataAccessComponent, String dataSource)
        {
            // Any other name leaves the three repository fields null, and the managers below are
            // still constructed with those nulls.
            if (dataAccessComponent == "Default")
            {
                String conStr = GetDefaultConnectionString(dataSource);
                InvoiceData = new InvoiceDataDefaultImpl(conStr);
                PaymentData = new PaymentDataDefaultImpl(conStr);
                OutstandingPaymentData = new OutstandingPaymentDataDefaultImpl(conStr);
            }

            _InvoiceMan = new InvoiceManager(InvoiceData);
            _PaymentMan = new PaymentManager(PaymentData);
            _OutstandingPaymentMan = new OutstandingPaymentManager(OutstandingPaymentData);
        }

        private String GetDefaultConnectionString(String MdbDataSource)
        {
            // Same provider string format as TeamworkTimePerEntryAccess, with the .mdb file path
            // as the data source.
            return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", MdbDataSource);
        }
    }


}
