using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// A report page: Fields holds one row per report record (the viewer reads the columns by
    /// index), Properties the report variables. Both are built by the page's constructor from
    /// Info, the options MainForm passes.
    /// </summary>
    public abstract class BusinessPage
    {
        public string Name;
        public Hashtable Info;
        public DataController DatController;
        public DataTable Fields;
        public List<BusinessPageData> Properties;

        /// <summary>
        /// FROM and WHERE of the sales pages: the invoice lines with their product, of all invoices
        /// except cancelled ones (Stat '2').
        /// </summary>
        protected const string SOLD_LINES = " FROM InRptDetails, InRptHeads, Invoices, Products WHERE InRptDetails.REID = Invoices.ID AND InRptHeads.REID = Invoices.ID"
                                            + " AND Products.ID = InRptDetails.ProdID AND Invoices.Stat <> '2'";

        /// <summary>
        /// Unless Info["ShowAllData"] is true, returns " AND InRptHeads.Datum &gt;= ? AND
        /// InRptHeads.Datum &lt; ?" for the whole days Info["FromDate"] to Info["ToDate"] and adds
        /// both bounds to Values. PeriodOfTime is "Alle Daten" or, for example,
        /// "01.03.2024 - 31.03.2024".
        /// </summary>
        protected string GetDateFilter(List<object> Values, out string PeriodOfTime)
        {
            PeriodOfTime = "Alle Daten";
            if (Convert.ToBoolean(Info["ShowAllData"]))
                return "";

            DateTime FromDate = Convert.ToDateTime(Info["FromDate"]).Date;
            DateTime ToDate = Convert.ToDateTime(Info["ToDate"]).Date;
            Values.Add(FromDate);
            Values.Add(ToDate.AddDays(1));
            PeriodOfTime = FromDate.ToShortDateString() + " - " + ToDate.ToShortDateString();
            return " AND InRptHeads.Datum >= ? AND InRptHeads.Datum < ?";
        }

        /// <summary>
        /// A NULL sum (no value in any line) counts as 0.
        /// </summary>
        protected static decimal ToDecimal(object value)
        {
            return value == DBNull.Value ? 0m : Convert.ToDecimal(value);
        }
    }
}
