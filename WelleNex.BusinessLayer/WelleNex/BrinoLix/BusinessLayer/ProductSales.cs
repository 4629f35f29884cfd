using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// The "Artikel" page: sales of the products whose name contains Info["ProductName"], from
    /// the lines of all invoices except cancelled ones (Stat '2'). Normal view: one row per
    /// product and month, or per product for the whole period with Info["KeepTogether"].
    /// Discount view (Info["ShowDiscount"]): one row per product and discount percent.
    /// </summary>
    public class ProductSales : BusinessPage
    {
        public ProductSales(Hashtable info, DataController datController)
        {
            Name = "Artikel";
            Info = info;
            DatController = datController;

            string PeriodOfTime;
            if (Convert.ToBoolean(Info["ShowDiscount"]))
                Fields = GetDiscountSales(out PeriodOfTime);
            else
                Fields = GetSales(Convert.ToBoolean(Info["KeepTogether"]), out PeriodOfTime);

            Properties = new List<BusinessPageData>();
            Properties.Add(new BusinessPageData("CurSymbol", Info["CurrencyCode"].ToString(), DataType.Text));
            Properties.Add(new BusinessPageData("PeriodOfTime", PeriodOfTime, DataType.Text));
            Properties.Add(new BusinessPageData("ProductName", Info["ProductName"].ToString(), DataType.Text));
        }

        private const string FROM_WHERE = SOLD_LINES + " AND Products.Name LIKE ?";

        /// <summary>
        /// Columns PRODUCTS, SALES (sum of the line sums), UNIT (quantity sold), PERIOD (month
        /// name and year, or the whole period).
        /// </summary>
        private DataTable GetSales(bool KeepTogether, out string PeriodOfTime)
        {
            var values = new List<object> { "%" + Info["ProductName"] + "%" };
            string sqlCmd = "SELECT Products.Name, SUM(InRptDetails.Summe), SUM(InRptDetails.Menge)";
            string group = " GROUP BY Products.Name";
            if (!KeepTogether)
            {
                sqlCmd += ", YEAR(InRptHeads.Datum), MONTH(InRptHeads.Datum)";
                group += ", YEAR(InRptHeads.Datum), MONTH(InRptHeads.Datum)";
            }
            sqlCmd += FROM_WHERE + GetDateFilter(values, out PeriodOfTime) + group + " ORDER BY Products.Name";
            if (!KeepTogether)
                sqlCmd += ", YEAR(InRptHeads.Datum), MONTH(InRptHeads.Datum)";

            DataTable data = DatController.StatisticMan.GetDataTable(sqlCmd, true, values.ToArray());

            var dt = new DataTable("Artikel");
            dt.Columns.Add("PRODUCTS", typeof(string));
            dt.Columns.Add("SALES", typeof(decimal));
            dt.Columns.Add("UNIT", typeof(decimal));
            dt.Columns.Add("PERIOD", typeof(string));
            DateTimeFormatInfo MyDateFormat = CultureInfo.CurrentCulture.DateTimeFormat;
            foreach (DataRow row in data.Rows)
            {
                string period = PeriodOfTime;
                if (!KeepTogether)
                    period = MyDateFormat.GetMonthName(Convert.ToInt32(row[4])) + " " + row[3];
                dt.Rows.Add(row[0].ToString(), ToDecimal(row[1]), ToDecimal(row[2]), period);
            }
            return dt;
        }

        /// <summary>
        /// Columns DiscountProduct, DiscountUnit (quantity), DiscountSales (line sums after the
        /// discount), DiscountPercent, DiscountValue (what the discount took off: 90 sold at 10 %
        /// gives 90 * 10 / (100 - 10) = 10). Lines without a discount count as 0 %.
        /// </summary>
        private DataTable GetDiscountSales(out string PeriodOfTime)
        {
            var values = new List<object> { "%" + Info["ProductName"] + "%" };
            string sqlCmd = "SELECT Products.Name, SUM(InRptDetails.Menge), SUM(InRptDetails.Summe), IIF(InRptDetails.Rabatt IS NULL, 0, InRptDetails.Rabatt)"
                            + FROM_WHERE + GetDateFilter(values, out PeriodOfTime)
                            + " GROUP BY Products.Name, IIF(InRptDetails.Rabatt IS NULL, 0, InRptDetails.Rabatt) ORDER BY Products.Name, IIF(InRptDetails.Rabatt IS NULL, 0, InRptDetails.Rabatt)";

            DataTable data = DatController.StatisticMan.GetDataTable(sqlCmd, true, values.ToArray());

            var dt = new DataTable("Artikel");
            dt.Columns.Add("DiscountProduct", typeof(string));
            dt.Columns.Add("DiscountUnit", typeof(decimal));
            dt.Columns.Add("DiscountSales", typeof(decimal));
            dt.Columns.Add("DiscountPercent", typeof(decimal));
            dt.Columns.Add("DiscountValue", typeof(decimal));
            foreach (DataRow row in data.Rows)
            {
                decimal sales = ToDecimal(row[2]);
                decimal percent = ToDecimal(row[3]);
                // A 100 % discount leaves no price to take a share of.
                decimal value = percent < 100 ? Math.Round(sales * percent / (100 - percent), 2) : 0m;
                dt.Rows.Add(row[0].ToString(), ToDecimal(row[1]), sales, percent, value);
            }
            return dt;
        }
    }
}
