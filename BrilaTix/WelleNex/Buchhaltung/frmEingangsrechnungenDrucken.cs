/*
 * Lets the user print incoming invoices as a List & Label preview: all of them, only those with no
 * payment row, or only those with at least one, optionally narrowed to an invoice-date range and
 * one group. btnPrint_Click first calls PrepareListen, which fills Entrys and cuts the payment,
 * discount and position lists down to those invoices. CreateDataSet then turns these shared lists
 * into a main table and three child tables linked on the invoice ID, with GetFeld supplying each
 * main-table cell. The two check-box handlers only switch their filter controls on and off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using combit.ListLabel17;
using ComponentFactory.Krypton.Toolkit;

namespace WelleNex.Buchhaltung
{
    public partial class frmEingangsrechnungenDrucken : System.Windows.Forms.Form
    {
        /// <summary>
        /// Zahlungen, Skonti and Positionen hold only rows whose EingangsrechnungsID belongs to an
        /// invoice in Entrys; PrepareListen replaces all four lists on each print click.
        /// </summary>
        private List<EingangsrechnungZahlung> Zahlungen { get; set; }
        private List<EingangsrechnungSkonto> Skonti { get; set; }
        private List<EingangsrechnungPosition> Positionen { get; set; }
        private List<Eingangsrechnung> Entrys { get; set; }

        private EingangsrechnungenManager _manager;
        private System.Globalization.CultureInfo ci;
        /// <summary>
        /// Report engine for the last print; btnPrint_Click disposes it and creates a new one each
        /// time.
        /// </summary>
        internal ListLabel LL;

        #region Konstruktor & Variablendeklaration

        public frmEingangsrechnungenDrucken(EingangsrechnungenManager manager)
        {
            InitializeComponent();
            _manager = manager;

            Zahlungen = new List<EingangsrechnungZahlung>();
            Skonti = new List<EingangsrechnungSkonto>();
            Positionen = new List<EingangsrechnungPosition>();
            Entrys = new List<Eingangsrechnung>();

            // The group list is filled once from the manager's invoices: distinct, non-null
            // values, e.g. A, null, A, B gives A, B. With no manager or no invoice list it stays
            // empty.
            cboGruppe.Items.Clear();
            if (_manager != null && _manager.Entrys != null)
            {
                cboGruppe.Items.AddRange(_manager.Entrys.Select(x => x.Gruppe).Where(x => x != null).Distinct().ToArray());
            }
        }
        #endregion

        /// <summary>
        /// Returns false after showing a message when the filters leave no invoice. Otherwise it
        /// fills the child lists for those invoices and returns true. Steps run in order: radio
        /// choice, date filter, group filter, child lists.
        /// </summary>
        private bool PrepareListen()
        {
            if (radioAlle.Checked == true)
            {
                // A copy, so the RemoveAll calls below shrink only this form's list and not the
                // manager's.
                Entrys = new List<Eingangsrechnung>(_manager.Entrys);
            }
            else if (radioOffene.Checked == true)
            {
                // An invoice counts as open when no payment row at all refers to its ID, so one
                // payment of any amount moves it out of this selection.
                Entrys = _manager.Entrys.Where(eingangsrechnung => !_manager.Zahlungen.Select(x => x.EingangsrechnungsID).Distinct().Contains(eingangsrechnung.ID)).ToList();
            }
            else if (radioZahlungen.Checked == true)
            {
                // Exact complement of the open selection: invoices with at least one payment row.
                Entrys = _manager.Entrys.Where(eingangsrechnung => _manager.Zahlungen.Select(x => x.EingangsrechnungsID).Distinct().Contains(eingangsrechnung.ID)).ToList();
            }
            
            if (chkDatumFilter.Checked == true)
            {
                // Only the date parts are compared and both ends are inclusive: with 1 Mar to 31
                // Mar, an invoice dated 31 Mar 17:00 stays. A start after the end removes
                // everything and leads to the warning below.
                Entrys.RemoveAll( x => (x.DatumRechung.Date < dtpDatumVon.Value.Date || x.DatumRechung.Date > dtpDatumBis.Value.Date));
            }

            if (chkGruppeFilter.Checked == true)
            {
                // Exact, case-sensitive match against the combo text, so invoices with a null
                // group always drop out here.
                Entrys.RemoveAll( x => x.Gruppe != cboGruppe.Text );
            }

            if (Entrys.Count == 0)
            {
                MessageBox.Show("Für die von Ihnen gewählte Kombination aus Filtern gibt es keine Eingangsrechnungen!", "Warnung!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Children are restricted to the chosen invoice IDs. The relations added in
            // CreateDataSet create constraints, and a child row without a matching parent ID would
            // make Relations.Add throw.
            Zahlungen = _manager.Zahlungen.Where( eingangsrechnungZahlung => Entrys.Select(x => x.ID).Contains(eingangsrechnungZahlung.EingangsrechnungsID)).ToList();
            Skonti = _manager.Skonti.Where(eingangsrechnungSkonto => Entrys.Select(x => x.ID).Contains(eingangsrechnungSkonto.EingangsrechnungsID)).ToList();
            Positionen = _manager.Positionen.Where(eingangsrechnungPosition => Entrys.Select(x => x.ID).Contains(eingangsrechnungPosition.EingangsrechnungsID)).ToList();
            
            // Positions go into their table in ascending ID order.
            Positionen.Sort((a, b) => a.ID.CompareTo(b.ID));

            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Nothing is built or printed when the filters leave no invoice, and the previous LL
            // stays as it is.
            if (!PrepareListen())
            {
                return;
            }

            try
            {
                // Releases the engine from the previous print before replacing it.
                if (LL != null) LL.Dispose();
                LL = new ListLabel();
                // Registers the list extensions: lsr for the layout project, llp for project plus
                // data, llv for variables-only data.
                LL.FileExtensions.SetFileExtension(LlProject.List, LlFileType.Project, "lsr");
                LL.FileExtensions.SetFileExtension(LlProject.List, LlFileType.ProjectAndData, "llp");
                LL.FileExtensions.SetFileExtension(LlProject.List, LlFileType.DataOnlyVar, "llv");

                LL.AutoProjectFile = "Eingangsrechnungen.lsr";
                LL.DataSource = CreateDataSet();
                // Shows a preview at once, without the print options dialog.
                LL.AutoDestination = LlPrintMode.Preview;
                LL.AutoShowPrintOptions = false;
                
                LL.Print();
            }
            catch (ListLabelException exception)
            {
                // Only List & Label exceptions are shown here; errors from CreateDataSet or
                // PrepareListen, which runs outside the try, propagate to the caller.
                MessageBox.Show("Information: " + exception.Message + "\n\nThis information was generated by a List & Label custom exception.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Maps a field name from the manager's input fields to the value shown in the main table;
        /// names with no case return null.
        /// </summary>
        private object GetFeld( Eingangsrechnung eingangsrechnung, string feldname )
        {
            switch (feldname)
            {
                // A negative ID uses the supplier stored on the invoice itself; otherwise the
                // manager resolves it from ID and type and gives its name.
                case "Rechnungssteller" : return eingangsrechnung.RechnungsstellerID < 0 ? eingangsrechnung.Rechnungssteller : _manager.GetRechnungsstellerName(_manager.GetRechnungssteller(eingangsrechnung.RechnungsstellerID, eingangsrechnung.RechnungsstellerTyp));
                // First throws InvalidOperationException when no Rechnungsart carries the
                // invoice's RechnungsartID.
                case "Rechnungsart" : return _manager.Rechnungsarten.Where(x => x.RechnungsartID == eingangsrechnung.RechnungsartID).First().Name;
                // Pads to four digits, e.g. 37 becomes "0037".
                case "Buchungsnummer" : return eingangsrechnung.Buchungsnummer.ToString("D4");
                case "Rechnungsnummer": return eingangsrechnung.Rechnungsnummer;
                case "Datum Posteingang": return eingangsrechnung.DatumPosteingang.ToShortDateString();
                case "Datum der Rechnung": return eingangsrechnung.DatumRechung.ToShortDateString();
                case "Leistungszeitraum": return eingangsrechnung.Leistungszeitraum;
                case "Kostenstelle": return eingangsrechnung.Kostenstelle;
                case "Kostenträger": return eingangsrechnung.Kostentraeger;
                case "Gruppe": return eingangsrechnung.Gruppe;
                case "Kommentar": return eingangsrechnung.Kommentar.ToString();
                // N2 uses the current culture with two decimals: 1234.5 becomes "1.234,50" under
                // de-DE.
                case "Betrag Brutto": return eingangsrechnung.BetragBrutto.ToString("N2");
                case "MwSt Betrag": return eingangsrechnung.MwStBetrag.ToString("N2");
                case "MwSt Prozentsatz": return eingangsrechnung.MwStProzentsatz.ToString("N2");
                case "Kto / IBAN": return eingangsrechnung.Konto;
                case "Blz / BIC": return eingangsrechnung.Blz;
                case "Verwendungszweck": return eingangsrechnung.Verwendungszweck;
                case "Fälligkeitsdatum": return eingangsrechnung.DatumFaelligkeit.ToShortDateString();
                default: return null;
            }
        }

        /// <summary>
        /// Reads Entrys, Zahlungen, Skonti and Positionen as PrepareListen left them, so it must
        /// run after that call.
        /// </summary>
        private System.Data.DataSet CreateDataSet()
        {
            System.Data.DataSet dataSet = new System.Data.DataSet();

            //Haupttabelle
            System.Data.DataTable mainTable = new System.Data.DataTable();
            // Only ID is typed Int32. The field columns added below use Columns.Add(name), whose
            // default type is string, which matches the mostly formatted strings from GetFeld.
            mainTable.Columns.Add("ID", System.Type.GetType("System.Int32"));

            foreach (EingangsrechnungEingabefelder eingabefeld in _manager.Eingabefelder)
            {
                if (eingabefeld.Visible == false) continue;
                // Hidden fields and "Vorlage" get no column; two visible fields with the same
                // FeldName would make Columns.Add throw DuplicateNameException.
                if (eingabefeld.FeldName == "Vorlage") continue;
                mainTable.Columns.Add(eingabefeld.FeldName);
            }

            foreach (Eingangsrechnung eingangsrechnung in Entrys)
            {
                System.Data.DataRow row = mainTable.NewRow();
                row["ID"] = eingangsrechnung.ID;
                foreach (EingangsrechnungEingabefelder eingabefeld in _manager.Eingabefelder)
                {
                    // These skip rules must stay identical to the column loop above, or
                    // row[eingabefeld.FeldName] throws for a column that was never added.
                    if (eingabefeld.Visible == false) continue;
                    if (eingabefeld.FeldName == "Vorlage") continue;
                    // Each cell comes from GetFeld under the same name as its column.
                    row[eingabefeld.FeldName] = GetFeld(eingangsrechnung, eingabefeld.FeldName);
                }
                mainTable.Rows.Add(row);
            }

            dataSet.Tables.Add(mainTable);

            //Zahlungen
            System.Data.DataTable tabelleZahlungen = new System.Data.DataTable();
            // Payments keep their native DateTime and Decimal types, so formatting is left to the
            // report layout.
            tabelleZahlungen.Columns.Add("EingangsrechnungsID", System.Type.GetType("System.Int32"));
            tabelleZahlungen.Columns.Add("Datum", System.Type.GetType("System.DateTime"));
            tabelleZahlungen.Columns.Add("Konto", System.Type.GetType("System.String"));
            tabelleZahlungen.Columns.Add("Betrag", System.Type.GetType("System.Decimal"));
            tabelleZahlungen.Columns.Add("MwSt", System.Type.GetType("System.Decimal"));
            
            foreach ( EingangsrechnungZahlung eingangsrechnungZahlung in Zahlungen )
            {
                System.Data.DataRow row = tabelleZahlungen.NewRow();
                row["EingangsrechnungsID"] = eingangsrechnungZahlung.EingangsrechnungsID;
                row["Datum"] = eingangsrechnungZahlung.Datum;
                row["Konto"] = eingangsrechnungZahlung.Konto;
                row["Betrag"] = eingangsrechnungZahlung.Betrag;
                row["MwSt"] = eingangsrechnungZahlung.MwSt;
                tabelleZahlungen.Rows.Add(row);
            }

            dataSet.Tables.Add(tabelleZahlungen);

            //Skonti
            System.Data.DataTable tableSkonto = new System.Data.DataTable();
            // One row per discount entry, linked to its invoice like the payments.
            tableSkonto.Columns.Add("EingangsrechnungsID", System.Type.GetType("System.Int32"));
            tableSkonto.Columns.Add("Datum", System.Type.GetType("System.DateTime"));
            tableSkonto.Columns.Add("Prozentsatz", System.Type.GetType("System.Decimal"));
            tableSkonto.Columns.Add("Wert", System.Type.GetType("System.Decimal"));

            foreach (EingangsrechnungSkonto eingangsrechnungSkonto in Skonti)
            {
                System.Data.DataRow row = tableSkonto.NewRow();
                row["EingangsrechnungsID"] = eingangsrechnungSkonto.EingangsrechnungsID;
                row["Datum"] = eingangsrechnungSkonto.Datum;
                row["Prozentsatz"] = eingangsrechnungSkonto.Prozentsatz;
                row["Wert"] = eingangsrechnungSkonto.Wert;
                tableSkonto.Rows.Add(row);
            }

            dataSet.Tables.Add(tableSkonto);

            //Positionen
            System.Data.DataTable tabellePositionen = new System.Data.DataTable();
            // One row per invoice position, in the order sorted by PrepareListen.
            tabellePositionen.Columns.Add("EingangsrechnungsID", System.Type.GetType("System.Int32"));
            tabellePositionen.Columns.Add("Beschreibung", System.Type.GetType("System.String"));
            tabellePositionen.Columns.Add("Netto", System.Type.GetType("System.Decimal"));
            tabellePositionen.Columns.Add("MwSt", System.Type.GetType("System.Decimal"));

            foreach (EingangsrechnungPosition eingangsrechnungPosition in Positionen)
            {
                System.Data.DataRow row = tabellePositionen.NewRow();
                row["EingangsrechnungsID"] = eingangsrechnungPosition.EingangsrechnungsID;
                row["Beschreibung"] = eingangsrechnungPosition.Beschreibung.ToString();
                row["Netto"] = eingangsrechnungPosition.Netto;
                row["MwSt"] = eingangsrechnungPosition.MwSt;
                tabellePositionen.Rows.Add(row);
            }
            
            dataSet.Tables.Add(tabellePositionen);

            // Each relation makes ID the parent key, which also adds a unique constraint on ID:
            // duplicate invoice IDs in Entrys, or a child whose ID has no parent row, make this
            // call throw. The relations get generated default names.
            dataSet.Relations.Add(mainTable.Columns["ID"], tabelleZahlungen.Columns["EingangsrechnungsID"]);
            dataSet.Relations.Add(mainTable.Columns["ID"], tableSkonto.Columns["EingangsrechnungsID"]);
            dataSet.Relations.Add(mainTable.Columns["ID"], tabellePositionen.Columns["EingangsrechnungsID"]);

            return dataSet;
        }

        /// <summary>
        /// The group combo starts disabled and only takes input while the group filter is checked.
        /// </summary>
        private void chkGruppeFilter_CheckedChanged(object sender, EventArgs e)
        {
            if ( chkGruppeFilter.Checked == true){
                cboGruppe.Enabled = true;
            }
            else
            {
                cboGruppe.Enabled = false;
            }
        }

        /// <summary>
        /// Both date pickers start disabled and are switched together with the date filter check
        /// box.
        /// </summary>
        private void chkDatumFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDatumFilter.Checked == true)
            {
                dtpDatumVon.Enabled = true;
                dtpDatumBis.Enabled = true;
            }
            else
            {
                dtpDatumVon.Enabled = false;
                dtpDatumBis.Enabled = false;
            }
        }
    }
}
