using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// The "Offene Posten" page: the open invoices (Stat '0'), newest first, optionally of one
    /// customer (Info["CustomerID"]) and of an invoice date range.
    /// </summary>
    public class OutstandingPayments : BusinessPage
    {
        public OutstandingPayments(Hashtable info, DataController datController)
        {
            Name = "OffenePosten";
            Info = info;
            DatController = datController;

            string PeriodOfTime;
            Fields = GetOpenItems(out PeriodOfTime);

            Properties = new List<BusinessPageData>();
            Properties.Add(new BusinessPageData("CurSymbol", Info["CurrencyCode"].ToString(), DataType.Text));
            Properties.Add(new BusinessPageData("PeriodOfTime", PeriodOfTime, DataType.Text));
        }

        /// <summary>
        /// Columns in the order the viewer reads them: Subject, DocDate, Client, AdviceStatus
        /// (dunning level), AmountGross, Payments (sum of the received payments, status '0'),
        /// Amount (open amount).
        /// </summary>
        private DataTable GetOpenItems(out string PeriodOfTime)
        {
            var values = new List<object>();
            string sqlCmd = "SELECT InRptHeads.Betreff AS Subject, InRptHeads.Datum AS DocDate, Invoices.KundeName AS Client, Invoices.MahnStatus AS AdviceStatus, "
                            + "Invoices.GesamtBetrag AS AmountGross, (SELECT SUM(Payments.Betrag) FROM Payments WHERE Payments.Status = '0' AND Payments.REID = Invoices.ID) AS Payments, "
                            + "Invoices.OffeneBetrag AS Amount FROM Invoices, InRptHeads WHERE InRptHeads.REID = Invoices.ID AND Invoices.Stat = '0'"
                            + GetDateFilter(values, out PeriodOfTime);
            if (Info.ContainsKey("CustomerID"))
            {
                sqlCmd += " AND Invoices.KundeID = ?";
                values.Add(Convert.ToInt32(Info["CustomerID"]));
            }
            sqlCmd += " ORDER BY InRptHeads.Datum DESC";

            return DatController.StatisticMan.GetDataTable(sqlCmd, true, values.ToArray());
        }
    }
}
