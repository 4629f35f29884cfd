using System.Collections;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// Creates the report pages MainForm asks for over the database in DataSource.
    /// </summary>
    public class PageManager : PageMaker
    {
        public PageManager()
        {
            DataAccessType = "Default";
        }

        /// <summary>
        /// An unknown type gives null.
        /// </summary>
        public override BusinessPage InitPage(string type, Hashtable info)
        {
            var datController = new DataController(DataAccessType, DataSource);
            switch (type)
            {
                case "Ausgangsrechnungen":
                    return new OutgoingInvoice(info, datController);
                case "OffenePosten":
                    return new OutstandingPayments(info, datController);
                case "Artikel":
                    return new ProductSales(info, datController);
                case "ArtikelGruppe":
                    return new ProductGroups(info, datController);
            }
            return null;
        }
    }
}
