/*
 * Reads overview figures from invoice, payment and report-head tables: one month's sales across a
 * range of years with year-on-year percent changes, monthly totals of four kinds over a period,
 * and yearly sales and payment totals. All methods share one static OleDbDataAccess and the static
 * ConnString, which must be set before any call. Each query method copies ConnString in, opens the
 * connection, treats a non-empty string from OpenConnection as an error message and closes the
 * connection in finally. Errors are written through PublicCode.WriteErrorLog and not rethrown, so
 * callers get zero-filled or partly filled results instead of exceptions.
 */
using System;
using System.Collections;
using System.Data;
using WelleNex.DataAccessLayer;

namespace WelleNex.BrinoLix.BusinessLayer
{
    public static class OverviewInfo
    {
        #region Member Variables

        /// <summary>
        /// Static, so every method and every caller, on any thread, uses this same object.
        /// </summary>
        private static OleDbDataAccess LowDA = new OleDbDataAccess();
        private static string ModulName = "OverviewInfo";

        /// <summary>
        /// Copied into LowDA.ConnString at the start of every query method.
        /// </summary>
        public static string ConnString;

        #endregion 

        #region GetYearMonthSales

        public static Hashtable GetYearMonthSales(int StartYear, int EndYear, int CurrentMonth)
        {
            var MonthSales = new Hashtable();
            var MonthSalesData = new DataTable();

            try
            {
                LowDA.ConnString = ConnString;
                var lConn = LowDA.OpenConnection();
                // OpenConnection reports failure by returning a message; a non-empty message is
                // thrown here and ends up in the error log.
                if (lConn.Length > 0) throw new Exception(lConn);

                // Groups by year and month but keeps only CurrentMonth in the years StartYear to
                // EndYear. Each row therefore holds one year's total for that month, with Total in
                // column 0 and Year in column 1.
                var lSQL = string.Format("SELECT SUM(Invoices.GesamtBetrag) AS Total, YEAR(InRptHeads.Datum) AS [Year] FROM InRptHeads, Invoices WHERE Invoices.Stat <> '2' AND Invoices.ID = InRptHeads.ReID GROUP BY YEAR(InRptHeads.Datum), MONTH(InRptHeads.Datum) HAVING YEAR(InRptHeads.Datum) BETWEEN {0} AND {1} AND MONTH(InRptHeads.Datum) = {2} ORDER BY YEAR(InRptHeads.Datum)", StartYear, EndYear, CurrentMonth);
                LowDA.TableName = "MonthSales";
                MonthSalesData = LowDA.GetDataTable(lSQL);

                MonthSales = FillMonthSalesData(MonthSalesData, StartYear, EndYear);
                
                MonthSalesData.Dispose();
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "GetYearMonthSales");
            }
            finally
            {
                LowDA.CloseConnection();
            }

            return MonthSales;
        }

