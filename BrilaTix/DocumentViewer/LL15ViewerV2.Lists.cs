/*
 * Supplies a List & Label report with data for stock reorder lists, customer details and lists,
 * and product details, through handlers that take DefineElementsEventArgs. The field handlers are
 * called once per record. Each one walks a record source (_reorder, _customerFields or
 * _productFields) with the shared cursor _rows and the flag _firstTime, adds one record's values
 * to _listLabel.Fields, and sets e.IsLastRecord once the cursor reaches the row count. The
 * variable handlers put single values on _listLabel.Variables, taken from CurrentCustomer or
 * _product and from totals over the same rows. Every run depends on the starting values of _rows
 * and _firstTime, and none of these handlers sets them back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using combit.ListLabel17;
using WelleNex.BusinessLayer;
using BrilaTix.Products.UserControls;

namespace BrilaTix.DocumentViewer
{
    public partial class LL15ViewerV2 : UserControl
    {
        #region Methods ****************************************************

        #region *** DEFINE FIELDS *** V2 *** PRODUCTS ***

        /// <summary>
        /// Defines the stock fields.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="combit.ListLabel17.DefineElementsEventArgs"/> instance containing the event data.</param>
        private void DefineStockFields(Object sender, DefineElementsEventArgs e)
        {
            // Any exception while building the record is shown in an information box titled
            // "Hinweis" and then swallowed, so e.IsLastRecord keeps whatever value it had. The
            // other field handlers wrap their work the same way.
            try
            {
                // When the reorder list is empty, no item values are added; the else branch only
                // calls SetEmptyStockFields and ends the list on the first call.
                if (_reorder.Count > 0)
                {
                    // Trace with _rows at 0, _firstTime true and two items. Call 1 adds item 0,
                    // calls SetEmptyStockFields, keeps _rows at 0 and is not last. Call 2 adds
                    // item 0 again and moves _rows to 1. Call 3 adds item 1, moves _rows to 2 and
                    // reports the last record.
                    int row = _rows;

                    // These fields are added without an explicit LlFieldType, unlike those in the
                    // customer and product handlers.
                    _listLabel.Fields.Add("Lieferant", _reorder[row].Lieferant);
                    _listLabel.Fields.Add("LieferantenArtikelNr", _reorder[row].LieferantenProduktNr);
                    _listLabel.Fields.Add("Artikelnummer", _reorder[row].Nummer);
                    _listLabel.Fields.Add("Name", _reorder[row].Name);
                    _listLabel.Fields.Add("Lagerstand", _reorder[row].IST);
                    _listLabel.Fields.Add("MinLagerstand", _reorder[row].SOLL);
                    _listLabel.Fields.Add("MaxLagerstand", _reorder[row].MAX);

                    // Only the first call runs SetEmptyStockFields and clears the flag. It does
                    // not advance _rows, so the next call reads the same item again.
                    if (_firstTime)
                    {
                        SetEmptyStockFields();
                        _firstTime = false;
                    }
                    else
                        _rows = _rows + 1;

                    // The test runs after the increment, so it becomes true on the call that
                    // supplies the final item.
                    e.IsLastRecord = (_reorder.Count == _rows);
                }
                else
                {
                    // An empty list still gets SetEmptyStockFields and is marked last straight
                    // away, so no values from _reorder reach the report.
                    SetEmptyStockFields();
                    e.IsLastRecord = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion *** DEFINE FIELDS *** V2 *** PRODUCTS ***

        #region  *** DEFINE FIELDS *** V2 *** CUSTOMERS ***

        /// <summary>
        /// Defines the customer detail fields.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="combit.ListLabel17.DefineElementsEventArgs"/> instance containing the event data.</param>
        private void DefineCustomerDetailFields(Object sender, DefineElementsEventArgs e)
        {
            // Uses the same cursor protocol as DefineStockFields over the rows of _customerFields.
            // Each row supplies both the invoice values (Rechnungen.*) and the position values
            // (Positionen.*).
            try
            {
                if (_customerFields.Rows.Count > 0)
                {
                    int row = _rows;
                    DataRow r = _customerFields.Rows[row];

                    // A missing Betreff prints as empty text.
                    _listLabel.Fields.Add("Rechnungen.Betreff", r["Betreff"].ToString(), LlFieldType.Text);

                    // A DBNull date becomes an empty string instead of going through
                    // Convert.ToDateTime. Any other date is formatted as a short date in the
                    // current culture.
                    if (r["Datum"] != DBNull.Value)
                        _listLabel.Fields.Add("Rechnungen.Datum", Convert.ToDateTime(r["Datum"]).ToShortDateString(), LlFieldType.Text);
                    else
                        _listLabel.Fields.Add("Rechnungen.Datum", "", LlFieldType.Text);
                    // Numeric fields are handed over as strings; for a DBNull cell, ToString gives
                    // an empty string.
                    _listLabel.Fields.Add("Rechnungen.Netto", r["GesSumNetto"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("Rechnungen.Brutto", r["GesamtBetrag"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("Rechnungen.OffenerBetrag", r["OffeneBetrag"].ToString(), LlFieldType.Numeric);
                    // Replace removes every "K" in the type value, so "KR" becomes "R" and "KK"
                    // becomes empty.
                    _listLabel.Fields.Add("Rechnungen.Typ", r["Typ"].ToString().Replace("K", ""), LlFieldType.Text);
                    _listLabel.Fields.Add("Rechnungen.Status", r["Stat"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Rechnungen.Mwst", r["TotMwst"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("Rechnungen.MahnStatus", r["MahnStatus"].ToString(), LlFieldType.Numeric);

                    _listLabel.Fields.Add("Positionen.Artikel", r["Artikel"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Positionen.Betrag", r["Betrag"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("Positionen.Menge", r["Menge"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("Positionen.Einheit", r["Einheit"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Positionen.Summe", r["Summe"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("Positionen.Rabatt", r["perRabatt"].ToString(), LlFieldType.Numeric);

                    if (_firstTime)
                    {
                        SetEmptyCustomerDetailFields();
                        _firstTime = false;
                    }
                    else
                        _rows = _rows + 1;

                    // As in DefineStockFields, the list ends on the call that advances _rows to
                    // the row count.
                    e.IsLastRecord = (_customerFields.Rows.Count == _rows);
                }
                else
                {
                    // Without rows only SetEmptyCustomerDetailFields runs, and the first call is
                    // also the last.
                    SetEmptyCustomerDetailFields();
                    e.IsLastRecord = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Defines the customer detail variables.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="combit.ListLabel17.DefineElementsEventArgs"/> instance containing event data.</param>
        private void DefineCustomerDetailVariables(Object sender, DefineElementsEventArgs e)
        {
            // Creates a new DataController on the configured data source on every call; it is used
            // only for the three aggregate queries below. This handler has no try block, so an
            // exception from the queries or from CurrentCustomer reaches the caller.
            var dataSource = WelleNex.BusinessLayer.CommonCode.FullPathDataSource;
            WelleNex.BusinessLayer.DataController dManager = new WelleNex.BusinessLayer.DataController();
            dManager.InitGenericManager(dataSource);

            // These totals stay 0 when _customerFields has no rows, because the queries are then
            // skipped even if the customer has invoices in the table.
            float costs = 0,
                open = 0,
                reminder = 0;

            if (_customerFields.Rows.Count > 0)
            {
                // sum
                String sql = String.Format("SELECT SUM(GesamtBetrag) AS Total FROM Invoices WHERE Stat <> '2' AND Invoices.KundeID = {0}",
                                             CurrentCustomer.ID);
                // Turnover is the sum of GesamtBetrag over the customer's invoices whose Stat is
                // not '2'. A NULL result, which SUM returns when no row matches, keeps costs at 0.
                // Convert.ToSingle stores the value as a float, which holds about seven
                // significant digits.
                var result = dManager.GenericMan.GetSingleResult(sql);
                if (result != DBNull.Value)
                    costs = Convert.ToSingle(result);

                // open fees
                sql = String.Format("SELECT SUM(OffeneBetrag) AS Outstanding FROM Invoices WHERE Stat = '0' AND Invoices.KundeID = {0}",
                                             CurrentCustomer.ID);
                // The outstanding amount is the sum of OffeneBetrag over the customer's invoices
                // whose Stat is exactly '0'.
                result = dManager.GenericMan.GetSingleResult(sql);
                if (result != DBNull.Value)
                    open = Convert.ToSingle(result);

                // reminder status
                sql = String.Format("SELECT AVG(MahnStatus) AS AvgOutstandingStat FROM Invoices WHERE MahnStatus <> -1 AND Invoices.KundeID = {0}",
                                             CurrentCustomer.ID);
                // The average reminder status skips rows whose MahnStatus is -1. For statuses -1,
                // 1 and 3, the average is taken over 1 and 3 and gives 2.
                result = dManager.GenericMan.GetSingleResult(sql);
                if (result != DBNull.Value)
                    reminder = Convert.ToSingle(result);
            }

            // Each string property falls back to "" when it is null, so none of these text
            // variables is null.
            _listLabel.Variables.Add("KundenNummer", CurrentCustomer.Nummer ?? "");
            _listLabel.Variables.Add("Firma", CurrentCustomer.Firma ?? "");
            _listLabel.Variables.Add("Titel", CurrentCustomer.Titel ?? "");
            _listLabel.Variables.Add("Straße", CurrentCustomer.Address ?? "");
            _listLabel.Variables.Add("PLZ", CurrentCustomer.PostCode ?? "");
            _listLabel.Variables.Add("Ort", CurrentCustomer.City ?? "");
            _listLabel.Variables.Add("Land", CurrentCustomer.Country ?? "");
            _listLabel.Variables.Add("Telefon", CurrentCustomer.Telefon ?? "");
            _listLabel.Variables.Add("Telefax", CurrentCustomer.Telefax ?? "");
            _listLabel.Variables.Add("TelefonPrivat", CurrentCustomer.TelefonPrivat ?? "");
            _listLabel.Variables.Add("Mobil", CurrentCustomer.TelefonHandy ?? "");
            _listLabel.Variables.Add("Email", CurrentCustomer.Email ?? "");
            _listLabel.Variables.Add("Homepage", CurrentCustomer.Homepage ?? "");
            // Here ?? applies to the result of ForLL, not to Kommentar itself.
            _listLabel.Variables.Add("Kommentar", CurrentCustomer.Kommentar.ForLL() ?? "");
            _listLabel.Variables.Add("Anrede", CurrentCustomer.Salutation ?? "");
            _listLabel.Variables.Add("UID", CurrentCustomer.UIDNr ?? "");
            _listLabel.Variables.Add("Gruppe", CurrentCustomer.Gruppe ?? "");
            _listLabel.Variables.Add("SteuerNummer", CurrentCustomer.SteuerNr ?? "");
            _listLabel.Variables.Add("LieferAdresse", CurrentCustomer.DeliveryAddress ?? "");
            _listLabel.Variables.Add("Nachname", CurrentCustomer.Nachname ?? "");
            _listLabel.Variables.Add("Vorname", CurrentCustomer.Vorname ?? "");
            _listLabel.Variables.Add("Zahlungsbedingungen", CurrentCustomer.Zahlungsbedingungen ?? "");
            _listLabel.Variables.Add("Kontaktperson", CurrentCustomer.Receiver ?? "");
            // These non-string values are passed as they are, with no fallback.
            _listLabel.Variables.Add("Rabatt", CurrentCustomer.Discount);
            _listLabel.Variables.Add("keineMahnungen", CurrentCustomer.NotApplyReminder);
            _listLabel.Variables.Add("Symbol", CurrentCustomer.PicID);
            _listLabel.Variables.Add("FirmaOderPrivat", CurrentCustomer.TypID);
            // Subject carries the customer name that serves as the report heading.
            _listLabel.Variables.Add("Subject", CurrentCustomer.Name); // Überschrift
            // These are the three totals computed above; each is 0 when there are no rows or the
            // query result is NULL.
            _listLabel.Variables.Add("Umsatz", costs);
            _listLabel.Variables.Add("Offen", open);
            _listLabel.Variables.Add("DurchschnittlicherMahnstatus", reminder);
            _listLabel.Variables.Add("Customer.Field1", CurrentCustomer.Field1);
            _listLabel.Variables.Add("Customer.Field2", CurrentCustomer.Field2);
            _listLabel.Variables.Add("Customer.Field3", CurrentCustomer.Field3);
            _listLabel.Variables.Add("Customer.Field4", CurrentCustomer.Field4);
            _listLabel.Variables.Add("Customer.Field5", CurrentCustomer.Field5);
        }

        /// <summary>
        /// Defines the customer list fields.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="combit.ListLabel17.DefineElementsEventArgs"/> instance containing the event data.</param>
        private void DefineCustomerListFields(Object sender, DefineElementsEventArgs e)
        {
            // Uses the same cursor protocol as DefineStockFields. Each call maps one row of
            // _customerFields onto field names that match the variable names
            // DefineCustomerDetailVariables uses, such as KundenNummer, Firma and Ort.
            try
            {
                if (_customerFields.Rows.Count > 0)
                {
                    int row = _rows;
                    // Every column read below must exist in the table; a missing column throws,
                    // and the catch only shows its message.
                    DataRow r = _customerFields.Rows[row];

                    _listLabel.Fields.Add("KundenNummer", r["Nummer"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Kundenname", r["Customer"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Firma", r["Firma"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Kontaktperson", r["Kontaktperson"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Titel", r["Titel"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Straße", r["Strasse"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("PLZ", r["PLZ"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Ort", r["Ort"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Land", r["Land"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Telefon", r["Telefon"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Telefax", r["Telefax"].ToString(), LlFieldType.Text);
                    // Column names and field names differ here: Telefon1 feeds TelefonPrivat and
                    // Telefon2 feeds Mobil.
                    _listLabel.Fields.Add("TelefonPrivat", r["Telefon1"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Mobil", r["Telefon2"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Email", r["Email"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Homepage", r["Homepage"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Kommentar", r["Kommentar"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Anrede", r["Anrede"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("UID", r["UID"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Gruppe", r["Gruppe"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("SteuerNummer", r["SteuerNr"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("LieferAdresse", r["LieferAdresse"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Nachname", r["Nachname"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Vorname", r["Vorname"].ToString(), LlFieldType.Text);
                    // Payment conditions are passed as RTF, the only field in this handler typed
                    // as neither Text nor Numeric.
                    _listLabel.Fields.Add("Zahlungsbedingungen", r["PayConditions"].ToString(), LlFieldType.RTF);
                    _listLabel.Fields.Add("Kontaktperson", r["Kontaktperson"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Rabatt", r["Rabatt"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("keineMahnungen", r["Mahnwesen"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("Symbol", r["PicID"].ToString(), LlFieldType.Numeric);
                    _listLabel.Fields.Add("FirmaOderPrivat", r["TypID"].ToString(), LlFieldType.Numeric);

                    // The five field labels are read from the settings cache under
                    // "CustomersOptionFields" and are the same for every row. They pair by number
                    // with the KundenFeldNWert values read from the row below.
                    _listLabel.Fields.Add("KundenFeld1Name", CommonCode.SettingsCache.GetValue("CustomersOptionFields", "Field1"), LlFieldType.Text);
                    _listLabel.Fields.Add("KundenFeld2Name", CommonCode.SettingsCache.GetValue("CustomersOptionFields", "Field2"), LlFieldType.Text);
                    _listLabel.Fields.Add("KundenFeld3Name", CommonCode.SettingsCache.GetValue("CustomersOptionFields", "Field3"), LlFieldType.Text);
                    _listLabel.Fields.Add("KundenFeld4Name", CommonCode.SettingsCache.GetValue("CustomersOptionFields", "Field4"), LlFieldType.Text);
                    _listLabel.Fields.Add("KundenFeld5Name", CommonCode.SettingsCache.GetValue("CustomersOptionFields", "Field5"), LlFieldType.Text);

                    _listLabel.Fields.Add("KundenFeld1Wert", r["Field1"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("KundenFeld2Wert", r["Field2"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("KundenFeld3Wert", r["Field3"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("KundenFeld4Wert", r["Field4"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("KundenFeld5Wert", r["Field5"].ToString(), LlFieldType.Text);

                    if (_firstTime)
                    {
                        SetEmptyCustomerListFields();
                        _firstTime = false;
                    }
                    else
                        _rows = _rows + 1;

                    e.IsLastRecord = (_customerFields.Rows.Count == _rows);
                }
                else
                {
                    // An empty customer table ends the list at once, after
                    // SetEmptyCustomerListFields.
                    SetEmptyCustomerListFields();
                    e.IsLastRecord = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Defines the customer list variables.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="combit.ListLabel17.DefineElementsEventArgs"/> instance containing event data.</param>
        private void DefineCustomerListVariables(Object sender, DefineElementsEventArgs e)
        {
            try
            {
                // The total count is the number of rows in _customerFields, passed as a numeric
                // string; with no rows it is "0".
                _listLabel.Variables.Add("GesamtStückzahl", _customerFields.Rows.Count.ToString(), LlFieldType.Numeric);
                // The heading is the fixed text "Kundenliste" and does not depend on the rows.
                _listLabel.Variables.Add("Subject", "Kundenliste", LlFieldType.Text);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion  *** DEFINE FIELDS *** V2 *** CUSTOMERS ***

        #region

        /// <summary>
        /// Defines the product detail fields.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="combit.ListLabel17.DefineElementsEventArgs"/> instance containing the event data.</param>
        private void DefineProductDetailFields(Object sender, DefineElementsEventArgs e)
        {
            // Uses the same cursor protocol as DefineStockFields over _productFields, reading one
            // row per call from the columns Betreff, Datum, KundeName, Summe, Menge and Stat.
            try
            {
                string value = "0";

                if (_productFields.Rows.Count > 0)
                {
                    int row = _rows;
                    DataRow r = _productFields.Rows[row];

                    // The invoice number field is filled from the Betreff column.
                    _listLabel.Fields.Add("Rechnungsnummer", r["Betreff"].ToString(), LlFieldType.Text);
                    // Datum goes through ToString without a DBNull check or short-date formatting,
                    // so its text follows the cell's own type and the current culture.
                    _listLabel.Fields.Add("Datum", r["Datum"].ToString(), LlFieldType.Text);
                    _listLabel.Fields.Add("Kunde", r["KundeName"].ToString(), LlFieldType.Text);

                    // A DBNull amount or quantity becomes "0" rather than an empty string, so both
                    // Numeric fields always get a number text.
                    value = r["Summe"] != DBNull.Value ? r["Summe"].ToString() : "0";
                    _listLabel.Fields.Add("Betrag", value, LlFieldType.Numeric);

                    value = r["Menge"] != DBNull.Value ? r["Menge"].ToString() : "0";
                    _listLabel.Fields.Add("Menge", value, LlFieldType.Numeric);

                    _listLabel.Fields.Add("RechnungStatus", r["Stat"].ToString(), LlFieldType.Text);

                    if (_firstTime)
                    {
                        SetEmptyProductDetailFields();
                        _firstTime = false;
                    }
                    else
                        _rows = _rows + 1;

                    e.IsLastRecord = (_productFields.Rows.Count == _rows);
                }
                else
                {
                    // Without rows only SetEmptyProductDetailFields runs, and the list ends on the
                    // first call.
                    SetEmptyProductDetailFields();
                    e.IsLastRecord = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Defines the product detail variables.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="combit.ListLabel17.DefineElementsEventArgs"/> instance containing event data.</param>
        private void DefineProductDetailVariables(Object sender, DefineElementsEventArgs e)
        {
            // This handler has no try block, so any exception here reaches the caller.
            float totalQuantity = 0;
            decimal totalSum = 0;

            // Both totals stay 0 when _productFields is null or has no rows.
            if (_productFields != null && _productFields.Rows.Count > 0)
            {
                // Only row 0's Betreff is checked. The sum then unboxes every row's Menge as
                // decimal, so each cell must hold a boxed decimal; an int or DBNull cell throws
                // InvalidCastException. For quantities 2.5 and 1 the total is 3.5, stored as a
                // float.
                if (!(DBNull.Value == _productFields.Rows[0]["Betreff"]))
                {
                    decimal total = _productFields.Rows.Cast<DataRow>().Select(r => (decimal)r["Menge"]).Sum();
                    totalQuantity = Convert.ToSingle(total);
                }

                // Guarded only by row 0's Datum, this total unboxes every Summe cell as decimal in
                // the same way and stays a decimal.
                if (!(DBNull.Value == _productFields.Rows[0]["Datum"]))
                {
                    totalSum = _productFields.Rows.Cast<DataRow>().Select(r => (decimal)r["Summe"]).Sum();
                }
            }

            // Lager is always passed as true by this handler.
            _listLabel.Variables.Add("Lager", true);
            _listLabel.Variables.Add("Artikelnummer", _product.CodeNr);
            _listLabel.Variables.Add("Gruppe", _product.Category);
            _listLabel.Variables.Add("Name", _product.Name);
            _listLabel.Variables.Add("Verkaufspreis", _product.SalesPrice);
            _listLabel.Variables.Add("MwSt", _product.VAT);
            _listLabel.Variables.Add("Einheit", _product.Unit);
            _listLabel.Variables.Add("Beschreibung", _product.Description);
            _listLabel.Variables.Add("Symbol", _product.PicID);
            // Strips one trailing null character from the picture path, so "a.png\0" becomes
            // "a.png". The change is written back to _product, so it outlives this call. The
            // IsNullOrEmpty check keeps Substring away from an empty string.
            if (!string.IsNullOrEmpty(_product.PicturePath))
            {
                // make sure there is not an end of string at the end of the filename
                if (_product.PicturePath.Substring(_product.PicturePath.Length - 1) == "\0")
                    _product.PicturePath = _product.PicturePath.Substring(0, _product.PicturePath.Length - 1);
            }
            _listLabel.Variables.Add("Bild", _product.PicturePath);
            _listLabel.Variables.Add("Seriennummer", _product.BarCodeNr);
            _listLabel.Variables.Add("VerfügbarDatum", _product.RegisterDate.ToShortDateString());
            _listLabel.Variables.Add("Lagerplatz", _product.StorehouseName);
            _listLabel.Variables.Add("Einkaufspreis", _product.PurchasePrice);
            _listLabel.Variables.Add("VKMin", _product.SalesPriceMin);
            _listLabel.Variables.Add("VKMax", _product.SalesPriceMax);
            _listLabel.Variables.Add("VKNettoBrutto", _product.SalesPriceType);
            _listLabel.Variables.Add("RabattMax", _product.Discount);
            _listLabel.Variables.Add("Lagerstand", _product.StockTot);
            _listLabel.Variables.Add("LagerMin", _product.StockMin);
            _listLabel.Variables.Add("LagerMax", _product.StockMax);
            // The article number and the supplier come only from the first distributor.
            // DistributorProductNr[0] is read whenever DistributorID has entries, so both lists
            // need at least one.
            _listLabel.Variables.Add("LieferantArtikelNummer", _product.DistributorID.Count > 0 ? _product.DistributorProductNr[0] : "");
            // Looks up the first distributor ID through a new DistributorDal on the configured
            // data source and removes each CRLF pair from its company name, so "A\r\nB" becomes
            // "AB" while a lone "\n" stays.
            _listLabel.Variables.Add("Lieferant", _product.DistributorID.Count > 0 ? new WelleNex.BusinessLayer.Distributor.DistributorDal(WelleNex.BusinessLayer.CommonCode.FullPathDataSource).GetDistributorByID(_product.DistributorID.FirstOrDefault()).CompanyName.Replace("\r\n", "") : "");
            _listLabel.Variables.Add("LagerVerwendung", _product.UseStock);

            _listLabel.Variables.Add("RabattNein", _product.Undiscountable);
            // Unavailability goes through GetLLBooleanValue and is the only variable here given an
            // explicit Boolean type.
            _listLabel.Variables.Add("NichtVerfügbar", GetLLBooleanValue(_product.Unavailability), LlFieldType.Boolean);
            _listLabel.Variables.Add("NichtVerfügbarDatum", _product.UnavailabilityDate.ToShortDateString());
            _listLabel.Variables.Add("Kommentar", _product.ShortComment);
            // These are the totals computed above; both are 0 when the table is null or empty or
            // the first-row guard fails.
            _listLabel.Variables.Add("TotalMenge", totalQuantity);
            _listLabel.Variables.Add("TotalBetrag", totalSum);
            _listLabel.Variables.Add("Subject", _product.Name); // Überschrift
            _listLabel.Variables.Add("Product.Field1", _product.Field1);
            _listLabel.Variables.Add("Product.Field2", _product.Field2);
            _listLabel.Variables.Add("Product.Field3", _product.Field3);
            _listLabel.Variables.Add("Product.Field4", _product.Field4);
            _listLabel.Variables.Add("Product.Field5", _product.Field5);
        }

        #endregion

        #endregion
    }
}
