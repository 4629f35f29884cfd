/*
 * Builds a report page of outgoing invoices for a period: a per-invoice table in Fields and a list
 * of summary values in Properties. The constructor reads the period and the two VAT rates from the
 * Info hashtable, turns the period into Access date literals and passes them to the query helpers.
 * GetOutInvoiceDataTable queries invoices with their VAT parts and adds payment dates and amounts
 * per row. GetAusgang combines a period label, the currency code from Info, the totals of
 * cancelled invoices from GetStornoSumme and per-country gross sums from GetSummeProLand. All
 * queries go through DatController.StatisticMan, and the three query helpers rethrow failures as a
 * new Exception that carries only the message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace WelleNex.BrinoLix.BusinessLayer
{
    public class OutgoingInvoice : BusinessPage
    {
        /// <summary>
        /// The period bounds as read from Info. GetAusgang reads them directly, so they must be
        /// assigned before it runs, as the constructor does.
        /// </summary>
        private DateTime FromDate;
        private DateTime ToDate;

        #region Konstruktor

        /// <summary>
        /// Konstruktor der OutgoingInvoice-Klasse
        /// </summary>
        public OutgoingInvoice(Hashtable info, DataController datController)
        {
            Name = "Ausgangsrechnungen";
            Info = info;
            DatController = datController;
            FromDate = Convert.ToDateTime(Info["FromDate"]);
            ToDate = Convert.ToDateTime(Info["ToDate"]);

            DateTime IToDate = ToDate.AddMonths(1); // Access - Kriterien => Bis Datum wird ein Monat Addiert

            // Dates go into the SQL as month/day/year, the order Jet expects inside #...#
            // literals, whatever the current culture. The lower bound is inclusive and the upper
            // bound exclusive, so a ToDate on the first day of a month covers that whole month.
            string InvoicesFromDate = FromDate.Month + "/" + FromDate.Day + "/" + FromDate.Year;
            string InvoicesToDate = IToDate.Month + "/" + IToDate.Day + "/" + IToDate.Year;

            // The rates are converted with the current culture and later compared exactly against
            // InRptDetails.ProdMwst in the queries.
            float ProdMwSt1 = Convert.ToSingle(Info["Vat1"]);
            float ProdMwSt2 = Convert.ToSingle(Info["Vat2"]);

            // Both helpers get the same period and rates, so the table and the summary describe
            // the same invoices.
            Fields = GetOutInvoiceDataTable(ProdMwSt1, ProdMwSt2, InvoicesFromDate, InvoicesToDate);
            Properties = GetAusgang(ProdMwSt1, ProdMwSt2, InvoicesFromDate, InvoicesToDate);
        }

        /// <summary>
        /// Returns one row per invoice header in the period, ordered by invoice number, plus two
        /// text columns listing its payments. A null or empty result is returned as it is, without
        /// the extra columns.
        /// </summary>
        private DataTable GetOutInvoiceDataTable(float ProdMwSt1, float ProdMwSt2, string InvoicesFromDate, string InvoicesToDate)
        {
            DataTable dt = new DataTable();
            string BezahltAm = "";
            string Buchung = "";

            // VAT1 and VAT2 come out as the sum of Summe * ProdMwst / 100 over the invoice's
            // detail lines whose ProdMwst equals the given rate. EULieferung is Y when the header
            // has zero VAT and a UID, and EULieferungsBetrag then carries the gross amount,
            // otherwise 0.
            string sqlCmd = @"SELECT InRptHeads.Betreff AS InvoiceNr, InRptHeads.Datum AS InvoiceDate, Invoices.ID AS RecID, Invoices.KundeName AS Client, Invoices.GesSumNetto AS AmountNett, 
                            IIF(true, (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID"
                            + @" AND InRptHeads.REID = Invoices.ID),(SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID"
                            + @" AND InRptHeads.REID = Invoices.ID)) AS VAT1, IIF(true, (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {1} AND InRptDetails.REID = Invoices.ID"
                            + @" AND InRptHeads.REID = Invoices.ID),(SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {1} AND InRptDetails.REID = Invoices.ID"
                            + @" AND InRptHeads.REID = Invoices.ID)) AS VAT2, Invoices.GesamtBetrag AS AmountGross, Invoices.Stat, IIF(InRptHeads.MwSt = 0 AND InRptHeads.UID IS NOT NULL, 'Y', 'N') AS EULieferung, 
                            IIF(InRptHeads.MwSt = 0 AND InRptHeads.UID IS NOT NULL, Invoices.GesamtBetrag, 0) AS EULieferungsBetrag, InRptHeads.KndLand, InRptHeads.KndNr, InRptHeads.UID, 
                            InRptHeads.KndAdrr, InRptHeads.KndPlz, InRptHeads.KndOrt
                            FROM Invoices, InRptHeads WHERE InRptHeads.REID = Invoices.ID AND InRptHeads.Datum >= #{2}# AND InRptHeads.Datum < #{3}# ORDER BY Invoices.ReNr";
            // A comma decimal separator, as in German, is replaced by a point so Jet reads 7,5 as
            // 7.5; whole rates like 19 pass unchanged.
            string sqlCmdAccess = string.Format(sqlCmd, ProdMwSt1.ToString().Replace(",", "."), ProdMwSt2.ToString().Replace(",", "."), InvoicesFromDate, InvoicesToDate);

            try
            {
                dt = DatController.StatisticMan.GetDataTable(sqlCmdAccess, true);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        dt.Columns.Add("BezahltAm");
                        dt.Columns.Add("Buchung");

                        // The connection is opened once around all per-invoice payment lookups,
                        // which pass false instead of true to GetDataTable.
                        DatController.StatisticMan.OpenConnection();
                        DataTable dtPayment = null;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            BezahltAm = "";
                            Buchung = "";
                            // Payments with Status '3' are left out, and the rest are listed in
                            // date order.
                            sqlCmd = "SELECT Datum, Betrag FROM Payments WHERE REID = {0} AND Status <> '3' ORDER BY Datum";
                            // ItemArray[2] is RecID, the invoice ID in the third column of the
                            // main query, so changing that column order breaks this lookup.
                            sqlCmdAccess = string.Format(sqlCmd, dt.Rows[i].ItemArray[2]);
                            dtPayment = DatController.StatisticMan.GetDataTable(sqlCmdAccess, false);
                            if (dtPayment != null)
                            {
                                // With no payments both columns stay empty. One payment gives a
                                // single date and amount, formatted like 1,234.50 under an English
                                // culture.
                                if (dtPayment.Rows.Count == 1)
                                {
                                    BezahltAm = Convert.ToDateTime(dtPayment.Rows[0].ItemArray[0]).ToShortDateString();
                                    Buchung = Convert.ToDecimal(dtPayment.Rows[0].ItemArray[1]).ToString("#,##0.00");
                                }
                                else if (dtPayment.Rows.Count > 1)
                                {
                                    for (int j = 0; j < dtPayment.Rows.Count; j++)
                                    {
                                        BezahltAm = BezahltAm + Convert.ToDateTime(dtPayment.Rows[j].ItemArray[0]).ToShortDateString() + Environment.NewLine;
                                        Buchung = Buchung + Convert.ToDecimal(dtPayment.Rows[j].ItemArray[1]).ToString("#,##0.00") + Environment.NewLine;
                                    }
                                    // The trailing line break is cut off, so two payments of 100
                                    // and 50.5 give "100.00", a line break and "50.50", with the
                                    // dates listed line by line in the same order.
                                    BezahltAm = BezahltAm.Substring(0, BezahltAm.Length - Environment.NewLine.Length);
                                    Buchung = Buchung.Substring(0, Buchung.Length - Environment.NewLine.Length);
                                }
                            }
                            dt.Rows[i]["BezahltAm"] = BezahltAm;
                            dt.Rows[i]["Buchung"] = Buchung;
                        }

                        DatController.StatisticMan.CloseConnection();
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is carried into the new exception; the original type and stack
                // trace are not.
                throw new Exception(e.Message);
            }

            return dt;
        }

        /// <summary>
        /// Returns the summary values in a fixed order: currency, the two VAT rates, the period
        /// label, the four cancellation totals, then the per-country names and sums.
        /// </summary>
        private List<BusinessPageData> GetAusgang(float ProdMwSt1, float ProdMwSt2, string InvoicesFromDate, string InvoicesToDate)
        {
            List<BusinessPageData> retList = new List<BusinessPageData>();
            DateTimeFormatInfo MyDateFormat = CultureInfo.CurrentCulture.DateTimeFormat;
            int FromYear = FromDate.Year;
            int ToYear = ToDate.Year;
            int FromMonth = FromDate.Month;
            int ToMonth = ToDate.Month;
            // The label is one month name and year when both bounds fall in the same month of the
            // same year. Otherwise it is a "from - to" range, using the current culture's month
            // names.
            string PeriodOfTime = MyDateFormat.GetMonthName(FromMonth) + " " + FromYear;
            if (FromMonth != ToMonth) PeriodOfTime = MyDateFormat.GetMonthName(FromMonth) + " " + FromYear + " - " + MyDateFormat.GetMonthName(ToMonth) + " " + ToYear;
            else if (FromYear != ToYear) PeriodOfTime = MyDateFormat.GetMonthName(FromMonth) + " " + FromYear + " - " + MyDateFormat.GetMonthName(ToMonth) + " " + ToYear;

            double StornoAmountVAT1 = 0.0;
            double StornoAmountVAT2 = 0.0;
            double StornoAmountNett = 0.0;
            double StornoAmountGross = 0.0;
            // Each total is summed over all cancelled invoices in the period, and null values in a
            // row add nothing.
            DataTable dtStornoSumme = GetStornoSumme(InvoicesFromDate, InvoicesToDate, ProdMwSt1, ProdMwSt2);
            if (dtStornoSumme != null)
            {
                if (dtStornoSumme.Rows.Count > 0)
                {
                    for (int i = 0; i < dtStornoSumme.Rows.Count; i++)
                    {
                        if (dtStornoSumme.Rows[i].ItemArray[0] != DBNull.Value) StornoAmountNett = StornoAmountNett + Convert.ToDouble(dtStornoSumme.Rows[i].ItemArray[0]);
                        if (dtStornoSumme.Rows[i].ItemArray[1] != DBNull.Value) StornoAmountVAT1 = StornoAmountVAT1 + Convert.ToDouble(dtStornoSumme.Rows[i].ItemArray[1]);
                        if (dtStornoSumme.Rows[i].ItemArray[2] != DBNull.Value) StornoAmountVAT2 = StornoAmountVAT2 + Convert.ToDouble(dtStornoSumme.Rows[i].ItemArray[2]);
                        if (dtStornoSumme.Rows[i].ItemArray[3] != DBNull.Value) StornoAmountGross = StornoAmountGross + Convert.ToDouble(dtStornoSumme.Rows[i].ItemArray[3]);
                    }
                }
            }

            string StringLand = "";
            // The country names come back through the out parameter and the matching sums as the
            // return value, both as line-separated text.
            string StringSummeProLand = GetSummeProLand(InvoicesFromDate, InvoicesToDate, out StringLand);

            BusinessPageData bpd = new BusinessPageData("CurSymbol", Info["CurrencyCode"].ToString(), DataType.Text);
            retList.Add(bpd);
            bpd = new BusinessPageData("VAT1", ProdMwSt1.ToString(), DataType.Text);
            retList.Add(bpd);
            bpd = new BusinessPageData("VAT2", ProdMwSt2.ToString(), DataType.Text);
            retList.Add(bpd);
            bpd = new BusinessPageData("PeriodOfTime", PeriodOfTime, DataType.Text);
            retList.Add(bpd);
            // The totals are written with double.ToString in the current culture and tagged
            // Numeric.
            bpd = new BusinessPageData("StornoAmountVAT1", StornoAmountVAT1.ToString(), DataType.Numeric);
            retList.Add(bpd);
            bpd = new BusinessPageData("StornoAmountVAT2", StornoAmountVAT2.ToString(), DataType.Numeric);
            retList.Add(bpd);
            bpd = new BusinessPageData("StornoAmountNett", StornoAmountNett.ToString(), DataType.Numeric);
            retList.Add(bpd);
            bpd = new BusinessPageData("StornoAmountGross", StornoAmountGross.ToString(), DataType.Numeric);
            retList.Add(bpd);
            bpd = new BusinessPageData("Land", StringLand, DataType.Text);
            retList.Add(bpd);
            bpd = new BusinessPageData("SummeProLand", StringSummeProLand, DataType.Text);
            retList.Add(bpd);

            return retList;
        }

        /// <summary>
        /// Returns net, VAT1, VAT2 and gross amounts for each cancelled invoice (Stat '2') in the
        /// period.
        /// </summary>
        private DataTable GetStornoSumme(string InvoicesFromDate, string InvoicesToDate, float ProdMwSt1, float ProdMwSt2)
        {
            DataTable dt = new DataTable();

            // For Typ '0' the VAT is the rate applied to the line sums. Otherwise the line sums
            // are treated as gross and the VAT is taken out of them: at rate 19, a sum of 119
            // gives 119 - 119 / 1.19 = 19.
            string sqlCmd = @"SELECT Invoices.GesSumNetto AS AmountNett, 
                            IIF(Invoices.Typ = '0', (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID), 
                            (SELECT SUM(InRptDetails.Summe) - (SUM(InRptDetails.Summe) / (({0}/100)+1)) FROM InRptDetails WHERE InRptDetails.ProdMwst = {0} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID)) AS VAT1, 
                            IIF(Invoices.Typ = '0', (SELECT SUM(InRptDetails.Summe * InRptDetails.ProdMwst / 100) FROM InRptDetails WHERE InRptDetails.ProdMwst = {1} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID), 
                            (SELECT SUM(InRptDetails.Summe) - (SUM(InRptDetails.Summe) / (({1}/100)+1)) FROM InRptDetails WHERE InRptDetails.ProdMwst = {1} AND InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID)) AS VAT2, 
                            Invoices.GesamtBetrag AS AmountGross
                            FROM Invoices, InRptHeads WHERE InRptHeads.REID = Invoices.ID AND InRptHeads.Datum >= #{2}# AND InRptHeads.Datum < #{3}# AND Invoices.Stat = '2' ORDER BY InRptHeads.Datum, InRptHeads.ID DESC";

            string sqlCmdAccess = string.Format(sqlCmd, ProdMwSt1.ToString().Replace(",", "."), ProdMwSt2.ToString().Replace(",", "."), InvoicesFromDate, InvoicesToDate);

            try
            {
                dt = DatController.StatisticMan.GetDataTable(sqlCmdAccess, true);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            return dt;
        }

        /// <summary>
        /// Sums the gross amount of every invoice not cancelled (Stat other than '2'), grouped by
        /// customer country. It returns the sums text and puts the country text in StringLand.
        /// </summary>
        private string GetSummeProLand(string InvoicesFromDate, string InvoicesToDate, out string StringLand)
        {
            string Land = "";
            string SumLand = "";
            double dSumLand = 0.0;

            string sqlCmd = "SELECT InRptHeads.KndLand, SUM(Invoices.GesamtBetrag) AS SumAmountGross FROM Invoices, InRptHeads "
                            + "WHERE InRptHeads.REID = Invoices.ID AND Invoices.Stat <> '2' AND InRptHeads.Datum >= #{0}# AND InRptHeads.Datum < #{1}# GROUP BY InRptHeads.KndLand";

            string sqlCmdAccess = string.Format(sqlCmd, InvoicesFromDate, InvoicesToDate);

            try
            {
                DataTable dt = DatController.StatisticMan.GetDataTable(sqlCmdAccess, true);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Each row starts with a line break in both strings, so names and sums
                            // stay aligned line by line and both strings begin with a break. A
                            // country A with 100 and an empty country with 50 give lines "A" and
                            // "-" against "100.00" and "50.00".
                            Land = Land + Environment.NewLine;
                            if (!string.IsNullOrEmpty(dt.Rows[i].ItemArray[0].ToString()))
                            {
                                Land = Land + dt.Rows[i].ItemArray[0].ToString();
                            }
                            else
                            {
                                Land = Land + "-";
                            }
                            dSumLand = Convert.ToDouble(dt.Rows[i].ItemArray[1]);
                            SumLand = SumLand + Environment.NewLine + dSumLand.ToString("#,##0.00");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            // Without any rows both strings stay empty.
            StringLand = Land;
            return SumLand;
        }

        #endregion
    }
}
