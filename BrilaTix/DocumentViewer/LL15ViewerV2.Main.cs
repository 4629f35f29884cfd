/*
 * Fills a List & Label preview with a business document or with one of four lists. Each public
 * call first stores the data the callbacks will read (the document, the customer, the reorder
 * items or a DataTable) and then calls PrintList. PrintList builds a fresh ListLabel, hooks the
 * variable and field handlers for that project and prints it in preview mode. The field handlers
 * share _rows and _firstTime: PrintList resets them, the first callback only declares the fields,
 * and each later callback hands over one record until IsLastRecord is set. The stored data stays
 * in the fields after printing until the next call replaces it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using combit.ListLabel17;
using WelleNex.BusinessLayer;
using WelleNex.DataAccessLayer;
using BrilaTix.BusinessLayer.Documents;
using BrilaTix.Products.UserControls;

namespace BrilaTix.DocumentViewer
{
    /// <summary>
    /// Zeigt Geschäftsdokumente (Angebot, Auftrag, Lieferschein, Rechnung, Gutschrift, Bestellung,
    /// Mahnung) und die Listen (Nachbestellliste, Kundendetail, Kundenliste, Artikeldetail) in der
    /// Vorschau. Jeder öffentliche Aufruf setzt die Daten, die die Callbacks lesen, und druckt die
    /// Vorlage mit ihnen in die Vorschau. Alle Dokumente nutzen die Hauptvorlage (RptMain.lst),
    /// die Listen je eine eigene Vorlage im Ordner reports.
    /// </summary>
    public partial class LL15ViewerV2 : UserControl
    {
        #region Variables ****************************************************

        /// <summary>
        /// The document project is the shared main report. The four list projects are file names in
        /// the report folder, combined once when the type is first used.
        /// </summary>
        private static readonly string LL_DOCUMENT_FILE = CommonCode.MAIN_REPORT_FILE;
        private static readonly string LL_STOCK_FILE = Path.Combine(CommonCode.REPORT_FOLDER, "Nachbestellliste.lst");
        private static readonly string LL_CUSTOMERDETAIL_FILE = Path.Combine(CommonCode.REPORT_FOLDER, "Kundendetail.lst");
        private static readonly string LL_CUSTOMERLIST_FILE = Path.Combine(CommonCode.REPORT_FOLDER, "Kundenliste.lst");
        private static readonly string LL_PRODUCTDETAIL_FILE = Path.Combine(CommonCode.REPORT_FOLDER, "Artikeldetail.lst");

        private System.ComponentModel.IContainer components = null;
        private ListLabelPreviewControl listLabelPreviewControl1;

        /// <summary>
        /// Für jeden Druck neu angelegt, damit keine Callbacks eines früheren Drucks mitlaufen.
        /// </summary>
        private ListLabel _listLabel;

        // Dokumente: _document und _documentObject sind dasselbe Dokument; _mahnung ist es nur bei
        // einer Mahnung.
        private Document _document;
        /// <summary>
        /// Same reference as _document, kept as object for the as-cast to Invoice in
        /// Define_InvoiceVariables; a null result there means the document is not an invoice.
        /// </summary>
        private object _documentObject;
        /// <summary>
        /// Set by the public call, not derived from the object; ShowDocument uses it to skip the
        /// customer lookup for a Bestellung.
        /// </summary>
        private Wizard.DocumentType _documentType;
        /// <summary>
        /// Null for every document except a DocMahnung, so every reader must test it before use.
        /// </summary>
        private DocMahnung _mahnung;
        private string _printerCopySubject = string.Empty;

        /// <summary>
        /// Kunde des Dokuments oder der Kundendetail-Liste.
        /// </summary>
        private CustomerC CurrentCustomer { get; set; }

        // Listen
        private IList<ReorderItem> _reorder;
        /// <summary>
        /// Shared by the customer detail and the customer list; each of those calls replaces the
        /// table before it prints.
        /// </summary>
        private DataTable _customerFields;
        /// <summary>
        /// Holds the decimal-typed copy built in ShowProductDetail, not the table the query
        /// returned.
        /// </summary>
        private DataTable _productFields;
        private ProductC _product;

        // Datensatzzähler der Feld-Callbacks: der erste Aufruf deklariert die Felder, jeder weitere
        // gibt einen Datensatz.
        private int _rows;
        /// <summary>
        /// True until the field callback has declared the fields once; PrintList sets it back to
        /// true for every print.
        /// </summary>
        private bool _firstTime;

        #endregion

        #region Creation *****************************************************

        public LL15ViewerV2()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listLabelPreviewControl1 = new ListLabelPreviewControl();
            this.SuspendLayout();
            // 
            // listLabelPreviewControl1
            // 
            this.listLabelPreviewControl1.BackColor = Color.FromArgb(101, 139, 188);
            this.listLabelPreviewControl1.CurrentPage = 0;
            this.listLabelPreviewControl1.Dock = DockStyle.Fill;
            this.listLabelPreviewControl1.Location = new Point(0, 0);
            this.listLabelPreviewControl1.Name = "listLabelPreviewControl1";
            this.listLabelPreviewControl1.Size = new Size(900, 500);
            this.listLabelPreviewControl1.SlideshowMode = false;
            this.listLabelPreviewControl1.TabIndex = 0;
            this.listLabelPreviewControl1.Text = "listLabelPreviewControl1";
            // 
            // LL15ViewerV2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listLabelPreviewControl1);
            this.Name = "LL15ViewerV2";
            this.Size = new Size(900, 500);
            this.ResumeLayout(false);
        }

        #endregion

        #region Public calls *************************************************

        public void ShowOffer(Offer offer)
        {
            // Each Show call runs Calculate before printing, so the callbacks read the values it
            // leaves on the document.
            offer.Calculate();
            ShowDocument(offer, Wizard.DocumentType.Angebot);
        }

        public void ShowContract(Contract contract)
        {
            contract.Calculate();
            ShowDocument(contract, Wizard.DocumentType.Auftrag);
        }

        public void ShowDeliveryNote(DeliveryNote deliveryNote)
        {
            deliveryNote.Calculate();
            ShowDocument(deliveryNote, Wizard.DocumentType.Lieferschein);
        }

        /// <summary>
        /// Rechnung: Invoice.Calculate bildet auch den offenen Betrag und die Anzahlungszeilen aus
        /// den Zahlungen der Rechnung (ID) in der Datenbank.
        /// </summary>
        public void ShowInvoice(Invoice invoice)
        {
            invoice.Calculate();
            ShowDocument(invoice, Wizard.DocumentType.Rechnung);
        }

        public void ShowCreditNote(CreditNote creditNote)
        {
            creditNote.Calculate();
            ShowDocument(creditNote, Wizard.DocumentType.Gutschrift);
        }

        /// <summary>
        /// Bestellung beim Lieferanten (CustomerID ist der Lieferant); es gibt keinen Kunden.
        /// </summary>
        public void ShowOrder(Order order)
        {
            order.Calculate();
            ShowDocument(order, Wizard.DocumentType.Bestellung);
        }

        public void ShowMahnung(DocMahnung mahnung)
        {
            mahnung.Calculate();
            ShowDocument(mahnung, Wizard.DocumentType.Mahnung);
        }

        /// <summary>
        /// Nachbestellliste: eine Zeile je Artikel.
        /// </summary>
        public void ShowStockList(IList<ReorderItem> reorder)
        {
            // The list is kept by reference and read during Print. The stock list passes no
            // variables handler, so this class registers no variables for that project.
            _reorder = reorder;
            PrintList(LL_STOCK_FILE, null, DefineStockFields);
        }

        /// <summary>
        /// Kundendetail: der Kunde mit Umsatz, offenem Betrag und Mahnstatus, und eine Zeile je
        /// Rechnungsposition seiner Rechnungen.
        /// </summary>
        public void ShowCustomerDetail(int customerId)
        {
            // The customer is kept exactly as GetCustomerByID returns it, without the
            // empty-customer fallback that ShowDocument applies.
            CurrentCustomer = new CustomerDal(CommonCode.FullPathDataSource).GetCustomerByID(customerId);
            // The inner join keeps only invoices that have a head row. The left joins keep an
            // invoice without positions (one row with empty position columns) and a position
            // without a matching product (empty Artikel). Sorting by date, then invoice ID, then
            // position ID keeps the positions of one invoice together in ID order. The single ?
            // takes customerId.
            _customerFields = GetData("SELECT InRptHeads.Betreff, InRptHeads.Datum, Invoices.GesSumNetto, Invoices.GesamtBetrag, Invoices.OffeneBetrag, "
                + "Invoices.Typ, Invoices.Stat, Invoices.TotMwst, Invoices.MahnStatus, Products.[Name] AS Artikel, InRptDetails.Betrag, InRptDetails.Menge, "
                + "InRptDetails.Einheit, InRptDetails.Summe, InRptDetails.Rabatt AS perRabatt "
                + "FROM ((Invoices INNER JOIN InRptHeads ON InRptHeads.REID = Invoices.ID) LEFT JOIN InRptDetails ON InRptDetails.REID = Invoices.ID) "
                + "LEFT JOIN Products ON Products.ID = InRptDetails.ProdID WHERE Invoices.KundeID = ? ORDER BY InRptHeads.Datum, Invoices.ID, InRptDetails.ID", customerId);
            PrintList(LL_CUSTOMERDETAIL_FILE, DefineCustomerDetailVariables, DefineCustomerDetailFields);
        }

        /// <summary>
        /// Kundenliste: alle Kunden nach Kundennummer; Spalte Customer ist der Anzeigename.
        /// </summary>
        public void ShowCustomerList()
        {
            // Every column of Customers is loaded. The query has no display name, so the added
            // Customer column is filled row by row before printing.
            _customerFields = GetData("SELECT * FROM Customers ORDER BY Nummer");
            _customerFields.Columns.Add("Customer", typeof(string));
            // Each row builds a throwaway CustomerC from the DBNullStr values of Firma, Nachname
            // and Vorname, only to read its Name.
            foreach (DataRow r in _customerFields.Rows)
                r["Customer"] = new CustomerC { Firma = r["Firma"].DBNullStr(), Nachname = r["Nachname"].DBNullStr(), Vorname = r["Vorname"].DBNullStr() }.Name;
            PrintList(LL_CUSTOMERLIST_FILE, DefineCustomerListVariables, DefineCustomerListFields);
        }

        /// <summary>
        /// Artikeldetail: der Artikel und eine Zeile je Rechnungsposition mit diesem Artikel.
        /// </summary>
        public void ShowProductDetail(ProductC product)
        {
            // Only product.ID goes into the query; the whole object is kept in _product for the
            // callbacks.
            _product = product;
            DataTable table = GetData("SELECT InRptHeads.Betreff, InRptHeads.Datum, Invoices.KundeName, InRptDetails.Summe, InRptDetails.Menge, Invoices.Stat "
                + "FROM (InRptDetails INNER JOIN Invoices ON Invoices.ID = InRptDetails.REID) INNER JOIN InRptHeads ON InRptHeads.REID = Invoices.ID "
                + "WHERE InRptDetails.ProdID = ? ORDER BY InRptHeads.Datum, InRptDetails.ID", product.ID);
            // The totals unbox Menge and Summe as decimal, so both columns are held as decimal.
            _productFields = table.Clone();
            // A column's DataType can only be changed while its table holds no rows. That is why
            // the schema is cloned first and converted before any row is copied.
            _productFields.Columns["Menge"].DataType = typeof(decimal);
            _productFields.Columns["Summe"].DataType = typeof(decimal);
            // Rows.Add converts each ItemArray value to the new column type. DBNull stays DBNull,
            // and a value that can't become a decimal makes the call throw.
            foreach (DataRow r in table.Rows)
                _productFields.Rows.Add(r.ItemArray);
            PrintList(LL_PRODUCTDETAIL_FILE, DefineProductDetailVariables, DefineProductDetailFields);
        }

        #endregion

        #region Methods ******************************************************

        private void ShowDocument(Document document, Wizard.DocumentType documentType)
        {
            // All of these fields are set before PrintList, because the callbacks run inside Print
            // and read them there.
            _document = document;
            _documentObject = document;
            _documentType = documentType;
            _mahnung = document as DocMahnung;
            // An unknown customer (or the supplier of an order) leaves the customer variables empty.
            CurrentCustomer = (documentType == Wizard.DocumentType.Bestellung ? null
                : new CustomerDal(CommonCode.FullPathDataSource).GetCustomerByID(document.CustomerID)) ?? new CustomerC();
            // Every document type uses the same project and the same two handlers; the differences
            // between types are read from the stored fields inside the callbacks.
            PrintList(LL_DOCUMENT_FILE, DefineVariables, DefineDocumentFields);
        }

        /// <summary>
        /// Druckt die Vorlage in die Vorschau; die Callbacks beginnen wieder bei Zeile 0.
        /// </summary>
        private void PrintList(string projectFile, DefineVariablesHandler variables, DefineFieldsHandler fields)
        {
            // Reset on every print; a _rows value left over from an earlier print would start the
            // item index past the first position.
            _rows = 0;
            _firstTime = true;
            // The previous ListLabel is disposed together with its handlers before the new
            // instance takes over the preview control.
            if (_listLabel != null) _listLabel.Dispose();
            _listLabel = new ListLabel();
            _listLabel.PreviewControl = listLabelPreviewControl1;
            try
            {
                // Viewer-ZoomFactor in the settings is the zoom (percent) of the preview; a missing or
                // unparsable value keeps the page width.
                listLabelPreviewControl1.SetZoom(LlZoomMode.Factor, double.Parse(CommonCode.SettingsCache.GetValue("Viewer", "ZoomFactor")));
            }
            catch
            { }
            // A null handler, as the stock list passes, means no variables are registered.
            if (variables != null)
                _listLabel.DefineVariables += variables;
            _listLabel.DefineFields += fields;
            // Print runs the project into listLabelPreviewControl1 in preview mode and calls the
            // handlers hooked above while it runs.
            _listLabel.Print(LlProject.List, projectFile, false, LlPrintMode.Preview);
        }

        private static DataTable GetData(string sql, params object[] values)
        {
            // The Jet connection string is filled with the database path on every call.
            // WithConnection wraps the query, and values are handed to GetDataTable for the ?
            // placeholders of the SQL.
            var access = new OleDbDataAccess(string.Format(OleDbDataAccess.JET_CONNECTION_STRING, CommonCode.FullPathDataSource));
            return access.WithConnection(() => access.GetDataTable(sql, values));
        }

        /// <summary>
        /// Die Variablen, die nur eine Rechnung hat (Fälligkeit, Anzahlungen und offener Betrag);
        /// andere Dokumente bekommen sie leer, eine Mahnung die Fälligkeit der Mahnung.
        /// </summary>
        private void Define_InvoiceVariables()
        {
            // A null from this cast means another document type; the three Anzahlung variables
            // then become empty text.
            Invoice invoice = _documentObject as Invoice;
            // An invoice uses its own ShowMaturity, and a Mahnung uses ShowFaelligkeitsDatum.
            // Every other document gets false, which GetLLBooleanValue turns into "N".
            bool showMaturity = invoice != null ? invoice.ShowMaturity : _mahnung != null && _mahnung.ShowFaelligkeitsDatum;
            _listLabel.Variables.Add("ZeigeFaelligkeitsDatum", GetLLBooleanValue(showMaturity), LlFieldType.Boolean);
            _listLabel.Variables.Add("AnzahlungText", invoice != null ? invoice.AnzahlungText : "", LlFieldType.Text);
            _listLabel.Variables.Add("AnzahlungWert", invoice != null ? invoice.AnzahlungAmount : "", LlFieldType.Text);
            // The open amount is formatted with two decimals in the current culture and passed as
            // text, not as a number.
            _listLabel.Variables.Add("AnzahlungOffen", invoice != null ? invoice.OffenerBetrag.ToString("N2") : "", LlFieldType.Text);
        }

        /// <summary>
        /// Die Positionen des Dokuments, eine je Datensatz; Einzelpreis und Summe netto oder brutto
        /// nach UseNettoAmout, mit zwei Nachkommastellen wie die Summen des Dokuments.
        /// </summary>
        private void DefineDocumentFields(Object sender, DefineElementsEventArgs e)
        {
            try
            {
                // The item list is read again on every callback and indexed by _rows.
                List<DocumentItem> items = _document.DocumentItems;
                if (items.Count > 0)
                {
                    // row holds _rows from before it is advanced, so the first two callbacks both
                    // read items[0].
                    int row = _rows;
                    DocumentItem item = items[row];

                    // Position numbers are one-based: items[0] is position 1.
                    _listLabel.Fields.Add("Positionsnummer", row + 1);
                    _listLabel.Fields.Add("Kapitelname", item.MainGroup, LlFieldType.Text);
                    _listLabel.Fields.Add("Artikelnummer", item.Number, LlFieldType.Text);
                    _listLabel.Fields.Add("Artikelname", item.Name, LlFieldType.Text);
                    _listLabel.Fields.Add("Artikelbeschreibung", item.Description.ForLL(), LlFieldType.Text);
                    _listLabel.Fields.Add("Menge", item.Quantity);
                    _listLabel.Fields.Add("Einheit", item.Unit, LlFieldType.Text);
                    // Without UseNettoAmout the unit price gets its VAT added and is rounded to
                    // two decimals. Either way it is formatted N2 and passed as text declared
                    // Numeric.
                    _listLabel.Fields.Add("Einzelpreis", (_document.UseNettoAmout ? item.Price : Math.Round(item.Price * (1 + item.VAT / 100), 2)).ToString("N2"), LlFieldType.Numeric);
                    _listLabel.Fields.Add("Rabatt", item.Discount);
                    _listLabel.Fields.Add("MwSt", item.VAT);
                    // Summe uses the same switch as Einzelpreis, so the price and the total of a
                    // line are either both net or both gross.
                    _listLabel.Fields.Add("Summe", (_document.UseNettoAmout ? item.AmountNetto : item.AmountBrutto).ToString("N2"), LlFieldType.Numeric);

                    // On the first callback the real item fields are followed by the same names
                    // added empty, so that call only declares names and types and leaves _rows at
                    // 0. Every later callback advances _rows after adding its item.
                    if (_firstTime)
                    {
                        SetEmptyDocumentFields();
                        _firstTime = false;
                    }
                    else
                        _rows = _rows + 1;

                    // With three items: call 1 declares the fields, calls 2, 3 and 4 hand over
                    // items 0, 1 and 2 and leave _rows at 1, 2 and 3. After call 4 _rows equals
                    // Count and the list ends.
                    e.IsLastRecord = (items.Count == _rows);
                }
                else
                {
                    // With no items the fields are declared empty, and the list ends on the first
                    // callback.
                    SetEmptyDocumentFields();
                    e.IsLastRecord = true;
                }
            }
            catch (Exception exc)
            {
                // Any exception is shown as an information message and not rethrown; IsLastRecord
                // then keeps whatever value it had.
                MessageBox.Show(exc.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// LL-Wert eines Boolean-Felds: "Y" oder "N".
        /// </summary>
        private static string GetLLBooleanValue(bool value)
        {
            return value ? "Y" : "N";
        }

        private void SetEmptyDocumentFields()
        {
            // These names and types must match those in DefineDocumentFields, because the first
            // callback declares them with this method.
            _listLabel.Fields.Add("Positionsnummer", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Kapitelname", "", LlFieldType.Text);
            _listLabel.Fields.Add("Artikelnummer", "", LlFieldType.Text);
            _listLabel.Fields.Add("Artikelname", "", LlFieldType.Text);
            _listLabel.Fields.Add("Artikelbeschreibung", "", LlFieldType.Text);
            _listLabel.Fields.Add("Menge", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Einheit", "", LlFieldType.Text);
            _listLabel.Fields.Add("Einzelpreis", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Rabatt", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("MwSt", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Summe", "", LlFieldType.Numeric);
        }

        private void SetEmptyStockFields()
        {
            _listLabel.Fields.Add("Lieferant", "", LlFieldType.Text);
            _listLabel.Fields.Add("LieferantenArtikelNr", "", LlFieldType.Text);
            _listLabel.Fields.Add("Artikelnummer", "", LlFieldType.Text);
            _listLabel.Fields.Add("Name", "", LlFieldType.Text);
            _listLabel.Fields.Add("Lagerstand", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("MinLagerstand", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("MaxLagerstand", "", LlFieldType.Numeric);
        }

        private void SetEmptyCustomerDetailFields()
        {
            _listLabel.Fields.Add("Rechnungen.Betreff", "", LlFieldType.Text);
            _listLabel.Fields.Add("Rechnungen.Datum", "", LlFieldType.Text);
            _listLabel.Fields.Add("Rechnungen.Netto", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Rechnungen.Brutto", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Rechnungen.OffenerBetrag", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Rechnungen.Typ", "", LlFieldType.Text);
            _listLabel.Fields.Add("Rechnungen.Status", "", LlFieldType.Text);
            _listLabel.Fields.Add("Rechnungen.Mwst", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Rechnungen.MahnStatus", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Positionen.Artikel", "", LlFieldType.Text);
            _listLabel.Fields.Add("Positionen.Betrag", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Positionen.Menge", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Positionen.Einheit", "", LlFieldType.Text);
            _listLabel.Fields.Add("Positionen.Summe", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Positionen.Rabatt", "", LlFieldType.Numeric);
        }

        private void SetEmptyCustomerListFields()
        {
            // All customer text fields are declared as Text in one loop. Zahlungsbedingungen is
            // the only RTF field, and the four after it are Numeric.
            foreach (string name in new[] { "KundenNummer", "Kundenname", "Firma", "Kontaktperson", "Titel", "Straße", "PLZ", "Ort", "Land",
                "Telefon", "Telefax", "TelefonPrivat", "Mobil", "Email", "Homepage", "Kommentar", "Anrede", "UID", "Gruppe", "SteuerNummer",
                "LieferAdresse", "Nachname", "Vorname", "KundenFeld1Name", "KundenFeld2Name", "KundenFeld3Name", "KundenFeld4Name",
                "KundenFeld5Name", "KundenFeld1Wert", "KundenFeld2Wert", "KundenFeld3Wert", "KundenFeld4Wert", "KundenFeld5Wert" })
                _listLabel.Fields.Add(name, "", LlFieldType.Text);
            _listLabel.Fields.Add("Zahlungsbedingungen", "", LlFieldType.RTF);
            _listLabel.Fields.Add("Rabatt", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("keineMahnungen", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Symbol", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("FirmaOderPrivat", "", LlFieldType.Numeric);
        }

        private void SetEmptyProductDetailFields()
        {
            _listLabel.Fields.Add("Rechnungsnummer", "", LlFieldType.Text);
            _listLabel.Fields.Add("Datum", "", LlFieldType.Text);
            _listLabel.Fields.Add("Kunde", "", LlFieldType.Text);
            _listLabel.Fields.Add("Betrag", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("Menge", "", LlFieldType.Numeric);
            _listLabel.Fields.Add("RechnungStatus", "", LlFieldType.Text);
        }

        #endregion
    }
}
