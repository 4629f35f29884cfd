/*
 * Builds the product-group sales page. The constructor stores Info and DatController, fills Fields
 * from GetGroupSales, and adds the currency, period text and group name as page properties.
 * GetGroupSales assembles the SQL from SOLD_LINES, an optional group filter and GetDateFilter,
 * keeps a parameter list in step with the ? placeholders, and then copies each grouped row into a
 * fixed five-column table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// The "ArtikelGruppe" page: sales per product group (Products.Category) and product, from the
    /// lines of all invoices except cancelled ones (Stat '2'); one group, or all groups when
    /// Info["ProductGroupName"] is "".
    /// </summary>
    public class ProductGroups : BusinessPage
    {
        public ProductGroups(Hashtable info, DataController datController)
        {
            Name = "ArtikelGruppe";
            Info = info;
            DatController = datController;

            string PeriodOfTime;
            // This must run after Info and DatController are set, because GetGroupSales reads
            // both; it also sets PeriodOfTime for the property below.
            Fields = GetGroupSales(out PeriodOfTime);

            Properties = new List<BusinessPageData>();
            // Info must hold CurrencyCode and ProductGroupName, since a missing key yields null
            // and ToString then throws.
            Properties.Add(new BusinessPageData("CurSymbol", Info["CurrencyCode"].ToString(), DataType.Text));
            Properties.Add(new BusinessPageData("PeriodOfTime", PeriodOfTime, DataType.Text));
            Properties.Add(new BusinessPageData("ProductGroupName", Info["ProductGroupName"].ToString(), DataType.Text));
        }

        /// <summary>
        /// Columns Category, Product, Unit (quantity sold), Sales (sum of the line sums), Period.
        /// </summary>
        private DataTable GetGroupSales(out string PeriodOfTime)
        {
            var values = new List<object>();
            string GroupName = Info["ProductGroupName"].ToString();
            // SOLD_LINES must end inside a WHERE clause, because the group filter below is
            // appended with AND.
            string sqlCmd = "SELECT Products.Category, Products.Name, SUM(InRptDetails.Menge), SUM(InRptDetails.Summe)" + SOLD_LINES;
            if (GroupName != "")
            {
                sqlCmd += " AND Products.Category = ?";
                // The group name is added before the date values because its ? comes before the
                // date filter's placeholders in the SQL.
                values.Add(GroupName);
            }
            sqlCmd += GetDateFilter(values, out PeriodOfTime)
                      + " GROUP BY Products.Category, Products.Name ORDER BY Products.Category, Products.Name";

            DataTable data = DatController.StatisticMan.GetDataTable(sqlCmd, true, values.ToArray());

            var dt = new DataTable("ArtikelGruppe");
            dt.Columns.Add("Category", typeof(string));
            dt.Columns.Add("Product", typeof(string));
            dt.Columns.Add("Unit", typeof(decimal));
            dt.Columns.Add("Sales", typeof(decimal));
            dt.Columns.Add("Period", typeof(string));
            foreach (DataRow row in data.Rows)
                dt.Rows.Add(row[0].ToString(), row[1].ToString(), ToDecimal(row[2]), ToDecimal(row[3]), PeriodOfTime);
            return dt;
        }
    }
}
