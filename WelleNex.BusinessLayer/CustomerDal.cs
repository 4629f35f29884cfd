/*
 * Reads a single customer from the Customers table of a Jet database and maps the row column by
 * column onto a CustomerC. Each lookup opens its own connection and closes it in a finally block,
 * so no connection stays open between calls.
 */
using System;
using System.Data;
using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Liest Kunden aus der Tabelle Customers der main.mdb.
    /// </summary>
    public class CustomerDal : OleDbDataAccess
    {
        /// <summary>
        /// Only builds the connection string from the database path; no connection is opened until
        /// a query runs.
        /// </summary>
        public CustomerDal(string db_path)
        {
            ConnString = string.Format(JET_CONNECTION_STRING, db_path);
        }

        /// <summary>
        /// Der Kunde mit der ID; null, wenn es ihn nicht gibt.
        /// </summary>
        public CustomerC GetCustomerByID(int id)
        {
            // The finally block closes the connection on every path: the early null return, a
            // normal return, or an exception while querying or mapping.
            try
            {
                OpenConnection();
                // The ID goes in as the value of the positional ? placeholder rather than being
                // written into the SQL text.
                DataTable table = GetDataTable("SELECT * FROM Customers WHERE ID = ?", id);
                if (table.Rows.Count == 0)
                    return null;
                DataRow row = table.Rows[0];
                // Several columns map to differently named properties: Kontaktperson becomes
                // Receiver, Anrede becomes Salutation, Strasse becomes Address, Telefon1 becomes
                // TelefonPrivat, Telefon2 becomes TelefonHandy, UID becomes UIDNr and
                // PayConditions becomes Zahlungsbedingungen.
                return new CustomerC
                {
                    ID = (int)row["ID"],
                    Nummer = row["Nummer"].DBNullStr(),
                    Firma = row["Firma"].DBNullStr(),
                    Vorname = row["Vorname"].DBNullStr(),
                    Nachname = row["Nachname"].DBNullStr(),
                    Receiver = row["Kontaktperson"].DBNullStr(),
                    Titel = row["Titel"].DBNullStr(),
                    Salutation = row["Anrede"].DBNullStr(),
                    Address = row["Strasse"].DBNullStr(),
                    PostCode = row["PLZ"].DBNullStr(),
                    City = row["Ort"].DBNullStr(),
                    Country = row["Land"].DBNullStr(),
                    Telefon = row["Telefon"].DBNullStr(),
                    Telefax = row["Telefax"].DBNullStr(),
                    TelefonPrivat = row["Telefon1"].DBNullStr(),
                    TelefonHandy = row["Telefon2"].DBNullStr(),
                    Email = row["Email"].DBNullStr(),
                    Homepage = row["Homepage"].DBNullStr(),
                    Kommentar = row["Kommentar"].DBNullStr(),
                    UIDNr = row["UID"].DBNullStr(),
                    Gruppe = row["Gruppe"].DBNullStr(),
                    SteuerNr = row["SteuerNr"].DBNullStr(),
                    DeliveryAddress = row["LieferAdresse"].DBNullStr(),
                    Zahlungsbedingungen = row["PayConditions"].DBNullStr(),
                    Discount = Convert.ToDouble(row["Rabatt"].DBNullValue()),
                    NotApplyReminder = Convert.ToInt32(row["Mahnwesen"].DBNullValue()),
                    PicID = Convert.ToInt32(row["PicID"].DBNullValue()),
                    TypID = Convert.ToInt32(row["TypID"].DBNullValue()),
                    Field1 = row["Field1"].DBNullStr(),
                    Field2 = row["Field2"].DBNullStr(),
                    Field3 = row["Field3"].DBNullStr(),
                    Field4 = row["Field4"].DBNullStr(),
                    Field5 = row["Field5"].DBNullStr()
                };
            }
            finally
            {
                CloseConnection();
            }
        }
    }

    /// <summary>
    /// Ein Kunde (Zeile der Tabelle Customers).
    /// </summary>
    public class CustomerC
    {
        public int ID { get; set; }
        public string Nummer { get; set; }
        public string Firma { get; set; }
        public string Vorname { get; set; }
        public string Nachname { get; set; }
        /// <summary>
        /// Anzeigename: die Firma, sonst "Nachname Vorname".
        /// </summary>
        public string Name
        {
            // Null parts count as empty and the result is trimmed. With no Firma, Nachname "A" and
            // a null Vorname, the name is "A"; with all three empty, it is an empty string.
            get { return !string.IsNullOrEmpty(Firma) ? Firma : ((Nachname ?? "") + " " + (Vorname ?? "")).Trim(); }
        }
        /// <summary>
        /// Kontaktperson.
        /// </summary>
        public string Receiver { get; set; }
        public string Titel { get; set; }
        public string Salutation { get; set; }
        public string Address { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Telefon { get; set; }
        public string Telefax { get; set; }
        public string TelefonPrivat { get; set; }
        public string TelefonHandy { get; set; }
        public string Email { get; set; }
        public string Homepage { get; set; }
        public string Kommentar { get; set; }
        public string UIDNr { get; set; }
        public string Gruppe { get; set; }
        public string SteuerNr { get; set; }
        public string DeliveryAddress { get; set; }
        public string Zahlungsbedingungen { get; set; }
        /// <summary>
        /// Rabatt in %.
        /// </summary>
        public double Discount { get; set; }
        /// <summary>
        /// Spalte Mahnwesen (im Druck "keineMahnungen").
        /// </summary>
        public int NotApplyReminder { get; set; }
        public int PicID { get; set; }
        /// <summary>
        /// Firma oder privat (Spalte TypID).
        /// </summary>
        public int TypID { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
    }
}
