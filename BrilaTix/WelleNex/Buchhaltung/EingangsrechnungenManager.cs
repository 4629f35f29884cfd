/*
 * Loads all incoming invoices of one Access database into public lists, with their positions,
 * payments and discounts. It also loads the booking-mask input fields, the invoice types and the
 * possible invoice issuers. The constructor first makes sure every table exists, then reads
 * everything. It seeds the input fields and invoice types only when their tables are empty, and
 * sorts the fields by Nummer. Add writes a new invoice before its children so the invoice's ID can
 * be stamped on each child row. It then appends everything to the in-memory lists, which stay in
 * step with the database without a reload. Issuers are held as plain objects, and
 * GetRechnungssteller and GetRechnungsstellerName tell them apart by type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;

namespace WelleNex.Buchhaltung
{
    /// <summary>
    /// Die Eingangsrechnungen einer main.mdb mit ihren Positionen, Zahlungen und Skonti, den
    /// Eingabefeldern der Buchungsmaske, den Rechnungsarten und den möglichen Rechnungsstellern
    /// (Lieferanten und Kunden). Alles wird beim Anlegen gelesen; fehlende Tabellen werden angelegt,
    /// leere Eingabefelder und Rechnungsarten mit den Standardwerten gefüllt.
    /// </summary>
    public class EingangsrechnungenManager
    {
        /// <summary>
        /// Die Eingabefelder der Buchungsmaske in ihrer Standardreihenfolge.
        /// </summary>
        private static readonly string[] FELDNAMEN =
        {
            "Vorlage", "Rechnungssteller", "Rechnungsart", "Buchungsnummer", "Rechnungsnummer",
            "Datum Posteingang", "Datum der Rechnung", "Leistungszeitraum", "Kostenstelle", "Kostenträger",
            "Gruppe", "Kommentar", "Betrag Brutto", "MwSt Betrag", "MwSt Prozentsatz", "Fälligkeitsdatum",
            "Verwendungszweck", "Blz / BIC", "Kto / IBAN"
        };

        /// <summary>
        /// Default invoice types, written only when the table holds none.
        /// </summary>
        private static readonly string[] RECHNUNGSARTEN = { "Rechnung", "Gutschrift" };

        /// <summary>
        /// These four data access objects are kept because Add inserts through them; the
        /// input-field and invoice-type ones are only needed in the constructor and stay local.
        /// </summary>
        private readonly EingangsrechnungDal _entryDal;
        private readonly EingangsrechnungPositionDal _positionDal;
        private readonly EingangsrechnungZahlungDal _zahlungDal;
        private readonly EingangsrechnungSkontoDal _skontoDal;

        /// <summary>
        /// dataSource ist der Pfad der main.mdb (CommonCode.FullPathDataSource).
        /// </summary>
        public EingangsrechnungenManager(string dataSource)
        {
            _entryDal = new EingangsrechnungDal(dataSource);
            _positionDal = new EingangsrechnungPositionDal(dataSource);
            _zahlungDal = new EingangsrechnungZahlungDal(dataSource);
            _skontoDal = new EingangsrechnungSkontoDal(dataSource);
            var eingabefelderDal = new EingangsrechnungEingabefelderDal(dataSource);
            var rechnungsartDal = new EingangsrechnungRechnungsartDal(dataSource);

            // All six CheckTable calls run before any GetAll, so a fresh database already has
            // every table when the reads start.
            _entryDal.CheckTable();
            _positionDal.CheckTable();
            _zahlungDal.CheckTable();
            _skontoDal.CheckTable();
            eingabefelderDal.CheckTable();
            rechnungsartDal.CheckTable();

            Entrys = _entryDal.GetAll();
            Positionen = _positionDal.GetAll();
            Zahlungen = _zahlungDal.GetAll();
            Skonti = _skontoDal.GetAll();

            Eingabefelder = eingabefelderDal.GetAll();
            // Seeding happens only when the table is completely empty; a table with even one row
            // is left as it is. Each field's Nummer is its array index, so "Vorlage" gets 0 and
            // "Kto / IBAN" gets 18.
            if (Eingabefelder.Count == 0)
            {
                for (int i = 0; i < FELDNAMEN.Length; i++)
                {
                    var feld = new EingangsrechnungEingabefelder { FeldName = FELDNAMEN[i], Nummer = i, Visible = true };
                    eingabefelderDal.Insert(feld);
                    Eingabefelder.Add(feld);
                }
            }
            // The sort runs after both the load and the seed, so list order follows Nummer rather
            // than the order in which rows were read.
            Eingabefelder.Sort((a, b) => a.Nummer.CompareTo(b.Nummer));

            Rechnungsarten = rechnungsartDal.GetAll();
            // Same rule as the input fields: only an empty table receives "Rechnung" and
            // "Gutschrift", in that order.
            if (Rechnungsarten.Count == 0)
            {
                foreach (string name in RECHNUNGSARTEN)
                {
                    var rechnungsart = new EingangsrechnungRechnungsart { Name = name };
                    rechnungsartDal.Insert(rechnungsart);
                    Rechnungsarten.Add(rechnungsart);
                }
            }

            // Issuers are read last, over their own connection rather than through the data access
            // objects above.
            Rechnungssteller = LoadRechnungssteller(dataSource);
        }

        public List<Eingangsrechnung> Entrys { get; private set; }

        public List<EingangsrechnungPosition> Positionen { get; private set; }

        public List<EingangsrechnungZahlung> Zahlungen { get; private set; }

        public List<EingangsrechnungSkonto> Skonti { get; private set; }

        /// <summary>
        /// Nach Nummer geordnet.
        /// </summary>
        public List<EingangsrechnungEingabefelder> Eingabefelder { get; private set; }

        public List<EingangsrechnungRechnungsart> Rechnungsarten { get; private set; }

        /// <summary>
        /// Die Lieferanten (DistributorC) und danach die Kunden (CustomerC), jeweils nach Namen.
        /// </summary>
        public List<object> Rechnungssteller { get; private set; }

        /// <summary>
        /// Der Lieferant oder Kunde mit der ID aus Rechnungssteller; null, wenn es ihn nicht gibt.
        /// </summary>
        public object GetRechnungssteller(int id, RechnungsstellerTyp typ)
        {
            // Any typ other than Kunde searches the suppliers. Supplier and customer IDs may
            // overlap, so typ decides which part of the list is searched.
            if (typ == RechnungsstellerTyp.Kunde)
                return Rechnungssteller.OfType<CustomerC>().FirstOrDefault(x => x.ID == id);
            return Rechnungssteller.OfType<DistributorC>().FirstOrDefault(x => x.ID == id);
        }

        /// <summary>
        /// Der angezeigte Name eines Rechnungsstellers: Firmenname des Lieferanten, Firma oder
        /// Vor- und Nachname des Kunden; "" ohne Rechnungssteller.
        /// </summary>
        public string GetRechnungsstellerName(object rechnungssteller)
        {
            // Suppliers always show CompanyName. Customers show Firma if it is set, else first and
            // last name; Trim removes the stray space when one of them is empty. Null or any other
            // object yields "".
            var lieferant = rechnungssteller as DistributorC;
            if (lieferant != null)
                return lieferant.CompanyName;
            var kunde = rechnungssteller as CustomerC;
            if (kunde != null)
                return !string.IsNullOrEmpty(kunde.Firma) ? kunde.Firma : (kunde.Vorname + " " + kunde.Nachname).Trim();
            return "";
        }

        /// <summary>
        /// Speichert eine neue Eingangsrechnung mit ihren Positionen, Zahlungen und Skonti; setzt
        /// die IDs und EingangsrechnungsIDs und nimmt alles in die Listen auf.
        /// </summary>
        public void Add(Eingangsrechnung entry, List<EingangsrechnungPosition> positionen,
                        List<EingangsrechnungZahlung> zahlungen, List<EingangsrechnungSkonto> skonti)
        {
            // The invoice is inserted before its children because entry.ID is read for each child
            // right after this call. The writes share no transaction: if a later insert throws,
            // the rows written so far stay in the database and in the lists.
            _entryDal.Insert(entry);
            Entrys.Add(entry);
            // Every child's EingangsrechnungsID is overwritten with the new invoice's ID, whatever
            // it held before. Empty lists add nothing.
            foreach (EingangsrechnungPosition position in positionen)
            {
                position.EingangsrechnungsID = entry.ID;
                _positionDal.Insert(position);
                Positionen.Add(position);
            }
            foreach (EingangsrechnungZahlung zahlung in zahlungen)
            {
                zahlung.EingangsrechnungsID = entry.ID;
                _zahlungDal.Insert(zahlung);
                Zahlungen.Add(zahlung);
            }
            foreach (EingangsrechnungSkonto skonto in skonti)
            {
                skonto.EingangsrechnungsID = entry.ID;
                _skontoDal.Insert(skonto);
                Skonti.Add(skonto);
            }
        }

        private static List<object> LoadRechnungssteller(string dataSource)
        {
            var list = new List<object>();
            // OpenConnection reports failure as a non-empty message. That message is thrown before
            // the try, so CloseConnection is never called for a connection that did not open.
            var access = new OleDbDataAccess(string.Format(OleDbDataAccess.JET_CONNECTION_STRING, dataSource));
            string error = access.OpenConnection();
            if (error.Length > 0)
                throw new Exception(error);
            try
            {
                // All suppliers come first, ordered by CompanyName, followed by all customers
                // ordered by Firma and then Nachname; the property's documented order depends on
                // this sequence.
                foreach (DataRow row in access.GetDataTable("SELECT ID, CompanyName, MyCustomerNumber FROM Distributors ORDER BY CompanyName").Rows)
                    list.Add(new DistributorC
                    {
                        ID = Convert.ToInt32(row["ID"]),
                        CompanyName = row["CompanyName"].DBNullStr(),
                        MyCustomerNumber = row["MyCustomerNumber"].DBNullStr()
                    });
                foreach (DataRow row in access.GetDataTable("SELECT ID, Nummer, Firma, Vorname, Nachname FROM Customers ORDER BY Firma, Nachname").Rows)
                    list.Add(new CustomerC
                    {
                        ID = Convert.ToInt32(row["ID"]),
                        Nummer = row["Nummer"].DBNullStr(),
                        Firma = row["Firma"].DBNullStr(),
                        Vorname = row["Vorname"].DBNullStr(),
                        Nachname = row["Nachname"].DBNullStr()
                    });
            }
            finally
            {
                // Runs even when a query or a conversion throws, so the connection is always
                // closed once it has opened.
                access.CloseConnection();
            }
            return list;
        }
    }
}
