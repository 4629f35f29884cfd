/*
 * Lays out, resets, fills and watches the input fields of the form for booking incoming invoices,
 * and checks the gross amount against the positions grid. SetEingabeFelder places each label,
 * control and optional button in a row of tlpEingabefelder and sets its visibility and tab order
 * from the matching entry in _manager.Eingabefelder. FillEingabefelder copies an Eingangsrechnung
 * into the controls, or hands over to ClearEingabefelder when given null. SetEvents and
 * RemoveEvents attach and detach the same change handlers. CompareSumme uses CalculateItems to
 * show one of two status labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using static WelleNex.BusinessLayer.CommonCode;

namespace WelleNex.Buchhaltung
{
    public partial class frmEingangsrechnungenBuchung : KryptonForm
    {
        /// <summary>
        /// For each field name it looks up the layout entry and uses its Nummer as the table row
        /// and its Visible flag for every control of that row. Label goes in column 0, input in
        /// column 1, and a button, where there is one, in column 2. TabIndex is Nummer + 1, so a
        /// field in row 3 gets tab index 4. Each name must exist in Eingabefelder, because field is
        /// dereferenced at once.
        /// </summary>
        public void SetEingabeFelder()
        {
            // The Vorlage row is one of two rows that also carry a button in column 2; the button
            // shares the row's visibility but keeps its own tab index.
            var field = _manager.Eingabefelder.Find(x => x.FeldName == "Vorlage");
            tlpEingabefelder.SetCellPosition(lblVorlage, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(cboVorlage, new TableLayoutPanelCellPosition(1, field.Nummer));
            tlpEingabefelder.SetCellPosition(btnVorlage, new TableLayoutPanelCellPosition(2, field.Nummer));
            lblVorlage.Visible = field.Visible;
            cboVorlage.Visible = field.Visible;
            cboVorlage.TabIndex = field.Nummer + 1;
            btnVorlage.Visible = field.Visible;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Rechnungssteller");
            tlpEingabefelder.SetCellPosition(lblRechnungssteller, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(cboRechnungssteller, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblRechnungssteller.Visible = field.Visible;
            cboRechnungssteller.Visible = field.Visible;
            cboRechnungssteller.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Rechnungsart");
            tlpEingabefelder.SetCellPosition(lblRechnungsart, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(cboRechnungsart, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblRechnungsart.Visible = field.Visible;
            cboRechnungsart.Visible = field.Visible;
            cboRechnungsart.TabIndex = field.Nummer + 1;

            // The layout key is spelled "Buchungsnummer", while the controls are named
            // lblBuchungssnummer and txtBuchungssnummer.
            field = _manager.Eingabefelder.Find(x => x.FeldName == "Buchungsnummer");
            tlpEingabefelder.SetCellPosition(lblBuchungssnummer, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtBuchungssnummer, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblBuchungssnummer.Visible = field.Visible;
            txtBuchungssnummer.Visible = field.Visible;
            txtBuchungssnummer.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Rechnungsnummer");
            tlpEingabefelder.SetCellPosition(lblRechnungsnummer, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtRechnungsnummer, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblRechnungsnummer.Visible = field.Visible;
            txtRechnungsnummer.Visible = field.Visible;
            txtRechnungsnummer.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Datum Posteingang");
            tlpEingabefelder.SetCellPosition(lblDatumPosteingang, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(dtpDatumPosteingang, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblDatumPosteingang.Visible = field.Visible;
            dtpDatumPosteingang.Visible = field.Visible;
            dtpDatumPosteingang.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Datum der Rechnung");
            tlpEingabefelder.SetCellPosition(lblDatumRechnung, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(dtpDatumRechnung, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblDatumRechnung.Visible = field.Visible;
            dtpDatumRechnung.Visible = field.Visible;
            dtpDatumRechnung.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Leistungszeitraum");
            tlpEingabefelder.SetCellPosition(lblLeistungszeitraum, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtLeistungszeitraum, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblLeistungszeitraum.Visible = field.Visible;
            txtLeistungszeitraum.Visible = field.Visible;
            txtLeistungszeitraum.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Kostenstelle");
            tlpEingabefelder.SetCellPosition(lblKostenstelle, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtKostenstelle, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblKostenstelle.Visible = field.Visible;
            txtKostenstelle.Visible = field.Visible;
            txtKostenstelle.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Kostenträger");
            tlpEingabefelder.SetCellPosition(lblKostentraeger, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtKostentraeger, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblKostentraeger.Visible = field.Visible;
            txtKostentraeger.Visible = field.Visible;
            txtKostentraeger.TabIndex = field.Nummer + 1;

            // Gruppe is the other row with a button in column 2, handled the same way as Vorlage.
            field = _manager.Eingabefelder.Find(x => x.FeldName == "Gruppe");
            tlpEingabefelder.SetCellPosition(lblGruppe, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(cboGruppe, new TableLayoutPanelCellPosition(1, field.Nummer));
            tlpEingabefelder.SetCellPosition(btnGruppe, new TableLayoutPanelCellPosition(2, field.Nummer));
            lblGruppe.Visible = field.Visible;
            cboGruppe.Visible = field.Visible;
            cboGruppe.TabIndex = field.Nummer + 1;
            btnGruppe.Visible = field.Visible;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Kommentar");
            tlpEingabefelder.SetCellPosition(lblKommentar, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtKommentar, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblKommentar.Visible = field.Visible;
            txtKommentar.Visible = field.Visible;
            txtKommentar.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Betrag Brutto");
            tlpEingabefelder.SetCellPosition(lblBetragBrutto, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtBetragBrutto, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblBetragBrutto.Visible = field.Visible;
            txtBetragBrutto.Visible = field.Visible;
            txtBetragBrutto.TabIndex = field.Nummer + 1;

            // The "MwSt Betrag" entry drives the controls whose label is named lblUStBetrag; the
            // percentage row below follows the same pairing.
            field = _manager.Eingabefelder.Find(x => x.FeldName == "MwSt Betrag");
            tlpEingabefelder.SetCellPosition(lblUStBetrag, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtMwStBetrag, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblUStBetrag.Visible = field.Visible;
            txtMwStBetrag.Visible = field.Visible;
            txtMwStBetrag.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "MwSt Prozentsatz");
            tlpEingabefelder.SetCellPosition(lblUStProzentsatz, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(cboUStProzentsatz, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblUStProzentsatz.Visible = field.Visible;
            cboUStProzentsatz.Visible = field.Visible;
            cboUStProzentsatz.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Fälligkeitsdatum");
            tlpEingabefelder.SetCellPosition(lblDatumFaelligkeit, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(dtpDatumFaelligkeit, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblDatumFaelligkeit.Visible = field.Visible;
            dtpDatumFaelligkeit.Visible = field.Visible;
            dtpDatumFaelligkeit.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Verwendungszweck");
            tlpEingabefelder.SetCellPosition(lblVerwendungszweck, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtVerwendungszweck, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblVerwendungszweck.Visible = field.Visible;
            txtVerwendungszweck.Visible = field.Visible;
            txtVerwendungszweck.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Blz / BIC");
            tlpEingabefelder.SetCellPosition(lblBlz, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtBlz, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblBlz.Visible = field.Visible;
            txtBlz.Visible = field.Visible;
            txtBlz.TabIndex = field.Nummer + 1;

            field = _manager.Eingabefelder.Find(x => x.FeldName == "Kto / IBAN");
            tlpEingabefelder.SetCellPosition(lblKonto, new TableLayoutPanelCellPosition(0, field.Nummer));
            tlpEingabefelder.SetCellPosition(txtKonto, new TableLayoutPanelCellPosition(1, field.Nummer));
            lblKonto.Visible = field.Visible;
            txtKonto.Visible = field.Visible;
            txtKonto.TabIndex = field.Nummer + 1;

            // The save button goes in column 1 of row Eingabefelder.Count. If the 19 fields set
            // above fill rows 0 to 18, the button sits in row 19, just under the last input.
            tlpEingabefelder.SetCellPosition(btnSaveNext, new TableLayoutPanelCellPosition(1, this._manager.Eingabefelder.Count));
        }

        /// <summary>
        /// Puts the form into its blank state for a new invoice: text fields are emptied, dates set
        /// to today, a booking number is proposed and the tax rate is set to the configured
        /// default.
        /// </summary>
        private void ClearEingabefelder()
        {
            cboRechnungssteller.Text = "";
            cboVorlage.Text = "";
            // Setting SelectedIndex to 0 needs at least one item in the invoice-type list.
            cboRechnungsart.SelectedIndex = 0;
            int newNumber;
            // With no entries yet, numbering starts at 1.
            if (_manager.Entrys.Count == 0)
                newNumber = 1;
            else
            {
                // The next number comes from the entry with the highest ID, not from the highest
                // Buchungsnummer. With ID 7 holding number 12 and ID 5 holding number 30, the
                // proposal is 13. If several entries share the highest ID, First takes the first
                // of them.
                int highestID =
                    _manager.Entrys.Max(x => x.ID);
                newNumber = _manager.Entrys.Where(arc => arc.ID == highestID).First().Buchungsnummer + 1;
            }
            // D4 pads to four digits, so 13 shows as "0013". Numbers above 9999 show all their
            // digits.
            txtBuchungssnummer.Text = newNumber.ToString("D4");
            txtRechnungsnummer.Text = "";
            dtpDatumPosteingang.Value = DateTime.Today;
            dtpDatumRechnung.Value = DateTime.Today;
            dtpDatumFaelligkeit.Value = DateTime.Today;
            txtLeistungszeitraum.Text = "";
            txtKostenstelle.Text = "";
            txtKostentraeger.Text = "";
            txtKonto.Text = "";
            txtBlz.Text = "";
            txtVerwendungszweck.Text = "";
            cboGruppe.Text = "";
            txtKommentar.Text = "";
            txtBetragBrutto.Text = "";
            txtMwStBetrag.Text = "";

            decimal result = 0;
            // If the setting cannot be parsed, result is 0 and the box shows 0.00. A setting of 19
            // shows as 19.00, with the current culture's decimal separator.
            bool success = decimal.TryParse(SettingsCache.GetDefaultMwSt(), out result);           
            cboUStProzentsatz.Text = result.ToString("N2");
        }

        /// <summary>
        /// Plain text boxes share TextBox_TextChanged, while the VAT amount and the gross amount
        /// each have their own handler. The supplier, group and tax-rate combos react both to
        /// selection and to typed text. The invoice-type combo reacts only to selection, and
        /// cboVorlage gets no handler here. Calling this twice without RemoveEvents in between
        /// attaches every handler twice.
        /// </summary>
        private void SetEvents()
        {
            gridZahlungen.CellValueChanged += gridZahlungen_CellValueChanged;
            gridPositionen.CellValueChanged += gridPositionen_CellValueChanged;
            gridSkonto.CellValueChanged += gridSkonto_CellValueChanged;

            txtVerwendungszweck.TextChanged += TextBox_TextChanged;
            txtBlz.TextChanged += TextBox_TextChanged;
            txtKonto.TextChanged += TextBox_TextChanged;
            txtMwStBetrag.TextChanged += MwstTextBox_TextChanged;
            txtBetragBrutto.TextChanged += BetragBruttoTextBox_TextChanged;
            txtKommentar.TextChanged += TextBox_TextChanged;
            txtLeistungszeitraum.TextChanged += TextBox_TextChanged;
            txtKostentraeger.TextChanged += TextBox_TextChanged;
            txtKostenstelle.TextChanged += TextBox_TextChanged;
            txtRechnungsnummer.TextChanged += TextBox_TextChanged;
            txtBuchungssnummer.TextChanged += TextBox_TextChanged;
            cboUStProzentsatz.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            cboUStProzentsatz.TextChanged += TextBox_TextChanged;
            cboGruppe.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            cboGruppe.TextChanged += TextBox_TextChanged;
            cboRechnungsart.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            cboRechnungssteller.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            cboRechnungssteller.TextChanged += TextBox_TextChanged;

            dtpDatumPosteingang.ValueChanged += DateTimePicker_ValueChanged;
            dtpDatumRechnung.ValueChanged += DateTimePicker_ValueChanged;
            dtpDatumFaelligkeit.ValueChanged += DateTimePicker_ValueChanged;
        }

        /// <summary>
        /// Mirrors SetEvents line for line, so both lists must stay in step. Removing a handler
        /// that is not attached does nothing.
        /// </summary>
        private void RemoveEvents()
        {
            gridZahlungen.CellValueChanged -= gridZahlungen_CellValueChanged;
            gridPositionen.CellValueChanged -= gridPositionen_CellValueChanged;
            gridSkonto.CellValueChanged -= gridSkonto_CellValueChanged;

            txtVerwendungszweck.TextChanged -= TextBox_TextChanged;
            txtBlz.TextChanged -= TextBox_TextChanged;
            txtKonto.TextChanged -= TextBox_TextChanged;
            txtMwStBetrag.TextChanged -= MwstTextBox_TextChanged;
            txtBetragBrutto.TextChanged -= BetragBruttoTextBox_TextChanged;
            txtKommentar.TextChanged -= TextBox_TextChanged;
            txtLeistungszeitraum.TextChanged -= TextBox_TextChanged;
            txtKostentraeger.TextChanged -= TextBox_TextChanged;
            txtKostenstelle.TextChanged -= TextBox_TextChanged;
            txtRechnungsnummer.TextChanged -= TextBox_TextChanged;
            txtBuchungssnummer.TextChanged -= TextBox_TextChanged;
            cboUStProzentsatz.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
            cboUStProzentsatz.TextChanged -= TextBox_TextChanged;
            cboGruppe.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
            cboGruppe.TextChanged -= TextBox_TextChanged;
            cboRechnungsart.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
            cboRechnungssteller.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
            cboRechnungssteller.TextChanged -= TextBox_TextChanged;

            dtpDatumPosteingang.ValueChanged -= DateTimePicker_ValueChanged;
            dtpDatumRechnung.ValueChanged -= DateTimePicker_ValueChanged;
            dtpDatumFaelligkeit.ValueChanged -= DateTimePicker_ValueChanged;
        }
        /// <summary>
        /// Copies a stored invoice into the controls; passing null resets the form through
        /// ClearEingabefelder instead.
        /// </summary>
        private void FillEingabefelder(Eingangsrechnung entry)
        {
            if (entry != null)
            {
                #region [Rechnungssteller]

                // A non-negative RechnungsstellerID, zero included, selects the supplier object
                // that GetRechnungssteller returns for that ID and type. A negative ID means the
                // supplier exists only as text, which goes straight into the combo's text.
                if (entry.RechnungsstellerID >= 0)
                {
                    cboRechnungssteller.SelectedItem = _manager.GetRechnungssteller(entry.RechnungsstellerID, entry.RechnungsstellerTyp);
                }
                else
                {
                    cboRechnungssteller.Text = entry.Rechnungssteller;
                }
                #endregion

                #region [Rechnungsart]
                // The invoice type is matched by ID, but the combo is given the type's Name, so
                // its items are expected to be the name strings. An ID with no matching type falls
                // back to the first item.
                IEnumerable<EingangsrechnungRechnungsart> list =
                        _manager.Rechnungsarten.Where(ard => ard.RechnungsartID == entry.RechnungsartID);
                if (list.Count() > 0)
                {
                    cboRechnungsart.SelectedItem = list.First().Name;
                }
                else
                {
                    cboRechnungsart.SelectedIndex = 0;
                }
                #endregion

                // Same four-digit padding as for a new booking number.
                txtBuchungssnummer.Text = entry.Buchungsnummer.ToString("D4");
                txtRechnungsnummer.Text = entry.Rechnungsnummer;
                dtpDatumPosteingang.Value = entry.DatumPosteingang;
                dtpDatumRechnung.Value = entry.DatumRechung;
                dtpDatumFaelligkeit.Value = entry.DatumFaelligkeit;
                txtLeistungszeitraum.Text = entry.Leistungszeitraum;
                txtKostenstelle.Text = entry.Kostenstelle;
                txtKostentraeger.Text = entry.Kostentraeger;
                txtKonto.Text = entry.Konto;
                txtBlz.Text = entry.Blz;
                txtVerwendungszweck.Text = entry.Verwendungszweck;
                cboGruppe.Text = entry.Gruppe;
                txtKommentar.Text= entry.Kommentar.ToString();
                // Amounts are written with N2, which adds group separators in many cultures;
                // 1234.5 can show as 1,234.50. CompareSumme parses this text again with
                // decimal.TryParse in the same culture.
                txtBetragBrutto.Text = entry.BetragBrutto.ToString("N2");
                txtMwStBetrag.Text = entry.MwStBetrag.ToString("N2");
                cboUStProzentsatz.Text = entry.MwStProzentsatz.ToString("N2");
            } else {
                this.ClearEingabefelder();
            }
        }

        /// <summary>
        /// Shows lblBetragOK when the gross amount typed in equals the total of the positions, and
        /// lblBetragNotOK when it differs.
        /// </summary>
        private void CompareSumme()
        {
            decimal betragBrutto = 0;
            bool success = decimal.TryParse(txtBetragBrutto.Text, out betragBrutto);
            // The positions total is worked out even when the gross amount cannot be parsed; it is
            // then not used.
            decimal summe = CalculateItems();

            // The grid must have more than one row. A grid holding a single row, such as only the
            // placeholder row for new input, counts as having no positions.
            if (success && gridPositionen.Rows.Count > 1)
            {
                // Exact decimal equality. Each position is already rounded to cents, so 100.00
                // against a total of 100.01 shows the not-OK label.
                if (summe == betragBrutto)
                {
                    lblBetragNotOK.Visible = false;
                    lblBetragOK.Visible = true;
                }
                else
                {
                    lblBetragNotOK.Visible = true;
                    lblBetragOK.Visible = false;
                }
            }
            else
            {
                // No parseable gross amount or no positions hides both labels, so neither OK nor
                // not-OK is claimed.
                lblBetragNotOK.Visible = false;
                lblBetragOK.Visible = false;
            }
        }

        /// <summary>
        /// Sums every position row as the amount in cell 5 times (1 + rate in cell 4 / 100),
        /// rounding each row to two places before adding. For example, 100.00 at 19 gives 119.00,
        /// and 10.05 at 19 gives 11.9595, rounded to 11.96. The result is 0 when no row qualifies.
        /// </summary>
        private decimal CalculateItems()
        {
            decimal summe = 0;
            foreach (DataGridViewRow dgvr in gridPositionen.Rows)
            {
                // Rows with an empty amount or rate cell, such as the placeholder row for new
                // input, are skipped rather than counted as zero.
                if (dgvr.Cells[5].Value != null && dgvr.Cells[4].Value != null)
                {
                    decimal bruttobetrag = 0;
                    bool success = decimal.TryParse(dgvr.Cells[5].Value.ToString(), out bruttobetrag);
                    decimal ust = 0;
                    // A row adds to the total only if both cells parse as decimals; a row with
                    // text in either cell adds nothing.
                    if (decimal.TryParse(dgvr.Cells[4].Value.ToString(), out ust) && success)
                    {
                        // AwayFromZero rounds exact halves upward in size. 2.50 at 5 gives 2.625,
                        // which becomes 2.63, where the default banker's rounding would give 2.62.
                        // Because each row is rounded before adding, the total can differ by cents
                        // from rounding the unrounded sum once.
                        summe += Math.Round(bruttobetrag * (1 + ust/100), 2, MidpointRounding.AwayFromZero);
                    }
                }
            }
            return summe;
        }
    }
}