        /// <summary>
        /// Seeds every year from StartYear to EndYear with 0, then overwrites the years that have
        /// rows, so years without sales stay 0. Seeds are int 0 and filled values are float;
        /// Convert.ToSingle in the comparison handles both. If a row fails to convert, the loop
        /// stops and later rows are not applied.
        /// </summary>
        private static Hashtable FillMonthSalesData(DataTable MonthSalesData, int StartYear, int EndYear)
        {
            var MonthSales = new Hashtable();

            try
            {
                for (var II = StartYear; II <= EndYear; II++)
                {
                    MonthSales.Add(II, 0);
                }

                if (MonthSalesData != null)
                {
                    var RecordCount = MonthSalesData.Rows.Count;
                    if (RecordCount > 0)
                    {
                        for (var II = 0; II < RecordCount; II++)
                        {
                            var Year = Convert.ToInt32(MonthSalesData.Rows[II].ItemArray[1]);
                            var Total = Convert.ToSingle(MonthSalesData.Rows[II].ItemArray[0]);

                            MonthSales[Year] = Total;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "FillMonthSalesData");
            }
            
            return MonthSales;
        }

        #endregion 

        #region GetYearMonthSalesCompared

        /// <summary>
        /// For each year from StartYear+1 to EndYear, stores the percent change of that year's
        /// value over the previous year. For example, 200 followed by 250 gives (250/200 - 1) * 100
        /// = 25. When the later value is 0 or below, the result is -100. A missing year counts as
        /// 0, because Convert.ToSingle(null) returns 0.
        /// </summary>
        public static Hashtable GetYearMonthSalesCompared(Hashtable CurrentMonthLast5Years, int StartYear, int EndYear)
        {
            var CurrentMonthLast5YearsCompared = new Hashtable();

            try
            {
                for (var II = StartYear; II < EndYear; II++)
                {
                    var FirstVal = Convert.ToSingle(CurrentMonthLast5Years[II]);
                    var SecondVal = Convert.ToSingle(CurrentMonthLast5Years[II + 1]);

                    var Diff = -100f;
                    if (SecondVal > 0)
                        Diff = (( SecondVal / FirstVal) - 1f) * 100;

                    CurrentMonthLast5YearsCompared[II + 1] = Diff;
                }
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "CurrentMonthLast5YearsCompared");
            }

            return CurrentMonthLast5YearsCompared;
        }

        #endregion 

        #region GetPreviousMonths

        public static Hashtable GetPreviousMonths(string QueryType, string StartPeriod, string EndPeriod, string[] DateIndex)
        {
            var Last5Months = new Hashtable();

            try
            {
                var SQLString = "";
                // Any other QueryType leaves SQLString empty, so no query runs and an empty
                // Hashtable is returned.
                switch (QueryType)
                {
                    case "Umsatz":
                        SQLString = string.Format(PrevMonthsSQLString(1), StartPeriod, EndPeriod);
                        break;
                    case "Eingang":
                        SQLString = string.Format(PrevMonthsSQLString(2), StartPeriod, EndPeriod);
                        break;
                    case "OP":
                        SQLString = string.Format(PrevMonthsSQLString(3), StartPeriod, EndPeriod);
                        break;
                    case "ST":
                        SQLString = string.Format(PrevMonthsSQLString(4), StartPeriod, EndPeriod);
                        break;
                }

                if (SQLString != "")
                {
                    var PrevMonthsData = new DataTable();

                    LowDA.ConnString = ConnString;
                    var lConn = LowDA.OpenConnection();
                    if (lConn.Length > 0) throw new Exception(lConn);

                    LowDA.TableName = "PrevMonths";
                    PrevMonthsData = LowDA.GetDataTable(SQLString);

                    Last5Months = FillLast5Months(PrevMonthsData, DateIndex);

                    PrevMonthsData.Dispose();
                }
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "GetPreviousMonths");
            }
            finally
            {
                // Also runs when no query was made, so CloseConnection is then called without a
                // preceding open.
                LowDA.CloseConnection();
            }

            return Last5Months;
        }

