using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// Daten des Statistikfensters: Umsatz und Eingang je Zeitraum für die Tabelle links
    /// (Sales, Payments, SumSales, SumPayments) und für die Diagramm-Auswertungen
    /// (ChartDataTable), dazu die Artikel- und Gruppenlisten der Artikelauswertungen. Gelesen wird
    /// die Datenbank in PublicCode.MainInfo.
    /// </summary>
    public static class Generic
    {
        /// <summary>
        /// Rechnungsbeträge nach Rechnungsdatum, ohne stornierte Rechnungen (Stat '2'), wie in
        /// OverviewInfo.
        /// </summary>
        private const string SALES_SQL = "SELECT InRptHeads.Datum, Invoices.GesamtBetrag FROM InRptHeads, Invoices WHERE Invoices.Stat <> '2' AND Invoices.ID = InRptHeads.ReID AND InRptHeads.Datum >= ? AND InRptHeads.Datum < ?";
        /// <summary>
        /// Eingänge mit Status '0' nach Zahlungsdatum, wie in OverviewInfo.
        /// </summary>
        private const string PAYMENTS_SQL = "SELECT Payments.Datum, Payments.Betrag FROM Payments, Invoices WHERE Payments.Status = '0' AND Payments.REID = Invoices.ID AND Payments.Datum >= ? AND Payments.Datum < ?";

        /// <summary>
        /// One entry per period of the last GetBusinessData("Umsatz", ...), in time order, also
        /// periods without sales (0). Payments has the same periods in the same order, so the
        /// grid can pair them by index.
        /// </summary>
        public static List<BusinessVolume> Sales = new List<BusinessVolume>();
        public static List<BusinessVolume> Payments = new List<BusinessVolume>();
        public static decimal SumSales = 0;
        public static decimal SumPayments = 0;

        /// <summary>
        /// Rows of the last ReportBusinessData: column "Zeitraum" and one column per kind
        /// ("Umsatz", "Eingang"). No rows when the period holds no data of the kind.
        /// </summary>
        public static DataTable ChartDataTable { get; private set; }

        /// <summary>
        /// Name of the month in the current culture, 1 = January.
        /// </summary>
        public static string GetMonthName(int Month)
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Month);
        }

        /// <summary>
        /// Fills Sales ("Umsatz") or Payments ("Eingang") and its sum for the months
        /// Info.FromMonth/FromYear to Info.ToMonth/ToYear, one entry per day ('d'), week ('w'),
        /// month ('m') or year ('y') as Info.Period says. With ChartData the values also go into
        /// ChartDataTable as column DataType.
        /// </summary>
        public static void GetBusinessData(string DataType, PeriodInfo Info, bool ChartData)
        {
            DateTime FromDate = new DateTime(Info.FromYear, Info.FromMonth, 1);
            DateTime ToDate = new DateTime(Info.ToYear, Info.ToMonth, 1).AddMonths(1);

            // Every period of the range, with 0 until the rows are added.
            var Periods = new List<string>();
            var Values = new Dictionary<string, decimal>();
            for (DateTime Day = FromDate; Day < ToDate; Day = Day.AddDays(1))
            {
                string Period = GetPeriodName(Day, Info.Period);
                if (!Values.ContainsKey(Period))
                {
                    Periods.Add(Period);
                    Values.Add(Period, 0);
                }
            }

            IStatisticData Data = new StatisticDataDefaultImpl(GetConnectionString());
            DataTable Rows = Data.GetDataTable(DataType == "Umsatz" ? SALES_SQL : PAYMENTS_SQL, true, FromDate, ToDate);
            decimal Sum = 0;
            foreach (DataRow Row in Rows.Rows)
            {
                if (Row[1] == DBNull.Value)
                    continue;
                decimal Amount = Convert.ToDecimal(Row[1]);
                Values[GetPeriodName(Convert.ToDateTime(Row[0]), Info.Period)] += Amount;
                Sum += Amount;
            }

            var List = new List<BusinessVolume>();
            foreach (string Period in Periods)
                List.Add(new BusinessVolume(Period, (float)Values[Period]));

            if (DataType == "Umsatz")
            {
                Sales = List;
                SumSales = Sum;
            }
            else
            {
                Payments = List;
                SumPayments = Sum;
            }

            if (ChartData && Rows.Rows.Count > 0)
            {
                ChartDataTable.Columns.Add(DataType, typeof(double)).DefaultValue = 0.0;
                if (ChartDataTable.Rows.Count == 0)
                {
                    foreach (string Period in Periods)
                        ChartDataTable.Rows.Add(Period);
                }
                for (int i = 0; i < Periods.Count; i++)
                    ChartDataTable.Rows[i][DataType] = (double)Values[Periods[i]];
            }
        }

        /// <summary>
        /// Builds ChartDataTable for the chart reports "Umsatz", "Eingang" and "UmsatzEingang"
        /// (both columns); Sales and Payments are refreshed along the way.
        /// </summary>
        public static void ReportBusinessData(string DataType, PeriodInfo Info)
        {
            ChartDataTable = new DataTable("Chart");
            ChartDataTable.Columns.Add("Zeitraum", typeof(string));
            switch (DataType)
            {
                case "Umsatz":
                    GetBusinessData("Umsatz", Info, true);
                    break;
                case "Eingang":
                    GetBusinessData("Eingang", Info, true);
                    break;
                case "UmsatzEingang":
                    GetBusinessData("Umsatz", Info, true);
                    GetBusinessData("Eingang", Info, true);
                    break;
            }
        }

        /// <summary>
        /// The product names for the article report, column "Name".
        /// </summary>
        public static DataTable GetKBProducts()
        {
            IStatisticData Data = new StatisticDataDefaultImpl(GetConnectionString());
            return Data.GetDataTable("SELECT [Name] FROM Products ORDER BY [Name]", true);
        }

        /// <summary>
        /// The product groups for the group report, column "Kategorie": first "ALLE GRUPPEN", then
        /// every group name once.
        /// </summary>
        public static DataTable GetKBGroups()
        {
            IStatisticData Data = new StatisticDataDefaultImpl(GetConnectionString());
            DataTable Categories = Data.GetDataTable("SELECT DISTINCT Category FROM Products ORDER BY Category", true);

            var Groups = new DataTable("Gruppen");
            Groups.Columns.Add("Kategorie", typeof(string));
            Groups.Rows.Add("ALLE GRUPPEN");
            foreach (DataRow Row in Categories.Rows)
            {
                if (Row[0].ToString() != "")
                    Groups.Rows.Add(Row[0].ToString());
            }
            return Groups;
        }

        /// <summary>
        /// For example 05.03.2024 ('d'), "KW 10/2024" ('w', weeks from Monday, week 1 holds the
        /// first Thursday), "März 2024" ('m') or "2024" ('y').
        /// </summary>
        private static string GetPeriodName(DateTime Day, char Period)
        {
            switch (Period)
            {
                case 'd':
                    return Day.ToShortDateString();
                case 'w':
                    DateTime Thursday = Day.Date.AddDays(3 - ((int)Day.DayOfWeek + 6) % 7);
                    return string.Format("KW {0}/{1}", (Thursday.DayOfYear - 1) / 7 + 1, Thursday.Year);
                case 'y':
                    return Day.Year.ToString();
                default:
                    return GetMonthName(Day.Month) + " " + Day.Year;
            }
        }

        private static string GetConnectionString()
        {
            return string.Format(AppInfo.WELLENEX_DB_PROVIDER, Path.Combine(PublicCode.MainInfo.WelleNexDatabasePath, AppInfo.WELLENEX_DATABASE));
        }
    }
}
