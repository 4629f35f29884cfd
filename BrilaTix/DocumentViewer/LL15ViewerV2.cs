/*
 * Fills the List & Label variable collection for one document print or preview. It runs as a
 * define-elements event handler: it first calls Define_InvoiceVariables, then adds header,
 * customer, dunning, chapter, VAT and surcharge variables. These values come from the fields
 * _document, _documentObject, _mahnung, CurrentCustomer and _printerCopySubject, and from
 * SettingsCache. Most variables are registered in both branches of each document-type or amount
 * decision, with empty strings where they do not apply, so the report template finds those names
 * for any document type. Any exception is reported in a message box and swallowed, so variables
 * after the failing step are not defined.
 */
using System;
using System.Linq;
using SettingsCache = WelleNex.BusinessLayer.CommonCode.SettingsCache;
using combit.ListLabel17;
using WelleNex.BusinessLayer;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;
using BrilaTix.BusinessLayer.Documents;
using WelleNex.KingReminder.BusinessLayer;

namespace BrilaTix.DocumentViewer
{
    public partial class LL15ViewerV2 : UserControl
    {
        /// <summary>
        /// Event handler that registers the report variables; sender and e are not read. The
        /// variables are added to _listLabel.Variables in the order below, after those from
        /// Define_InvoiceVariables.
        /// </summary>
        private void DefineVariables(Object sender, DefineElementsEventArgs e)
        {
            // Read once and reused to blank NettoText, MwSt.Text, NettoSumme and MwSt.Summe for a
            // small business; the IstKleinstunternehmer variable below queries the setting again
            // on its own.
            bool istKleinunternehmer = SettingsCache.IstKleinunternehmer();
            try
            {
                // Runs before any variable below is added, so its variables are defined first.
                Define_InvoiceVariables();
                // Only orders look up the supplier-side customer number; every other type gets an
                // empty KundennummerLieferant so the name still exists.
                if (_documentType == Wizard.DocumentType.Bestellung)
                {
                    int customerId = _document.CustomerID;
                    WelleNex.BusinessLayer.DistributorC customer = null;
                    // A CustomerID of zero or less skips the database lookup; a null lookup result
                    // also leads to an empty number in the next step.
                    if (customerId > 0) customer = new WelleNex.BusinessLayer.Distributor.DistributorDal
                    (WelleNex.BusinessLayer.CommonCode.FullPathDataSource).GetDistributorByID(customerId);
                    string kundennummerLieferant = (customer == null) ? "" : customer.MyCustomerNumber;
                    _listLabel.Variables.Add("KundennummerLieferant", kundennummerLieferant, LlFieldType.Text);
                }
                else
                    _listLabel.Variables.Add("KundennummerLieferant", String.Empty, LlFieldType.Text);
                _listLabel.Variables.Add("Betreff", _document.Subject, LlFieldType.Text);
                string betreffText = "";
                string betreffNr = "";
                // Splits the subject at its first digit character, for example "Angebot A-105":
                // the first digit is at index 10, so BetreffText becomes "Angebot A-" and
                // BetreffNummer "105". A subject with no digit leaves both empty, and a null
                // Subject throws here, ending in the catch block.
                for (int i = 0;i< _document.Subject.Length;i++)
                {
                    int value = 0;
                    if (int.TryParse(_document.Subject[i].ToString(),out value))
                    {
                        betreffText = _document.Subject.Substring(0, i);
                        betreffNr = _document.Subject.Substring(i, _document.Subject.Length - i);
                        break;
                    }
                }
                _listLabel.Variables.Add("BetreffText", betreffText, LlFieldType.Text);
                _listLabel.Variables.Add("BetreffNummer", betreffNr, LlFieldType.Text);
                _listLabel.Variables.Add("Referenz", _document.Referenz, LlFieldType.Text);
                _listLabel.Variables.Add("DruckKopie", _printerCopySubject, LlFieldType.Text);
                _listLabel.Variables.Add("Leistungszeitraum", _document.Leistungszeitraum, LlFieldType.Text);
                _listLabel.Variables.Add("Bearbeiter", _document.Editor, LlFieldType.Text);

                _listLabel.Variables.Add("Waehrung", _document.Currency, LlFieldType.Text);
                _listLabel.Variables.Add("Datum", this._document.Date.ToShortDateString());
                // The discount column header is shown when there is more than one discount entry
                // or any non-zero net discount; otherwise the template gets an empty header.
                _listLabel.Variables.Add("RabattKopfzeile",
                    (_document.Discounts.Count > 1 || _document.DiscountNetto != 0) ? "Rabatt" : "", LlFieldType.Text);

                // The VAT column header only appears when the document carries more than one VAT
                // entry.
                _listLabel.Variables.Add("MwSt.Kopfzeile", _document.VATs.Count > 1 ? "MwSt" : "", LlFieldType.Text);
                _listLabel.Variables.Add("Vortext", _document.Vortext, LlFieldType.Memo);
                _listLabel.Variables.Add("Zahlungsbedingungen", _document.PayConditions, LlFieldType.Memo);
                _listLabel.Variables.Add("ExtraText", _document.ExtraText, LlFieldType.Memo);
                _listLabel.Variables.Add("ExtraTextTitel", WelleNex.BusinessLayer.CommonCode.SettingsCache.GetExtraText(), LlFieldType.Text);
                _listLabel.Variables.Add("Schlusstext", _document.Schlusstext, LlFieldType.Memo);
                // The logo flag is passed as the strings "Y" or "N" with Boolean type.
                _listLabel.Variables.Add("ZeigeLogo", _document.ShowLogo ? "Y" : "N" , LlFieldType.Boolean);
                _listLabel.Variables.Add("IstKleinstunternehmer", SettingsCache.IstKleinunternehmer());
                _listLabel.Variables.Add("ZusatzVorlage", _document.Template, LlFieldType.Text);

                // Each flag is an independent type test on _documentObject, rendered by
                // bool.ToString as "True" or "False".
                _listLabel.Variables.Add("DokumentTyp.Angebot", (_documentObject is BrilaTix.BusinessLayer.Documents.Offer).ToString(), LlFieldType.Boolean);
                _listLabel.Variables.Add("DokumentTyp.Auftrag", (_documentObject is Contract).ToString(), LlFieldType.Boolean);
                _listLabel.Variables.Add("DokumentTyp.Lieferschein", (_documentObject is DeliveryNote).ToString(), LlFieldType.Boolean);
                _listLabel.Variables.Add("DokumentTyp.Rechnung", (_documentObject is Invoice).ToString(), LlFieldType.Boolean);
                _listLabel.Variables.Add("DokumentTyp.Gutschrift", (_documentObject is CreditNote).ToString(), LlFieldType.Boolean);
                _listLabel.Variables.Add("DokumentTyp.Bestellung", (_documentObject is Order).ToString(), LlFieldType.Boolean);
                _listLabel.Variables.Add("DokumentTyp.Mahnung", (_documentObject is DocMahnung).ToString(), LlFieldType.Boolean);

                _listLabel.Variables.Add("DokumentTyp", _documentType.ToString(), LlFieldType.Text);
                // Reuses the digit part split off the subject above, so DokumentNummer always
                // equals BetreffNummer.
                _listLabel.Variables.Add("DokumentNummer", betreffNr, LlFieldType.Text);
               

                _listLabel.Variables.Add("Kunde.Adresse", _document.Adress, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Nummer", CurrentCustomer.Nummer, LlFieldType.Text);
                // Windows line breaks are reduced to "\n" so multi-line names and addresses print
                // as separate lines.
                _listLabel.Variables.Add("Kunde.Firma", _document.CustomerName.Replace("\r\n", "\n"), LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Land", _document.Country, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Lieferadresse", _document.DeliveryAdress.Replace("\r\n", "\n"), LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Email", CurrentCustomer.Email, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Fax", CurrentCustomer.Telefax, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.TelefonPrivat", CurrentCustomer.TelefonPrivat);
                _listLabel.Variables.Add("Kunde.Mobil", CurrentCustomer.TelefonHandy, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Telefon", CurrentCustomer.Telefon, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Plz", CurrentCustomer.PostCode, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Ort", CurrentCustomer.City, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Kontaktperson", _document.Contactperson, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Anrede", _document.Salutation, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Steuernummer", CurrentCustomer.SteuerNr, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.UID", _document.UID,LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Titel", CurrentCustomer.Titel, LlFieldType.Text);
                _listLabel.Variables.Add("Kunde.Kommentar", CurrentCustomer.Kommentar, LlFieldType.Text);
                // Dunning letters fill the Mahnung.* amounts as N2 strings in the current culture,
                // e.g. 1234.5 becomes "1,234.50" under en-US or "1.234,50" under de-DE.
                if (_documentType == Wizard.DocumentType.Mahnung)
                {
                    _listLabel.Variables.Add("Mahnung.Betreff", _mahnung.MahnBetreff, LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.Rechnungsdatum", _mahnung.Rechnungsdatum.ToShortDateString(), LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.OffenerBetrag", _mahnung.OffenerBetrag.ToString("N2"), LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.Mahnspesen", _mahnung.Mahnspesen.ToString("N2"), LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.Rechnungsbetrag", _mahnung.Rechnungsbetrag.ToString("N2"), LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.Verzugszinsen", _mahnung.Verzugszinsen.ToString("N2"), LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.OffeneForderung", _mahnung.OffeneForderung.ToString("N2"), LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.SummeEingaenge", _mahnung.SummeEingaenge.ToString("N2"), LlFieldType.Text);
                    _listLabel.Variables.Add("ZusatzVorlage", _mahnung.Template, LlFieldType.Text);
                    // When the due date is hidden the variable is still defined, but with a null
                    // value.
                    if (_mahnung.ShowFaelligkeitsDatum)
                        _listLabel.Variables.Add("FaelligkeitsDatum", _mahnung.FaelligkeitsDatum.ToShortDateString(), LlFieldType.Text);
                    else
                        _listLabel.Variables.Add("FaelligkeitsDatum", null, LlFieldType.Text);
                }
                else
                {
                    // Other document types get empty Mahnung.* values; this branch sets neither
                    // ZusatzVorlage nor FaelligkeitsDatum.
                    _listLabel.Variables.Add("Mahnung.Betreff", "", LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.Rechnungsdatum", "", LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.OffenerBetrag", "", LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.Mahnspesen", "", LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.Rechnungsbetrag", "", LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.Verzugszinsen", "", LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.OffeneForderung", "", LlFieldType.Text);
                    _listLabel.Variables.Add("Mahnung.SummeEingaenge", "", LlFieldType.Text);
                }
                string KapitelSumme = String.Empty;
                string Kapitelbezeichnung = String.Empty;
                string Kapitelnummer = string.Empty;
                // One chapter per distinct MainGroup among the document items; the chapter number
                // is the group's position in this list plus one.
                var distinctGroups = this._document.DocumentItems.
                            Select(i => i.MainGroup).Distinct().ToList();
                for (int counter = 0; counter < distinctGroups.Count; counter++)
                {
                    // The chapter total sums the net or gross item amounts depending on
                    // UseNettoAmout.
                    var chapterSum = this._document.DocumentItems
                        .Where(i => i.MainGroup == distinctGroups[counter])
                        .Sum(i => _document.UseNettoAmout ? i.AmountNetto : i.AmountBrutto);
                    // The three chapter strings grow in parallel, each entry ending in "\r", so
                    // line n of each belongs to chapter n. Example: groups "A" and "B" with totals
                    // 100 and 50.5 in EUR give "1\r2\r", "A\rB\r" and "EUR 100.00\rEUR 50.50\r".
                    // With no items all three stay empty.
                    Kapitelnummer += ((counter + 1).ToString()) + "\r";
                    Kapitelbezeichnung += distinctGroups[counter] + "\r";
                    KapitelSumme += _document.Currency + " " + chapterSum.ToString("N2") + "\r";
                }
                _listLabel.Variables.Add("Kapitel.Name", Kapitelbezeichnung, LlFieldType.Text);
                _listLabel.Variables.Add("Kapitel.Nummer", Kapitelnummer, LlFieldType.Text);
                _listLabel.Variables.Add("Kapitel.Summe", KapitelSumme, LlFieldType.Text);
                
                // When amounts are hidden, the else branch defines all amount and VAT variables as
                // empty strings instead.
                if (this._document.ShowAmount)
                {
                    _listLabel.Variables.Add("NettoText", (istKleinunternehmer) ? "" : SettingsCache.GetValue("Druckvorlage", "NettoText"), LlFieldType.Text);

                    // The first three entries of the configured VAT list are indexed below, so a
                    // list with fewer than three entries throws and ends in the catch block.
                    List<string> mwerte = SettingsCache.GetMwSt();
                    CultureInfo format = CultureInfo.CurrentCulture;

                    // The configured rate is parsed with the current culture; if parsing fails,
                    // stored_vat1 stays 0 and only matches a 0% VAT entry.
                    decimal.TryParse(mwerte[0], NumberStyles.Number, format.NumberFormat, out var stored_vat1);
                    // Matches the document VAT entry whose rate, truncated to three decimals,
                    // equals the configured rate. For example, 19.0004 truncates to 19.000, which
                    // compares equal to a stored 19 because decimal equality ignores scale.
                    var vat1 = _document.VATs.Find(a => Math.Truncate(a.VAT * 1000) / 1000m == stored_vat1);
                    // The per-rate lines are only filled when this rate exists, has a non-zero net
                    // base, and the document has more than one VAT entry; a single-rate document
                    // relies on MwSt.Text below instead.
                    if (vat1 != null && vat1.AmountNetto != 0 && _document.VATs.Count > 1)
                    {
                        this._listLabel.Variables.Add("MwSt.Text1", string.Format("{0}% MwSt auf {1} = {2}",
                            WelleNex.BusinessLayer.Extensions.ToFormatFormula(vat1.VAT), vat1.AmountNetto.ToString("N2"),
                            vat1.AmountValue.ToString("N2")), LlFieldType.Text);
                       // Swiss documents show the VAT amount with one decimal (12.34 gives
                       // "12.3"); all others show two.
                       this._listLabel.Variables.Add("MwSt.Wert1", vat1.AmountValue.ToString(_document.IsSwiss ? "N1" : "N2"), LlFieldType.Text);
                       this._listLabel.Variables.Add("MwSt.NettoSumme1", vat1.AmountNetto.ToString("N2"), LlFieldType.Text);
                    }
                    else
                    {
                        this._listLabel.Variables.Add("MwSt.Text1", "", LlFieldType.Text);
                        this._listLabel.Variables.Add("MwSt.Wert1", "", LlFieldType.Text);
                        this._listLabel.Variables.Add("MwSt.NettoSumme1", "", LlFieldType.Text);
                    }

                    // Same matching and blanking rules as the first rate, applied to the second
                    // configured rate.
                    decimal.TryParse(mwerte[1], NumberStyles.Number, format.NumberFormat, out var stored_vat2);
                    var vat2 = _document.VATs.Find(a =>  Math.Truncate(a.VAT * 1000) / 1000m == stored_vat2);
                    if (vat2 != null && vat2.AmountNetto != 0 && _document.VATs.Count > 1)
                    {
                        _listLabel.Variables.Add("MwSt.Text2", string.Format("{0}% MwSt auf {1} = {2}",
                            WelleNex.BusinessLayer.Extensions.ToFormatFormula(vat2.VAT), vat2.AmountNetto.ToString("N2"),
                            vat2.AmountValue.ToString("N2")), LlFieldType.Text);
                        _listLabel.Variables.Add("MwSt.Wert2", vat2.AmountValue.ToString(_document.IsSwiss ? "N1" : "N2"), LlFieldType.Text);
                        _listLabel.Variables.Add("MwSt.NettoSumme2", vat2.AmountNetto.ToString("N2"), LlFieldType.Text);
                    }
                    else
                    {
                        _listLabel.Variables.Add("MwSt.Text2", "", LlFieldType.Text);
                        _listLabel.Variables.Add("MwSt.Wert2", "", LlFieldType.Text);
                        _listLabel.Variables.Add("MwSt.NettoSumme2", "", LlFieldType.Text);
                    }

                    // Same matching and blanking rules, applied to the third configured rate.
                    decimal.TryParse(mwerte[2], NumberStyles.Number, format.NumberFormat, out var stored_vat3);
                    var vat3 = _document.VATs.Find(a =>  Math.Truncate(a.VAT * 1000) / 1000m == stored_vat3);
                    if (vat3 != null && vat3.AmountNetto != 0 && _document.VATs.Count > 1)
                    {
                        this._listLabel.Variables.Add("MwSt.Text3", string.Format("{0}% MwSt auf {1} = {2}",
                            WelleNex.BusinessLayer.Extensions.ToFormatFormula(vat3.VAT), vat3.AmountNetto.ToString("N2"),
                            vat3.AmountValue.ToString("N2")), LlFieldType.Text);
                        this._listLabel.Variables.Add("MwSt.Wert3", vat3.AmountValue.ToString(_document.IsSwiss ? "N1" : "N2"), LlFieldType.Text);
                        this._listLabel.Variables.Add("MwSt.NettoSumme3", vat3.AmountNetto.ToString("N2"), LlFieldType.Text);
                    }
                    else
                    {
                        this._listLabel.Variables.Add("MwSt.Text3", "", LlFieldType.Text);
                        this._listLabel.Variables.Add("MwSt.Wert3", "", LlFieldType.Text);
                        this._listLabel.Variables.Add("MwSt.NettoSumme3", "", LlFieldType.Text);
                    }

                    // Stays empty for a small business. Otherwise, with exactly one VAT entry it
                    // is the formatted rate followed by the MwSt.TextProz setting; with zero or
                    // several entries it is the MwSt.TextSum setting.
                    string vatText = "";
                    if (!istKleinunternehmer)
                    {
                        if (this._document.VATs.Count == 1)
                            vatText = WelleNex.BusinessLayer.Extensions.ToFormatFormula(this._document.VATs[0].VAT) + SettingsCache.GetValue("Druckvorlage", "MwSt.TextProz");
                        else
                            vatText = SettingsCache.GetValue("Druckvorlage", "MwSt.TextSum");
                    }
                    this._listLabel.Variables.Add("MwSt.Text", vatText, LlFieldType.Text);
                    // The configured gross label is trimmed, then joined to the currency with one
                    // space.
                    this._listLabel.Variables.Add("BruttoText", SettingsCache.GetValue("Druckvorlage", "BruttoText").Trim() + " " + _document.Currency, LlFieldType.Text);
                    this._listLabel.Variables.Add("BruttoSumme", _document.Brutto.ToString("N2"), LlFieldType.Text);
                    this._listLabel.Variables.Add("NettoSumme", (istKleinunternehmer) ? "" : _document.Netto.ToString("N2"), LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.Summe", (istKleinunternehmer) ? "" : _document.VAT.ToString("N2"), LlFieldType.Text);
                }
                else
                {
                    // Hidden amounts: every amount-related variable set in the other branch is
                    // defined here as an empty string.
                    this._listLabel.Variables.Add("MwSt.NettoSumme1", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.NettoSumme2", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.NettoSumme3", "", LlFieldType.Text);

                    this._listLabel.Variables.Add("NettoText", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.Text1", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.Text2", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.Text3", "", LlFieldType.Text);

                    this._listLabel.Variables.Add("MwSt.Wert1", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.Wert2", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.Wert3", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.Summe", "", LlFieldType.Text);

                    this._listLabel.Variables.Add("BruttoText", "", LlFieldType.Text);
                    // A dunning letter already defined FaelligkeitsDatum above, so it is only
                    // blanked here for other types.
                    if (_documentType != Wizard.DocumentType.Mahnung)
                        this._listLabel.Variables.Add("FaelligkeitsDatum", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("NettoSumme", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("MwSt.Text", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("BruttoSumme", "", LlFieldType.Text);
                }

                // A down-payment line is shown when its net value is non-zero; the printed value
                // is gross unless the document uses net amounts.
                if (_document.AbschlagNetto!=0)
                {                    
                    this._listLabel.Variables.Add("AbschlagText", this._document.AbschlagText, LlFieldType.Text);
                    this._listLabel.Variables.Add("AbschlagWert", !_document.UseNettoAmout ? _document.AbschlagBrutto.ToString("N2")
                        : _document.AbschlagNetto.ToString("N2"), LlFieldType.Text);
                }
                else
                {
                    this._listLabel.Variables.Add("AbschlagText", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("AbschlagWert", "", LlFieldType.Text);
                }
                // The discount line only appears for a negative net discount; zero or positive
                // values leave both variables empty.
                if (_document.RabattNetto < 0)
                {
                    this._listLabel.Variables.Add("RabattText", this._document.RabattText, LlFieldType.Text);
                    this._listLabel.Variables.Add("RabattWert", !_document.UseNettoAmout ? _document.RabattBrutto.ToString("N2")
                        : _document.RabattNetto.ToString("N2"), LlFieldType.Text);
                }
                else
                {
                    this._listLabel.Variables.Add("RabattText", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("RabattWert", "", LlFieldType.Text);
                }
                // Shipping costs only appear when the net amount is positive; the printed value
                // follows UseNettoAmout like the lines above.
                if (_document.VersantkostenNetto > 0)
                {
                    this._listLabel.Variables.Add("VersandkostenText", this._document.VersantkostenText, LlFieldType.Text);
                    this._listLabel.Variables.Add("VersandkostenWert", !_document.UseNettoAmout ? _document.VersantkostenBrutto.ToString("N2")
                        : _document.VersantkostenNetto.ToString("N2"), LlFieldType.Text);
                }
                else
                {
                    this._listLabel.Variables.Add("VersandkostenText", "", LlFieldType.Text);
                    this._listLabel.Variables.Add("VersandkostenWert", "", LlFieldType.Text);
                }

                        
                // The five customer extra fields and the group come straight from CurrentCustomer,
                // whatever the document type.
                this._listLabel.Variables.Add("Kunde.Zusatzfeld1", CurrentCustomer.Field1, LlFieldType.Text);
                this._listLabel.Variables.Add("Kunde.Zusatzfeld2", CurrentCustomer.Field2, LlFieldType.Text);
                this._listLabel.Variables.Add("Kunde.Zusatzfeld3", CurrentCustomer.Field3, LlFieldType.Text);
                this._listLabel.Variables.Add("Kunde.Zusatzfeld4", CurrentCustomer.Field4, LlFieldType.Text);
                this._listLabel.Variables.Add("Kunde.Zusatzfeld5", CurrentCustomer.Field5, LlFieldType.Text);
                this._listLabel.Variables.Add("Kunde.Gruppe", CurrentCustomer.Gruppe, LlFieldType.Text);
                
            }
            catch (Exception ex)
            {
                // The exception message is shown with an information icon and not rethrown, so the
                // caller carries on with only the variables added before the failure.
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