        /// <summary>
        /// Seeds the first five DateIndex entries with 0, then sets one entry per row, keyed by
        /// Year followed directly by Month with no padding (month 3 appends "3", not "03").
        /// DateIndex must use the same form, or rows add extra keys beside the zero seeds. A
        /// DateIndex shorter than five throws, is logged, and returns only the seeds added so far.
        /// </summary>
        private static Hashtable FillLast5Months(DataTable PrevMonthsData, string[] DateIndex)
        {
            var Last5Months = new Hashtable();

            try
            {
                for (var II = 0; II < 5; II++)
                {
                    Last5Months.Add(DateIndex[II], 0);
                }

                if (PrevMonthsData != null)
                {
                    var RecordCount = PrevMonthsData.Rows.Count;
                    if (RecordCount > 0)
                    {
                        for (var II = 0; II < RecordCount; II++)
                        {
                            var Year = string.Format("{0}{1}", PrevMonthsData.Rows[II].ItemArray[1], PrevMonthsData.Rows[II].ItemArray[2]);
                            var Total = Convert.ToSingle(PrevMonthsData.Rows[II].ItemArray[0]);
                            Last5Months[Year] = Total;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "FillLast5Months");
            }
            
            return Last5Months;
        }

        /// <summary>
        /// Index 1 sums GesamtBetrag of invoices not in Stat '2'. Index 2 sums Payments.Betrag with
        /// Status '0'. Index 3 sums OffeneBetrag of Stat '0' invoices, and index 4 sums it for Stat
        /// '2' invoices. Each query returns Total, Year and Month grouped by year and month, newest
        /// first, and takes the period as {0} and {1} inside #-delimited date literals.
        /// </summary>
        private static string PrevMonthsSQLString(int Index)
        {
            switch (Index)
            {
                case 1:
                    return "SELECT SUM(Invoices.GesamtBetrag) AS Total, YEAR(InRptHeads.Datum) AS [Year], MONTH(InRptHeads.Datum) AS [Month] FROM InRptHeads, Invoices WHERE Invoices.Stat <> '2' AND Invoices.ID = InRptHeads.ReID AND InRptHeads.Datum BETWEEN #{0}# AND #{1}# GROUP BY YEAR(InRptHeads.Datum), MONTH(InRptHeads.Datum) ORDER BY YEAR(InRptHeads.Datum) DESC, MONTH(InRptHeads.Datum) DESC";
                case 2:
                    return "SELECT SUM(Payments.Betrag) AS Total, YEAR(Payments.Datum) AS [Year], MONTH(Payments.Datum) AS [Month] FROM Payments, Invoices WHERE Status = '0' AND Payments.REID = Invoices.ID AND Payments.Datum BETWEEN #{0}# AND #{1}# GROUP BY YEAR(Payments.Datum), MONTH(Payments.Datum) ORDER BY YEAR(Payments.Datum) DESC, MONTH(Payments.Datum) DESC";
                case 3:
                    return "SELECT SUM(Invoices.OffeneBetrag) AS Total, YEAR(InRptHeads.Datum) AS [Year], MONTH(InRptHeads.Datum) AS [Month] FROM InRptHeads, Invoices WHERE Invoices.Stat = '0' AND Invoices.ID = InRptHeads.ReID AND InRptHeads.Datum BETWEEN #{0}# AND #{1}# GROUP BY YEAR(InRptHeads.Datum), MONTH(InRptHeads.Datum) ORDER BY YEAR(InRptHeads.Datum) DESC, MONTH(InRptHeads.Datum) DESC";
                case 4:
                    return "SELECT SUM(Invoices.OffeneBetrag) AS Total, YEAR(InRptHeads.Datum) AS [Year], MONTH(InRptHeads.Datum) AS [Month] FROM InRptHeads, Invoices WHERE Invoices.Stat = '2' AND Invoices.ID = InRptHeads.ReID AND InRptHeads.Datum BETWEEN #{0}# AND #{1}# GROUP BY YEAR(InRptHeads.Datum), MONTH(InRptHeads.Datum) ORDER BY YEAR(InRptHeads.Datum) DESC, MONTH(InRptHeads.Datum) DESC";
            }
            return "";
        }
        #endregion 

        #region GetYearGraphInfo
        public static float GetYearTotalSales(int Year)
        {
            return FetchData("Sales", Year);
        }

        public static float GetYearTotalPayments(int Year)
        {
            return FetchData("Payments", Year);
        }
        /// <summary>
        /// Builds the query for "Sales" or "Payments" and returns the sum as float. A DBNull
        /// result, which SQL SUM gives over no rows, leaves 0.
        /// </summary>
        private static float FetchData(string Type, int Year)
        {
            var YearTotal = 0f;

            try
            {
                LowDA.ConnString = ConnString;
                var lConn = LowDA.OpenConnection();
                if (lConn.Length > 0) throw new Exception(lConn);
                
                var SQLStr = "";
                if (Type == "Sales")
                    SQLStr = string.Format(GetTotalSalesSQLString(), Year);
                if (Type == "Payments")
                    SQLStr = string.Format(GetTotalPaymentsSQLString(), Year);

                var Total = LowDA.GetSingleResult(SQLStr);
                if (Total.GetType() != typeof(DBNull))
                    YearTotal = Convert.ToSingle(Total);
            }
            catch (Exception ex)
            {
                // Failures of both totals are logged under the method name GetYearTotalSales.
                PublicCode.WriteErrorLog(ex.Message, ModulName, "GetYearTotalSales");
            }
            finally
            {
                LowDA.CloseConnection();
            }
            return YearTotal;
        }
        private static string GetTotalSalesSQLString()
        {
            // Excludes Stat '2' invoices and assigns each invoice to a year by its
            // InRptHeads.Datum.
            return "SELECT SUM(Invoices.GesamtBetrag) AS Total FROM InRptHeads, Invoices WHERE Invoices.Stat <> '2' AND Invoices.ID = InRptHeads.ReID AND Year(InRptHeads.Datum) = {0}";
        }
        private static string GetTotalPaymentsSQLString()
        {
            // Payments count toward the total unless their Status is '2' or '3'.
            return "SELECT SUM(Betrag) AS Total FROM Payments WHERE Status <> '2' AND Status <> '3' AND Year(DATUM) = {0}";
        }
        #endregion 
    }
}
