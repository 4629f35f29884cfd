/*
 * Collects an incoming invoice from the form and hands it to the manager in a single Add call. The
 * header numbers are checked first, then the three grids (positions, payments, cash discounts) are
 * turned into lists, and the issuer text is matched against the manager's known issuers. Nothing
 * reaches Add unless every number and date parses, so bad input never leaves a partial entry.
 * After a save the form is emptied and the save button stays disabled until a change handler
 * enables it again. The positions grid computes each row's gross amount itself and keeps the total
 * checked against the invoice's gross amount through CompareSumme.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WelleNex.BusinessLayer;
using static WelleNex.BusinessLayer.CommonCode;

namespace WelleNex.Buchhaltung
{
    /// <summary>
    /// Buchungsmaske für Eingangsrechnungen: Kopf, Positionen, Zahlungen und Skonti werden über
    /// den Manager gespeichert; "Speichern und nächste Rechnung" leert danach die Maske.
    /// </summary>
    public partial class frmEingangsrechnungenBuchung
    {
        /// <summary>
        /// Set once in the constructor; it supplies the issuers, invoice types and existing entries
        /// for the combo boxes, and it receives the saved invoice.
        /// </summary>
        private EingangsrechnungenManager _manager;

        /// <summary>
        /// The combo boxes are filled before FillEingabefelder and SetEvents, so that SetEvents
        /// comes last in the setup, as it does after a save.
        /// </summary>
        public frmEingangsrechnungenBuchung(EingangsrechnungenManager manager)
        {
            InitializeComponent();
            _manager = manager;

            cboRechnungssteller.Items.AddRange(_manager.Rechnungssteller.ToArray());
            cboRechnungsart.Items.AddRange(_manager.Rechnungsarten.Select(x => x.Name).ToArray());
            // Group suggestions come from the groups already used by saved entries, with empty
            // values and duplicates dropped.
            cboGruppe.Items.AddRange(_manager.Entrys.Select(x => x.Gruppe).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray());
            // Tax rates that don't parse as numbers are skipped. The rest are shown with two
            // decimals in the current culture, so a setting of 19 appears as 19.00 or 19,00 and
            // parses back the same way at save time.
            foreach (string mwst in SettingsCache.GetMwSt())
            {
                decimal satz;
                if (decimal.TryParse(mwst, out satz))
                    cboUStProzentsatz.Items.Add(satz.ToString("N2"));
            }

            SetEingabeFelder();
            FillEingabefelder(null);
            SetEvents();
        }

        private void btnSaveNext_Click(object sender, EventArgs e)
        {
            Eingangsrechnung entry = new Eingangsrechnung();
            int buchungsnummer;
            decimal betragBrutto, mwStBetrag, mwStProzentsatz;
            // The checks short-circuit at the first failure. Empty amount fields count as 0
            // through TryParseBetrag, but the booking number goes through int.TryParse, so it must
            // always be filled.
            if (!int.TryParse(txtBuchungssnummer.Text, out buchungsnummer)
                || !TryParseBetrag(txtBetragBrutto.Text, out betragBrutto)
                || !TryParseBetrag(txtMwStBetrag.Text, out mwStBetrag)
                || !TryParseBetrag(cboUStProzentsatz.Text, out mwStProzentsatz))
            {
                MessageBox.Show("Bitte geben Sie bei Buchungsnummer, Betrag Brutto, MwSt Betrag und MwSt Prozentsatz Zahlen ein.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<EingangsrechnungPosition> positionen = new List<EingangsrechnungPosition>();
            List<EingangsrechnungZahlung> zahlungen = new List<EingangsrechnungZahlung>();
            List<EingangsrechnungSkonto> skonti = new List<EingangsrechnungSkonto>();
            // Betrag and Datum throw FormatException for a bad cell; catching it here aborts the
            // whole save before anything is stored. A date cell in a filled row is required,
            // because DateTime.Parse rejects empty text, while an empty amount cell counts as 0.
            try
            {
                foreach (DataGridViewRow row in Zeilen(gridPositionen))
                    positionen.Add(new EingangsrechnungPosition
                    {
                        Beschreibung = Convert.ToString(row.Cells[colPositionBeschreibung.Index].Value),
                        MwSt = Betrag(row.Cells[colPositionMwSt.Index]),
                        Netto = Betrag(row.Cells[colPositionNetto.Index])
                    });
                foreach (DataGridViewRow row in Zeilen(gridZahlungen))
                    zahlungen.Add(new EingangsrechnungZahlung
                    {
                        Datum = Datum(row.Cells[colZahlungDatum.Index]),
                        Konto = Convert.ToString(row.Cells[colZahlungKonto.Index].Value),
                        Betrag = Betrag(row.Cells[colZahlungBetrag.Index]),
                        MwSt = Betrag(row.Cells[colZahlungMwSt.Index])
                    });
                foreach (DataGridViewRow row in Zeilen(gridSkonto))
                    skonti.Add(new EingangsrechnungSkonto
                    {
                        Datum = Datum(row.Cells[colSkontoDatum.Index]),
                        Prozentsatz = Betrag(row.Cells[colSkontoProzentsatz.Index]),
                        Wert = Betrag(row.Cells[colSkontoWert.Index])
                    });
            }
            catch (FormatException)
            {
                MessageBox.Show("Bitte geben Sie bei Positionen, Zahlungen und Skonti gültige Beträge und Daten ein.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A known issuer is stored by ID and type; any other text as free text with ID -1.
            object rechnungssteller = _manager.Rechnungssteller.FirstOrDefault(x => _manager.GetRechnungsstellerName(x) == cboRechnungssteller.Text);
            entry.RechnungsstellerID = -1;
            entry.Rechnungssteller = cboRechnungssteller.Text;
            if (rechnungssteller is DistributorC)
            {
                entry.RechnungsstellerID = ((DistributorC)rechnungssteller).ID;
                entry.RechnungsstellerTyp = RechnungsstellerTyp.Lieferant;
            }
            else if (rechnungssteller is CustomerC)
            {
                entry.RechnungsstellerID = ((CustomerC)rechnungssteller).ID;
                entry.RechnungsstellerTyp = RechnungsstellerTyp.Kunde;
            }
            // A Rechnungsart must be selected; First throws when no name matches the selected
            // item.
            entry.RechnungsartID = _manager.Rechnungsarten.Where(x => x.Name == (string)cboRechnungsart.SelectedItem).First().RechnungsartID;
            entry.Buchungsnummer = buchungsnummer;
            entry.Rechnungsnummer = txtRechnungsnummer.Text;
            // Date drops the time part the pickers carry, so only the calendar day is stored.
            entry.DatumPosteingang = dtpDatumPosteingang.Value.Date;
            entry.DatumRechung = dtpDatumRechnung.Value.Date;
            entry.DatumFaelligkeit = dtpDatumFaelligkeit.Value.Date;
            entry.Leistungszeitraum = txtLeistungszeitraum.Text;
            entry.Kostenstelle = txtKostenstelle.Text;
            entry.Kostentraeger = txtKostentraeger.Text;
            entry.Konto = txtKonto.Text;
            entry.Blz = txtBlz.Text;
            entry.Verwendungszweck = txtVerwendungszweck.Text;
            entry.Gruppe = cboGruppe.Text;
            entry.Kommentar = txtKommentar.Text;
            entry.BetragBrutto = betragBrutto;
            entry.MwStBetrag = mwStBetrag;
            entry.MwStProzentsatz = mwStProzentsatz;

            _manager.Add(entry, positionen, zahlungen, skonti);

            // The clearing runs between RemoveEvents and SetEvents, and the button is disabled
            // just before SetEvents, so the form ends up empty with saving disabled.
            RemoveEvents();
            // A new group is added to the suggestions so that the next invoice can pick it;
            // Contains keeps the list free of duplicates.
            if (entry.Gruppe.Length > 0 && !cboGruppe.Items.Contains(entry.Gruppe))
                cboGruppe.Items.Add(entry.Gruppe);
            FillEingabefelder(null);
            gridPositionen.Rows.Clear();
            gridZahlungen.Rows.Clear();
            gridSkonto.Rows.Clear();
            // Runs after the grids are cleared so the sum check reflects the now empty positions.
            CompareSumme();
            btnSaveNext.Enabled = false;
            SetEvents();
        }

        /// <summary>
        /// Shows issuers by name instead of their type name.
        /// </summary>
        private void cboRechnungssteller_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = _manager.GetRechnungsstellerName(e.ListItem);
        }

        /// <summary>
        /// This handler and the ones below only enable saving; only the gross amount handler also
        /// reruns the sum check, because the total compares against that field.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            btnSaveNext.Enabled = true;
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSaveNext.Enabled = true;
        }

        private void DateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            btnSaveNext.Enabled = true;
        }

        private void MwstTextBox_TextChanged(object sender, EventArgs e)
        {
            btnSaveNext.Enabled = true;
        }

        private void BetragBruttoTextBox_TextChanged(object sender, EventArgs e)
        {
            btnSaveNext.Enabled = true;
            CompareSumme();
        }

        private void gridZahlungen_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            btnSaveNext.Enabled = true;
        }

        private void gridSkonto_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            btnSaveNext.Enabled = true;
        }

        /// <summary>
        /// Shows the row's gross amount (net plus tax, as CalculateItems sums it) and checks the
        /// total against the gross amount of the invoice.
        /// </summary>
        private void gridPositionen_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            btnSaveNext.Enabled = true;
            // Row index -1 is the header. Edits to the Brutto column are ignored, because this
            // handler writes that column itself and would otherwise react to its own change.
            if (e.RowIndex < 0 || e.ColumnIndex == colPositionBrutto.Index)
                return;
            DataGridViewRow row = gridPositionen.Rows[e.RowIndex];
            decimal netto, mwst;
            if (decimal.TryParse(Convert.ToString(row.Cells[colPositionNetto.Index].Value), out netto)
                && decimal.TryParse(Convert.ToString(row.Cells[colPositionMwSt.Index].Value), out mwst))
                row.Cells[colPositionBrutto.Index].Value = Math.Round(netto * (1 + mwst / 100), 2, MidpointRounding.AwayFromZero).ToString("N2");
            else
                row.Cells[colPositionBrutto.Index].Value = null;
            CompareSumme();
        }

        /// <summary>
        /// The filled rows of a grid (not the new row, not rows without any value).
        /// </summary>
        private static IEnumerable<DataGridViewRow> Zeilen(DataGridView grid)
        {
            // Convert.ToString turns a null cell into an empty string, so null and blank cells
            // both count as empty, and a row of only spaces is skipped.
            return grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow && row.Cells.Cast<DataGridViewCell>().Any(cell => Convert.ToString(cell.Value).Trim().Length > 0));
        }

        /// <summary>
        /// An empty amount is 0; other text must be a number.
        /// </summary>
        private static bool TryParseBetrag(string text, out decimal betrag)
        {
            // Zero is set first so that empty text yields true with 0. On a failed parse,
            // decimal.TryParse also leaves 0.
            betrag = 0;
            // Parsing uses the current culture, so the decimal and group separators follow the
            // user's regional settings.
            return text.Trim().Length == 0 || decimal.TryParse(text, out betrag);
        }

        /// <summary>
        /// Turns a failed parse into a FormatException, which btnSaveNext_Click catches to reject
        /// the whole save.
        /// </summary>
        private static decimal Betrag(DataGridViewCell cell)
        {
            decimal betrag;
            if (!TryParseBetrag(Convert.ToString(cell.Value), out betrag))
                throw new FormatException();
            return betrag;
        }

        private static DateTime Datum(DataGridViewCell cell)
        {
            // A blank or unreadable cell throws FormatException. The time of day is dropped, as it
            // is for the header dates.
            return DateTime.Parse(Convert.ToString(cell.Value), CultureInfo.CurrentCulture).Date;
        }
    }
}
