/*
 * Extends Document with dunning, repetition and payment fields and, after the base calculation,
 * derives the outstanding amount and a text listing of recorded payments from the payment rows
 * stored for this invoice. Calculate looks the payments up by ID and subtracts them from Brutto as
 * it stands after base.Calculate. The two Anzahlung strings start empty in the constructor, so
 * they are never null, and only Calculate fills them. ShowMaturity is taken from the settings
 * cache at construction and can be overwritten afterwards.
 */
using System;
using System.Data;
using WelleNex.ExceptionHandler;
using WelleNex.Payments.BusinessLayer;
// ReSharper disable once CheckNamespace

namespace BrilaTix.BusinessLayer.Documents
{
    [Serializable]
    public class Invoice : Document
    {
        private bool showMaturity;
        private bool useDunning;
        private DateTime nextMahndatum;
        private DateTime wiederholung;
        private int wiederholungStatus;
        /// <summary>
        /// Holds Brutto minus the sum of payments and cash discounts; only Calculate derives it,
        /// and the setter stores any value as given.
        /// </summary>
        private decimal offenerBetrag;
        private int mahnStatus;
        /// <summary>
        /// Line-separated payment descriptions and, in the same order, their formatted amounts; the
        /// nth line of one belongs to the nth line of the other.
        /// </summary>
        private string anzahlungText;
        private string anzahlungAmount;

        public Invoice() 
		: base()
		{
            AnzahlungText = string.Empty;
            AnzahlungAmount = string.Empty;
            ShowMaturity = WelleNex.BusinessLayer.CommonCode.SettingsCache.ShowMaturity();
        }

        #region Properties

        public bool ShowMaturity
        {
            get
            {
                return showMaturity;
            }
            set
            {
                showMaturity = value;
            }
        }

        public bool UseDunning
        {
            get
            {
                return useDunning;
            }
            set
            {
                useDunning = value;
            }
        }
	
        public DateTime NextMahndatum
        {
            get
            {
                return nextMahndatum;
            }
            set
            {
                nextMahndatum = value;
            }
        }

        				
        public DateTime Wiederholung
        {
            get
            {
                return wiederholung;
            }
            set
            {
                wiederholung = value;
            }
        }

        public int WiederholungStatus
        {
            get
            {
                return wiederholungStatus;
            }
            set
            {
                wiederholungStatus = value;
            }
        }

        public decimal OffenerBetrag
        {
            get
            {
                return offenerBetrag;
            }
            set
            {
                offenerBetrag = value;
            }
        }

        public int MahnStatus
        {
            get
            {
                return mahnStatus;
            }
            set
            {
                mahnStatus = value;
            }
        }

        public string AnzahlungText
        {
            get
            {
                return anzahlungText;
            }
            set
            {
                anzahlungText = value;
            }
        }

        public string AnzahlungAmount
        {
            get
            {
                return anzahlungAmount;
            }
            set
            {
                anzahlungAmount = value;
            }
        }

        #endregion Properties

        #region Methoden

        /// <summary>
        /// Declared with new, so it hides the base method: a call through a Document-typed
        /// reference runs only base.Calculate and skips the payment part. Every failure inside the
        /// try goes to Handler and is not rethrown, so properties not yet assigned keep their
        /// earlier values.
        /// </summary>
        public new void Calculate()
        {
            base.Calculate();
            // Now calc the outstanding amount
            try
            {
                // Payments are read from an Access database at the configured data source path
                // through the Jet OLE DB 4.0 provider.
                string accessCon = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", WelleNex.BusinessLayer.CommonCode.FullPathDataSource);
                var payMgr = new InvoiceDataDefaultImpl(accessCon);
                DataTable dt = payMgr.GetPayments(ID);
                decimal amount = 0m;
                foreach (DataRow row in dt.Rows)
                {
                    // Each payment counts with its Betrag plus its Skonto, and a null Skonto
                    // counts as zero. For example, Brutto 100 with one payment of 40 and Skonto 2
                    // gives amount 42 and OffenerBetrag 58.
                    amount += Convert.ToDecimal(row["Betrag"].ToString()) + (row["Skonto"] == DBNull.Value ? 0m : Convert.ToDecimal(row["Skonto"]));
                    
                }
                OffenerBetrag = Brutto - amount;

                // And now calc the anzahlung
                string anzahlung = string.Empty;
                string anzahlungamount = string.Empty;
                foreach(DataRow row in dt.Rows)
                {
                    // Each payment adds a "date remark" line here and its amount in currency
                    // format to the amount text; each line ends in a carriage return only.
                    anzahlung += Convert.ToDateTime(row["Datum"]).ToShortDateString() + " " + row["Bemerkungen"] + "\r";
                    anzahlungamount += Convert.ToDecimal(row["Betrag"].ToString()).ToString("C2") + "\r";
                    // A null Skonto turns into an empty string here and is skipped. A nonzero one
                    // adds a second line pair, the date with "Skonto" and the discount amount,
                    // right after its payment.
                    if (!string.IsNullOrEmpty(row["Skonto"].ToString()))
                    {
                        if (Convert.ToDecimal(row["Skonto"].ToString()) != 0)
                        {
                            anzahlung = anzahlung + Convert.ToDateTime(row["Datum"]).ToShortDateString() + " Skonto "  + "\r";
                            anzahlungamount = anzahlungamount + Convert.ToDecimal(row["Skonto"].ToString()).ToString("C2") + "\r";
                        }
                    }                    
                }
                AnzahlungText = anzahlung;
                AnzahlungAmount = anzahlungamount;
            }
            catch (Exception e)
            {
                Handler.HandleException(@"Fehler bei der Berechnung", e, false);
            }
        }

        #endregion Methoden
    }
}
