/*
 * Builds the KingExport data. It locates the WelleNex database and this module's settings ini,
 * then runs Access-style OLE DB queries that return one DataTable per export type: articles,
 * customers, distributors, payments, open items, invoices or credit notes. SetApplicationLevel
 * decides where the ini files and application folder live, and IniFileOK uses that result to
 * locate or create the settings ini. FillMainInfo and SaveMainInfoToIni move default export paths
 * and display options between that ini and the shared Info object. CheckDatabases fills
 * ConnString, which GetExportData and GetVat need before they can open a connection. GetVat
 * supplies the VAT rates that become per-rate tax columns, and GetDateFilter adds an optional date
 * range when AllData is false.
 */
using WelleNex.DataAccessLayer;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WelleNex.KingExport
{
    /// <summary>
    /// All state lives in static fields, so every caller in the process shares one Info object, one
    /// connection string and one settings file path.
    /// </summary>
    public static class Generic
    {
        #region Fields

        //Allgemeine Felder       
        public static MainInfo Info = new MainInfo(false);
        /// <summary>
        /// Passed as the module name to every PublicCode.WriteErrorLog call in this class.
        /// </summary>
        public static string ModulName = "Generic";
        /// <summary>
        /// Filled by CheckDatabases from the provider template and the database file path;
        /// GetExportData and GetVat copy it into each new OleDbDataAccess, so it has to be set
        /// before either of them runs.
        /// </summary>
        public static string ConnString;
        /// <summary>
        /// Reassigned on every IniFileOK call and used as the target file by FillMainInfo and
        /// SaveMainInfoToIni.
        /// </summary>
        private static string KingExportSettingsIni;
        /// <summary>
        /// True only when the latest IniFileOK call had to create the settings file; FillMainInfo
        /// then skips reading, because the new file is empty.
        /// </summary>
        public static bool FileJustCreated = false;
        /// <summary>
        /// When true the export queries get no date range; when false GetDateFilter turns fromDate
        /// and toDate into a filter fragment for the payments, open items, invoices and credit
        /// notes exports.
        /// </summary>
        public static bool AllData = true;

        /// <summary>
        /// "0" keeps the settings ini under the application folder; SetApplicationLevel switches it
        /// to "1" when no WelleNex ini sits beside the executable, and IniFileOK then places the
        /// settings ini directly in the startup folder.
        /// </summary>
        public static string ApplicationLevel = "0";

        #endregion


        #region GetExportData

        /// <summary>
        /// Export der entsprechenden Daten in eine DataTable
        /// </summary>        
        /// <param name="exportType">Einzelne Exporte, z.B. "Artikel"</param>
        /// <param name="fromDate">Von-Datum als string</param>
        /// <param name="toDate">Bis-Datum als string</param>
        public static DataTable GetExportData(string exportType, string fromDate, string toDate)
        {
            // A new data access object is used per call; its connection is opened inside the try
            // below and closed in finally.
            OleDbDataAccess c = new OleDbDataAccess();
            DataTable dataTable = null;
            // SelectSQL stays empty for any exportType not matched below, and an empty datefilter
            // makes its {n} placeholder expand to nothing, so the query runs over all rows.
            string SelectSQL = "";
            string SelectSQLWithoutDates = "";
            string datefilter = "";

            // exportType is matched by exact, case-sensitive string comparison, so the caller's
            // text, including the umlaut in "Eingänge", must agree character for character.
            if (exportType == "Artikel")
            {
                SelectSQL = "SELECT * FROM Products";
            }
            else if (exportType == "Kunden")
            {
                SelectSQL = "SELECT * FROM Customers";
            }
            else if (exportType == "Lieferanten")
            {
                SelectSQL = "SELECT * from Distributors";
            }
            else if (exportType == "Eingänge")
            {
                // The payments filter starts with AND and ends with a space, so it slots between
                // the join condition and ORDER BY; when it is empty, the space before {0} still
                // separates the join from ORDER BY.
                if (!AllData)
                    datefilter = GetDateFilter(exportType, fromDate, toDate);

                // Each payment is listed with its invoice header and totals, so an invoice paid in
                // several instalments appears once per payment row, ordered by payment date.
                SelectSQLWithoutDates =
                    "SELECT Payments.Datum AS EingangsDatum, InRptHeads.Betreff, " +
                                                  "InRptHeads.Datum AS RechnungsDatum, InRptHeads.KndFirma AS Kunde, InRptHeads.KndNr AS KundeNr, " +
                                                  "Invoices.GesSumNetto AS Netto, Invoices.TotMwst AS MwSt, Invoices.GesamtBetrag AS Gesamt, " +
                                                  "Payments.Betrag AS Eingang, Payments.Bemerkungen " +
                                       "FROM InRptHeads, Invoices, Payments " +
                                       "WHERE InRptHeads.REID = Invoices.ID AND Payments.REID = Invoices.ID {0}" +
                                       "ORDER BY Payments.Datum";

                SelectSQL = String.Format(SelectSQLWithoutDates, datefilter);
            }
            else if (exportType == "Offene Posten")
            {
                if (!AllData)
                    datefilter = GetDateFilter(exportType, fromDate, toDate);

                // Both rates are read with their own connection; a missing setting becomes "" so
                // the comparison below still works.
                string[] itsVat = GetVat();
                string valueHigh = itsVat[0] ?? "";
                string valueLow = itsVat[1] ?? "";

                //Wenn beide unterschiedliche werte enthalten => 2 Spalten in Outputfile
                if (valueHigh != valueLow)
                {
                    // For Typ '0' the tax per rate is the sum of Summe * ProdMwst / 100, treating
                    // Summe as net; otherwise Summe is treated as gross and the tax is extracted:
                    // Summe 120 at rate 20 gives 120 - 120 / (20/100 + 1) = 20. Only lines whose
                    // ProdMwst equals the rate count, so each column holds one rate's tax. Eingang
                    // falls back to 0 because SUM over no matching payments yields NULL. Only
                    // invoices with Stat '0' are listed, newest header date first.
                    SelectSQLWithoutDates =
                                                   "SELECT Invoices.MahnStatus, Invoices.ID, InRptHeads.Betreff, InRptHeads.Datum, " +
                                                   "IIF(Invoices.MahnStatus > -1, Invoices.NextMahnDatum, NULL) AS Fälligkeitsdatum, " +
                                                   "Invoices.KundeName, (SELECT Customers.Nummer FROM Customers WHERE Customers.ID = Invoices.KundeID) AS KundeNr, " +
                                                   "Invoices.GesSumNetto, Invoices.TotMwst, Invoices.GesamtBetrag, " +
                                                   "IIF((SELECT SUM(Payments.Betrag) From Payments WHERE Payments.Status = '0' AND Payments.REID = Invoices.ID) IS NOT NULL,(SELECT SUM(Payments.Betrag) From Payments WHERE Payments.Status = '0' AND Payments.REID = Invoices.ID),0) AS Eingang, " +
                                                              "Invoices.OffeneBetrag, Invoices.Stat, " +
                                                              "IIF(Invoices.Typ = '0', (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID), (SELECT SUM(InRptDetails.Summe) - (SUM(InRptDetails.Summe) / (({0}/100)+1)) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID)) AS [{3}% MwSt], " +
                                                              "IIF(Invoices.Typ = '0', (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {1} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID), (SELECT SUM(InRptDetails.Summe) - (SUM(InRptDetails.Summe) / (({1}/100)+1)) FROM InRptDetails WHERE InRptDetails.ProdMwst = {1} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID)) AS [{4}% MwSt] " +
                                                              "FROM Invoices, InRptHeads " +
                                                              "WHERE InRptHeads.REID = Invoices.ID AND Invoices.Stat = '0' {2}" +
                                                              "ORDER BY InRptHeads.Datum DESC";

                    // Each rate is formatted twice: with a decimal point for the numeric
                    // comparisons in {0} and {1}, and with a decimal comma for the bracketed
                    // column titles in {3} and {4}. A stored rate of "7,5" thus compares as
                    // ProdMwst = 7.5 and titles its column [7,5% MwSt].
                    SelectSQL = String.Format(SelectSQLWithoutDates, valueHigh.Replace(",", "."), valueLow.Replace(",", "."),
                                                      datefilter, valueHigh.Replace(".", ","), valueLow.Replace(".", ","));
                }
                else
                {
                    // When both rates are equal, including when both are missing, only one tax
                    // column is built; the placeholders shift so that {1} is the column title and
                    // {2} the date filter.
                    SelectSQLWithoutDates =
                                                              "SELECT Invoices.MahnStatus, Invoices.ID, InRptHeads.Betreff, InRptHeads.Datum, " +
                                                              "IIF(Invoices.MahnStatus > -1, Invoices.NextMahnDatum, NULL) AS Fälligkeitsdatum, " +
                                                              "Invoices.KundeName, (SELECT Customers.Nummer FROM Customers WHERE Customers.ID = Invoices.KundeID) AS KundeNr, " +
                                                              "Invoices.GesSumNetto, Invoices.TotMwst, Invoices.GesamtBetrag, " +
                                                              "IIF((SELECT SUM(Payments.Betrag) From Payments WHERE Payments.Status = '0' AND Payments.REID = Invoices.ID) IS NOT NULL,(SELECT SUM(Payments.Betrag) From Payments WHERE Payments.Status = '0' AND Payments.REID = Invoices.ID),0) AS Eingang, " +
                            "Invoices.OffeneBetrag, Invoices.Stat, " +
                            "IIF(Invoices.Typ = '0', (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID), (SELECT SUM(InRptDetails.Summe) - (SUM(InRptDetails.Summe) / (({0}/100)+1)) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID)) AS [{1}% MwSt] " +
                            "FROM Invoices, InRptHeads " +
                            "WHERE InRptHeads.REID = Invoices.ID AND Invoices.Stat = '0' {2}" +
                            "ORDER BY InRptHeads.Datum DESC";

                    SelectSQL = String.Format(SelectSQLWithoutDates, valueHigh.Replace(",", "."), valueHigh.Replace(".", ","), datefilter);
                }
            }
            else if (exportType == "Rechnungen")
            {
                if (!AllData)
                    datefilter = GetDateFilter(exportType, fromDate, toDate);

                string[] itsVat = GetVat();
                string valueHigh = itsVat[0] ?? "";
                string valueLow = itsVat[1] ?? "";

                //Wenn beide unterschiedliche werte enthalten => 2 Spalten in Outputfile
                if (valueHigh != valueLow)
                {
                    // Lists every invoice regardless of state, ordered by invoice number; Stat '1'
                    // shows as bezahlt, '0' as offen and any other value as storniert. The
                    // per-rate tax columns use the same Typ-based net or gross calculation as the
                    // open-items query.
                    SelectSQLWithoutDates =
                        "SELECT IIF(Invoices.Stat='1','bezahlt',IIF(Invoices.Stat='0','offen','storniert')) AS Status, InRptHeads.Betreff, InRptHeads.Datum, InRptHeads.KndNr AS KundeNummer,"+
                        "Invoices.KundeName, Invoices.KundeAdresse, Invoices.GesSumNetto AS Netto, InRptHeads.KndPlz, InRptHeads.KndOrt, InRptHeads.KndLand, InRptHeads.UID, "+
                        "IIF(Invoices.Typ = '0', (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID), (SELECT SUM(InRptDetails.Summe) - (SUM(InRptDetails.Summe) / (({0}/100)+1)) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID)) AS [{3}% MwSt], " +
                        "IIF(Invoices.Typ = '0', (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {1} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID), (SELECT SUM(InRptDetails.Summe) - (SUM(InRptDetails.Summe) / (({1}/100)+1)) FROM InRptDetails WHERE InRptDetails.ProdMwst = {1} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID)) AS [{4}% MwSt], " +
                        "Invoices.GesamtBetrag AS Brutto, InRptHeads.Lstzeitraum as Leistungszeitraum " +
                        "FROM Invoices, InRptHeads WHERE InRptHeads.REID = Invoices.ID {2}" +
                        "ORDER BY Invoices.ReNr";

                    // The placeholder layout matches the two-rate open-items query, so the order
                    // of the rates returned by GetVat decides the order of the tax columns.
                    SelectSQL = String.Format(SelectSQLWithoutDates, valueHigh.Replace(",", "."), valueLow.Replace(",", "."),
                                                      datefilter, valueHigh.Replace(".", ","), valueLow.Replace(".", ","));
                }
                else
                {
                    // Single-rate variant with the same columns otherwise; {1} is the column title
                    // and {2} the date filter.
                    SelectSQLWithoutDates =
                        "SELECT IIF(Invoices.Stat='1','bezahlt',IIF(Invoices.Stat='0','offen','storniert')) AS Status, InRptHeads.Betreff, InRptHeads.Datum, InRptHeads.KndNr AS KundeNummer," +
                        "Invoices.KundeName, Invoices.KundeAdresse, Invoices.GesSumNetto AS Netto, InRptHeads.KndPlz, InRptHeads.KndOrt, InRptHeads.KndLand, InRptHeads.UID, " +
                        "IIF(Invoices.Typ = '0', (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID), (SELECT SUM(InRptDetails.Summe) - (SUM(InRptDetails.Summe) / (({0}/100)+1)) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID)) AS [{1}% MwSt], " +
                        "Invoices.GesamtBetrag AS Brutto, InRptHeads.Lstzeitraum as Leistungszeitraum " +
                        "FROM Invoices, InRptHeads WHERE InRptHeads.REID = Invoices.ID {2}" +
                                       "ORDER BY Invoices.ReNr";

                    SelectSQL = String.Format(SelectSQLWithoutDates, valueHigh.Replace(",", "."), valueHigh.Replace(".", ","), datefilter);
                }
            }
            else if (exportType == "Gutschriften")
            {
                // GetDateFilter returns the credit-note fragment without a leading AND, because
                // this query has no WHERE clause of its own; the keyword is prepended only when a
                // range was actually produced.
                if (!AllData)
                    datefilter = GetDateFilter(exportType, fromDate, toDate);
                if (datefilter != "")
                    datefilter = "where " + datefilter;

              
                    string[] itsVat = GetVat();
                    string valueHigh = itsVat[0] ?? "";
                    string valueLow = itsVat[1] ?? "";

                    //Wenn beide unterschiedliche werte enthalten => 2 Spalten in Outputfile
                    if (valueHigh != valueLow)
                    {
                        // Credit notes come from DokumentGutschrift alone. With MwStAktiv 0 the
                        // tax per rate is SummeBrutto * MwStProzent / 100 over the product lines,
                        // otherwise SummeNetto * rate / 100. KundeNummer is looked up only when
                        // KundeID is above 0 and is otherwise an empty string; Status shows offen
                        // for '1' and is empty for anything else.
                        SelectSQLWithoutDates =
                            "select IIF(DokumentGutschrift.Status='1','offen','') as Status,Betreff,Datum,Leistungszeitraum,IIF(KundeID>0,(select Nummer from Customers where ID=KundeID),'' ) as KundeNummer,KundenName," +
                            "Kontaktperson,Adresse as KundeAdresse,Plz,Ort,Land,UID,Bearbeiter,Lieferadresse,SummeNetto as Netto," +
                            "IIF(DokumentGutschrift.MwStAktiv = 0,(SELECT SUM(DokumentGutschriftProdukte.SummeBrutto * DokumentGutschriftProdukte.MwStProzent / 100) FROM DokumentGutschriftProdukte WHERE DokumentGutschriftProdukte.MwStProzent ={0} AND DokumentGutschriftProdukte.GutschriftID = DokumentGutschrift.ID), (SELECT SUM((DokumentGutschriftProdukte.SummeNetto*{0})/100) FROM DokumentGutschriftProdukte WHERE DokumentGutschriftProdukte.MwStProzent ={0} AND DokumentGutschriftProdukte.GutschriftID = DokumentGutschrift.ID)) AS [{3}% MwSt]," +
                            "IIF(DokumentGutschrift.MwStAktiv = 0,(SELECT SUM(DokumentGutschriftProdukte.SummeBrutto * DokumentGutschriftProdukte.MwStProzent / 100) FROM DokumentGutschriftProdukte WHERE DokumentGutschriftProdukte.MwStProzent ={1} AND DokumentGutschriftProdukte.GutschriftID = DokumentGutschrift.ID), (SELECT SUM((DokumentGutschriftProdukte.SummeNetto*{1})/100) FROM DokumentGutschriftProdukte WHERE DokumentGutschriftProdukte.MwStProzent ={1} AND DokumentGutschriftProdukte.GutschriftID = DokumentGutschrift.ID)) AS [{4}% MwSt],SummeBrutto as Brutto, ExtraText " +
                            "from DokumentGutschrift {2} order by DokumentGutschrift.ID";
                        SelectSQL = String.Format(SelectSQLWithoutDates, valueHigh.Replace(",", "."), valueLow.Replace(",", "."),
                                                          datefilter, valueHigh.Replace(".", ","), valueLow.Replace(".", ","));
                    }
                    else
                    {
                        // In this single-rate variant {1} is the WHERE fragment and {2} the column
                        // title, a different order than in the invoice queries.
                        SelectSQLWithoutDates =
                            "select IIF(DokumentGutschrift.Status='1','offen','') as Status,Betreff,Datum,Leistungszeitraum,IIF(KundeID>0,(select Nummer from Customers where ID=KundeID),'' ) as KundeNummer,KundenName,"+
                            "Kontaktperson,Adresse as KundeAdresse,Plz,Ort,Land,UID,Bearbeiter,Lieferadresse,SummeNetto as Netto,"+
                            "IIF(DokumentGutschrift.MwStAktiv = 0,(SELECT SUM(DokumentGutschriftProdukte.SummeBrutto * DokumentGutschriftProdukte.MwStProzent / 100) FROM DokumentGutschriftProdukte WHERE DokumentGutschriftProdukte.MwStProzent ={0} AND DokumentGutschriftProdukte.GutschriftID = DokumentGutschrift.ID), (SELECT SUM((DokumentGutschriftProdukte.SummeNetto*{0})/100) FROM DokumentGutschriftProdukte WHERE DokumentGutschriftProdukte.MwStProzent ={0} AND DokumentGutschriftProdukte.GutschriftID = DokumentGutschrift.ID)) AS [{2}% MwSt],"+
                            "SummeBrutto as Brutto, ExtraText from DokumentGutschrift {1} order by DokumentGutschrift.ID";

                        SelectSQL = String.Format(SelectSQLWithoutDates, valueHigh.Replace(",", "."), datefilter, valueHigh.Replace(".", ","));
                    }

            }

            // The connection is opened only after the SQL is built, so the connection GetVat used
            // for the rates has already been closed by this point.
            try
            {
                c.ConnString = ConnString;
                // OpenConnection reports failure by returning a non-empty message instead of
                // throwing; the message is turned into an exception so the catch and finally below
                // handle it.
                String open = c.OpenConnection();
                if (open.Length > 0)
                    throw new Exception(open);

                c.TableName = "Dataset";
                dataTable = c.GetDataTable(SelectSQL);

            }
            catch (Exception e)
            {                
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(e.Message);
            }
            finally
            {
                // Runs on success and on failure alike, including when OpenConnection reported an
                // error.
                c.CloseConnection();
            }
            return dataTable;
        }
        #endregion

        #region GetVat
        /// <summary>
        /// Reads the two VAT rates as text from the Settings table, section 'VAT', with index 0
        /// taken from key Val1 and index 1 from key Val2. An entry stays null when GetSingleResult
        /// returns null, which the export queries turn into an empty string. Errors are rethrown as
        /// a plain Exception with the original message, and the connection is closed in either
        /// case.
        /// </summary>
        public static string[] GetVat()
        {
            string[] vat = new string[2];
            OleDbDataAccess c = new OleDbDataAccess();
            try
            {
                c.ConnString = ConnString;
                String open = c.OpenConnection();
                if (open.Length > 0)
                    throw new Exception(open);

                c.TableName = "Datafield";

                // The same query text is reused for both rates, with {0} replaced by the key name.
                string SelectSQL = "SELECT [Val] FROM Settings WHERE [Section] = 'VAT' AND [Key] = '{0}'";
                string query = String.Format(SelectSQL,"Val1");

                object val = c.GetSingleResult(query);
                if (val != null)
                    vat[0] = val.ToString();


                query = String.Format(SelectSQL, "Val2");

                val = c.GetSingleResult(query);
                if (val != null)
                    vat[1] = val.ToString();



            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                c.CloseConnection();
            }
            return vat;
        }
        #endregion

        #region GetDateFilter
        /// <summary>
        /// Builds the date-range fragment as Access date literals of the form #month/day/year#.
        /// fromDate and toDate are parsed with DateTime.Parse under the current culture, then
        /// rewritten month first, so day 5 of month 3 becomes #3/5/ followed by the year, whatever
        /// the locale. Any parse failure, including null or empty input, returns "" and the export
        /// then runs unfiltered.
        /// </summary>
        private static string GetDateFilter(string exportType, string fromDate, string toDate)
        {
            string datefilter = "";
            try
            {
                DateTime from = DateTime.Parse(fromDate);
                DateTime to = DateTime.Parse(toDate);

                string fromFilter = from.Month + "/" + from.Day + "/" + from.Year;
                string toFilter = to.Month + "/" + to.Day + "/" + to.Year;

                // Credit notes get no leading AND because GetExportData prepends where itself; the
                // other types append to an existing WHERE, payments filtering on Payments.Datum
                // and the invoice-based types on InRptHeads.Datum.
                if (exportType == "Gutschriften")
                {                    
                    datefilter = String.Format(" DokumentGutschrift.Datum BETWEEN #{0}# AND #{1}# ",
                                               fromFilter, toFilter);
                
                }
                else if (exportType == "Eingänge")
                {
                    datefilter = String.Format("AND Payments.Datum BETWEEN #{0}# AND #{1}# ",
                                               fromFilter, toFilter);
                }
                else
                {
                    datefilter = String.Format("AND InRptHeads.Datum BETWEEN #{0}# AND #{1}# ",
                                               fromFilter, toFilter);
                }
            }
            catch 
            {
                return "";
            }
            return datefilter;
        }
        #endregion


        #region CheckDatabases
        /// <summary>
        /// findet die Datenbankpfade und weisst diese den Info-Klassen zu
        /// </summary>
        public static void CheckDatabases()
        {
            Info.WelleNexDatabasePath = PublicCode.GetWelleNexDatabasePath();
            // This method only ever clears WelleNexDatabaseExist; it never sets it back to true.
            string Databasefile = Path.Combine(Info.WelleNexDatabasePath, AppInfo.WELLENEX_DATABASE);
            // ConnString is assigned whether or not the database file exists; the check below only
            // logs the problem and flags it in Info.
            ConnString = string.Format(AppInfo.WELLENEX_DB_PROVIDER, Databasefile);
            if (!File.Exists(Databasefile))
            {
                PublicCode.WriteErrorLog("WelleNex-Datenbank nicht gefunden.", ModulName, "CheckDatabases");
                Info.WelleNexDatabaseExist = false;
            }
            
            Info.UseNetwork = PublicCode.NetworkInUse;
            if (Info.UseNetwork)
            {                
                // Every occurrence of a separator followed by the database folder name is removed
                // from the database path; with a folder named Data, a path ending in \Share\Data
                // becomes one ending in \Share.
                Info.NetworkPath = Info.WelleNexDatabasePath.Replace(Path.DirectorySeparatorChar + AppInfo.WELLENEX_DATABASE_FOLDER, "");
            }
        }
        #endregion

        #region FillMainInfo

        /// <summary>
        /// Loads the default export paths and file names, plus the display options, from the
        /// settings ini into Info. Returns false when the ini cannot be found or created, or when a
        /// read throws, which is logged. Returns true without reading when IniFileOK has just
        /// created an empty file, so Info keeps its current values.
        /// </summary>
        public static bool FillMainInfo()
        {
            if (!IniFileOK())
                return false;
            if (FileJustCreated)//Ini-Datei wurde gerade erstellt
                return true;
            
            try
            {
                Info.OffenePostenDefaultPath = PublicCode.GetIniValue("Files", "OffenePostenDefaultPath", KingExportSettingsIni);
                Info.OffenePostenDefaultFile = PublicCode.GetIniValue("Files", "OffenePostenDefaultFile", KingExportSettingsIni);

                Info.EingängeDefaultPath = PublicCode.GetIniValue("Files", "EingängeDefaultPath", KingExportSettingsIni);
                Info.EingängeDefaultFile = PublicCode.GetIniValue("Files", "EingängeDefaultFile", KingExportSettingsIni);

                Info.KundenDefaultPath = PublicCode.GetIniValue("Files", "KundenDefaultPath", KingExportSettingsIni);
                Info.KundenDefaultFile = PublicCode.GetIniValue("Files", "KundenDefaultFile", KingExportSettingsIni);

                Info.ArtikelDefaultPath = PublicCode.GetIniValue("Files", "ArtikelDefaultPath", KingExportSettingsIni);
                Info.ArtikelDefaultFile = PublicCode.GetIniValue("Files", "ArtikelDefaultFile", KingExportSettingsIni);

                Info.RechnungenDefaultPath = PublicCode.GetIniValue("Files", "RechnungenDefaultPath", KingExportSettingsIni);
                Info.RechnungenDefaultFile = PublicCode.GetIniValue("Files", "RechnungenDefaultFile", KingExportSettingsIni);

                Info.ShowFile = PublicCode.GetIniValue("Options", "ShowFile", KingExportSettingsIni);
                Info.OddEvenLineColor = PublicCode.GetIniValue("Options", "OddEvenLineColor", KingExportSettingsIni);
                Info.XlsSecondLineColor = PublicCode.GetIniValue("Colors", "XlsSecondLineColor", KingExportSettingsIni);

            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "FillMainInfo");
                return false;
            }
            return true;
        }
        #endregion

        #region SaveMainInfoToIni
        /// <summary>
        /// Writes back exactly the keys FillMainInfo reads, so the two methods have to change
        /// together whenever a setting is added. Failures are logged and swallowed, and the caller
        /// gets no indication of them.
        /// </summary>
        public static void SaveMainInfoToIni()
        {
            // IniFileOK creates the file when it is missing, so saving also works on a first run;
            // as a side effect it resets FileJustCreated.
            if (!IniFileOK())
                return;
            
            try
            {
                PublicCode.SetIniValue("Files", "OffenePostenDefaultPath", Info.OffenePostenDefaultPath, KingExportSettingsIni);
                PublicCode.SetIniValue("Files", "OffenePostenDefaultFile", Info.OffenePostenDefaultFile, KingExportSettingsIni);

                PublicCode.SetIniValue("Files", "EingängeDefaultPath", Info.EingängeDefaultPath, KingExportSettingsIni);
                PublicCode.SetIniValue("Files", "EingängeDefaultFile", Info.EingängeDefaultFile, KingExportSettingsIni);

                PublicCode.SetIniValue("Files", "KundenDefaultPath", Info.KundenDefaultPath, KingExportSettingsIni);
                PublicCode.SetIniValue("Files", "KundenDefaultFile", Info.KundenDefaultFile, KingExportSettingsIni);

                PublicCode.SetIniValue("Files", "ArtikelDefaultPath", Info.ArtikelDefaultPath, KingExportSettingsIni);
                PublicCode.SetIniValue("Files", "ArtikelDefaultFile", Info.ArtikelDefaultFile, KingExportSettingsIni);

                PublicCode.SetIniValue("Files", "RechnungenDefaultPath", Info.RechnungenDefaultPath, KingExportSettingsIni);
                PublicCode.SetIniValue("Files", "RechnungenDefaultFile", Info.RechnungenDefaultFile, KingExportSettingsIni);

                PublicCode.SetIniValue("Options", "ShowFile", Info.ShowFile, KingExportSettingsIni);
                PublicCode.SetIniValue("Options", "OddEvenLineColor", Info.OddEvenLineColor, KingExportSettingsIni);
                PublicCode.SetIniValue("Colors", "XlsSecondLineColor", Info.XlsSecondLineColor, KingExportSettingsIni);

            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "SaveMainInfoToIni");
            }
        }
        #endregion

        #region IniFileOK
        /// <summary>
        /// Resolves the settings ini path and makes sure the file exists, creating an empty one
        /// when needed. Returns false only when creation throws or the file is still absent
        /// afterwards, and logs both cases. FileJustCreated is cleared on every call and set only
        /// when this call created the file.
        /// </summary>
        private static bool IniFileOK()
        {
            FileJustCreated = false;

            // Remote sessions keep the settings in the user's Personal (Documents) folder. Local
            // ones use the application folder below the startup path, or the startup path itself
            // when ApplicationLevel is "1", which SetApplicationLevel has to settle beforehand.
            if (AppInfo.IS_REMOTE)
            {
                KingExportSettingsIni = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                                     AppInfo.APPLICATION_SETTINGS_FILE);
            }
            else
            {
                KingExportSettingsIni = Path.Combine(Path.Combine(Application.StartupPath, AppInfo.APPLICATION_FOLDER),
                                                     AppInfo.APPLICATION_SETTINGS_FILE);
                if (ApplicationLevel == "1")
                    KingExportSettingsIni = Path.Combine(Application.StartupPath,
                                                         AppInfo.APPLICATION_SETTINGS_FILE);
            }

            if (!File.Exists(KingExportSettingsIni))
            {
                try
                {
                    // Dispose closes the handle that File.Create returns at once, so that the ini
                    // helpers can open the file afterwards.
                    File.Create(KingExportSettingsIni).Dispose();
                    FileJustCreated = true;

                    if (!File.Exists(KingExportSettingsIni))
                    {
                        PublicCode.WriteErrorLog("", ModulName, "IniFileOK");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    PublicCode.WriteErrorLog(ex.Message, ModulName, "IniFileOK");
                    return false;
                }
                return true;
            }

            return true;
        }

        #endregion

        #region SetApplicationLevel
        /// <summary>
        /// Decides ApplicationLevel from the WelleNex ini beside the executable and adjusts the
        /// shared AppInfo paths. With the ini present, the level keeps its value, and a non-empty
        /// Folder entry replaces AppInfo.APPLICATION_FOLDER, while an empty or missing entry keeps
        /// the current folder. Without the ini, the level becomes "1" and WELLENEX_APP_PATH is set.
        /// It has to run before IniFileOK, which reads both ApplicationLevel and
        /// APPLICATION_FOLDER.
        /// </summary>
        public static void SetApplicationLevel()
        {
            string InifileFolder = "";
            string wellenexIni =
                Path.Combine(Application.StartupPath, AppInfo.WELLENEX_INI_FILE);

            //Wenn keine WelleNex.Ini => User_Level  
            if (File.Exists(wellenexIni))
            {
                // The section name is the current APPLICATION_FOLDER value, so this lookup uses
                // the folder name as it stands before it may be replaced below.
                InifileFolder = PublicCode.GetIniValue(AppInfo.APPLICATION_FOLDER, "Folder", wellenexIni);   
            }
            else
                ApplicationLevel = "1";
            //Ini gefunden, kann aber auch leer sein; APPLICATION_FOLDER und ApplicationLevel wurde schon gesetzt
            if (ApplicationLevel == "0")
            {
                if (!string.IsNullOrEmpty(InifileFolder))
                    AppInfo.APPLICATION_FOLDER = InifileFolder;
            }
            else//ApplicationLevel == User , die ini-datei steht im King-Export-Ordner, daher den Ordner einen hoch gehen
            {
                // This is the parent of the startup folder. For example,
                // "C:\Apps\WelleNex\KingExport" becomes "C:\Apps\WelleNex".
                AppInfo.WELLENEX_APP_PATH = Application.StartupPath.Substring(0, Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar));
            }

            // Mirrors the final level into PublicCode.ApplicationLevel so both hold the same
            // value.
            PublicCode.ApplicationLevel = ApplicationLevel;

        }
        #endregion
    }
}
