/*
 * Fills a dashboard user control with sales, incoming payments, open items and cancellations for
 * the last five months, compares this month's sales across five years, and projects month and year
 * totals. The constructor sets the period headings first, then calls ShowOverviewValues to load
 * and format the figures from OverviewInfo. Only if that succeeds does it call
 * InitOverviewForecast, which extrapolates from the two latest sales and payment values cached in
 * static fields. Every period is reckoned from one static date. Failures are written to the error
 * log and the affected labels keep their designer text.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using WelleNex.BrinoLix.BusinessLayer;

namespace WelleNex.BrinoLix
{
    public partial class BusinessOverview: UserControl
    {
        /// <summary>
        /// Passed as the module name to every error log entry from this control.
        /// </summary>
        private static string ModulName = "BusinessOverview";
        /// <summary>
        /// Set once, when the class is first used, so every instance and every calculation uses
        /// that same day even if the application runs past midnight.
        /// </summary>
        private static DateTime CurDate = System.DateTime.Today;
        /// <summary>
        /// Used for every number format here, so separators follow the user's regional settings.
        /// </summary>
        private static CultureInfo MyCulture = CultureInfo.CurrentCulture;

        /// <summary>
        /// Sizes the month arrays; the label rows are written out by hand for indices 0 to 4, so
        /// changing this alone does not add or remove columns.
        /// </summary>
        private const int SHOWEDPERIODS = 5;

        /// <summary>
        /// These four are static and shared by all instances. ShowOverviewValues fills them and
        /// InitOverviewForecast reads them, so the constructor must call the two in that order, and
        /// the forecast only when the values were read.
        /// </summary>
        private static float ValueSM0 = 0;
        private static float ValueSM1 = 0;
        private static float ValuePM0 = 0;
        private static float ValuePM1 = 0;

        /// <summary>
        /// With GetData false only the layout is built and all labels keep their designer
        /// placeholders.
        /// </summary>
        public BusinessOverview(bool GetData)
        {
            InitializeComponent();
            this.BackColor = Color.Transparent;
            pnlOverviewInfo.Dock = DockStyle.Fill;

            // Headings are set before values so that the period names still show if loading the
            // values fails.
            if (GetData == true)
            {
                InitOverviewHeaders();
                // The forecast reads statics that ShowOverviewValues has just filled, so it is
                // skipped when that call returns false.
                if (ShowOverviewValues())
                    InitOverviewForecast();
            }
        }

        /// <summary>
        /// Column 0 is the current period and column N is N months or years back; for example, in
        /// month 2 the month columns run 2, 1, 12, 11, 10.
        /// </summary>
        private void InitOverviewHeaders()
        {
            // Uses the culture's own month name, unlike the other month headings, which come from
            // Generic.GetMonthName.
            lblCurrentMonth.Text = DateTimeFormatInfo.CurrentInfo.GetMonthName(CurDate.Month);
            lblYearM0.Text = CurDate.Year.ToString();
            // AddYears keeps the month and day; the code uses only the resulting Year, so leap
            // days do not change the heading.
            lblYearM1.Text = CurDate.AddYears(-1).Year.ToString();
            lblYearM2.Text = CurDate.AddYears(-2).Year.ToString();
            lblYearM3.Text = CurDate.AddYears(-3).Year.ToString();
            lblYearM4.Text = CurDate.AddYears(-4).Year.ToString();

            lblMonthM0.Text = WelleNex.BrinoLix.BusinessLayer.Generic.GetMonthName(CurDate.Month);
            lblMonthM1.Text = WelleNex.BrinoLix.BusinessLayer.Generic.GetMonthName(CurDate.AddMonths(-1).Month);
            lblMonthM2.Text = WelleNex.BrinoLix.BusinessLayer.Generic.GetMonthName(CurDate.AddMonths(-2).Month);
            lblMonthM3.Text = WelleNex.BrinoLix.BusinessLayer.Generic.GetMonthName(CurDate.AddMonths(-3).Month);
            lblMonthM4.Text = WelleNex.BrinoLix.BusinessLayer.Generic.GetMonthName(CurDate.AddMonths(-4).Month);
                
            // Both month forecast rows show the same month and year caption.
            lblForecastSalesMonth.Text = WelleNex.BrinoLix.BusinessLayer.Generic.GetMonthName(CurDate.Month)
                                       + " " + CurDate.Year.ToString();
            lblForecastPaymMonth.Text = lblForecastSalesMonth.Text;

        }

        private bool ShowOverviewValues()
        {
            // Any failure logs only the message, leaves the labels not yet reached at their
            // designer text and returns false, so no forecast is made from older values.
            try
            {
                // Five years back, one year before the oldest column (CurrentYear - 4), so that
                // the oldest shown year still has a prior year to compare with.
                int LastYear = CurDate.AddYears(-5).Year;
                int CurrentYear = CurDate.Year;
                int CurrentMonth = CurDate.Month;
                
                // Start of the five-month window; in month 2 this gives month 10 of the previous
                // year, and CmpYear follows the year change.
                int CmpMonth = CurDate.AddMonths(-4).Month;
                int CmpYear = CurDate.AddMonths(-4).Year;

                // The result is keyed by boxed int year; a missing year yields null, which
                // string.Format renders as empty text.
                Hashtable Values = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetYearMonthSales(LastYear, CurrentYear, CurrentMonth);

                // The M0 sale and variance controls are hidden in the designer, yet they are
                // filled here all the same.
                lblMonthSaleM0.Text = string.Format(MyCulture, "{0:n2}", Values[CurrentYear]);
                lblMonthSaleM1.Text = string.Format(MyCulture, "{0:n2}", Values[CurrentYear - 1]);
                lblMonthSaleM2.Text = string.Format(MyCulture, "{0:n2}", Values[CurrentYear - 2]);
                lblMonthSaleM3.Text = string.Format(MyCulture, "{0:n2}", Values[CurrentYear - 3]);
                lblMonthSaleM4.Text = string.Format(MyCulture, "{0:n2}", Values[CurrentYear - 4]);

                // The table is replaced with per-year percentages derived from the sales just
                // read, keyed again by year.
                Values = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetYearMonthSalesCompared(Values, LastYear, CurrentYear);
                
                lblMonthSaleVarM0.Text = string.Format(MyCulture, "{0:n2}%", Values[CurrentYear]);
                lblMonthSaleVarM1.Text = string.Format(MyCulture, "{0:n2}%", Values[CurrentYear - 1]);
                lblMonthSaleVarM2.Text = string.Format(MyCulture, "{0:n2}%", Values[CurrentYear - 2]);
                lblMonthSaleVarM3.Text = string.Format(MyCulture, "{0:n2}%", Values[CurrentYear - 3]);
                lblMonthSaleVarM4.Text = string.Format(MyCulture, "{0:n2}%", Values[CurrentYear - 4]);

                // The unboxing cast needs each entry to be a boxed float; a null or other type
                // throws and ends the method in the catch. A value of exactly 0 gets the minus
                // image.
                if ((float)Values[CurrentYear] > 0)
                    picMonthSaleVarM0.Image = BrilaTix.Properties.Resources.ProzPlus;
                else
                    picMonthSaleVarM0.Image = BrilaTix.Properties.Resources.ProzMinus;

                if ((float)Values[CurrentYear - 1] > 0)
                    picMonthSaleVarM1.Image = BrilaTix.Properties.Resources.ProzPlus;
                else
                    picMonthSaleVarM1.Image = BrilaTix.Properties.Resources.ProzMinus;

                if ((float)Values[CurrentYear - 2] > 0)
                    picMonthSaleVarM2.Image = BrilaTix.Properties.Resources.ProzPlus;
                else
                    picMonthSaleVarM2.Image = BrilaTix.Properties.Resources.ProzMinus;

                if ((float)Values[CurrentYear - 3] > 0)
                    picMonthSaleVarM3.Image = BrilaTix.Properties.Resources.ProzPlus;
                else
                    picMonthSaleVarM3.Image = BrilaTix.Properties.Resources.ProzMinus;

                if ((float)Values[CurrentYear - 4] > 0)
                    picMonthSaleVarM4.Image = BrilaTix.Properties.Resources.ProzPlus;
                else
                    picMonthSaleVarM4.Image = BrilaTix.Properties.Resources.ProzMinus;


                // The window runs from the first day of the month four months back up to the last
                // day of the current month, so five whole months.
                DateTime dtStart = new DateTime(CmpYear, CmpMonth, 1);
                // DaysInMonth gives the true last day, for example 29 for February in a leap year.
                DateTime dtEnd = new DateTime(CurrentYear, CurrentMonth, DateTime.DaysInMonth(CurrentYear, CurrentMonth));

                DateTime[] dtMonths = new DateTime[SHOWEDPERIODS];
                string[] dtStrings = new string[SHOWEDPERIODS];

                // Index 0 is the oldest month and index 4 the current one, which is why index 0
                // later fills the M4 labels.
                for (int i = 0; i < SHOWEDPERIODS; i++)
                {
                    dtMonths[i] = dtStart.AddMonths(i);
                    // Keys are year and month concatenated without padding, so month 3 of year Y
                    // becomes "Y3" and month 11 becomes "Y11"; the lookups below depend on this
                    // exact form.
                    dtStrings[i] = string.Format("{0}{1}", dtMonths[i].Year, dtMonths[i].Month);
                }
                
                // Dates are passed as month/day/year text built by hand, so the format does not
                // depend on the culture.
                string StartDate = string.Format("{0}/{1}/{2}", dtStart.Month, dtStart.Day, dtStart.Year);
                string EndDate = string.Format("{0}/{1}/{2}", dtEnd.Month, dtEnd.Day, dtEnd.Year);
                
                // The same window and keys are used for all four queries; only the category string
                // differs.
                Values = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetPreviousMonths("Umsatz",
                                StartDate, EndDate, dtStrings);
                
                // Oldest month goes to the rightmost column, so the label row reads from the
                // current month back to four months ago.
                lblSM4.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[0]]);
                lblSM3.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[1]]);
                lblSM2.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[2]]);
                lblSM1.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[3]]);
                lblSM0.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[4]]);

                // The current and previous month values are kept for the monthly sales forecast;
                // Convert.ToSingle turns a null entry into 0.
                ValueSM0 = Convert.ToSingle(Values[dtStrings[4]]);
                ValueSM1 = Convert.ToSingle(Values[dtStrings[3]]);

                Values = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetPreviousMonths("Eingang",
                                         StartDate, EndDate, dtStrings);

                lblPM4.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[0]]);
                lblPM3.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[1]]);
                lblPM2.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[2]]);
                lblPM1.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[3]]);
                lblPM0.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[4]]);

                ValuePM0 = Convert.ToSingle(Values[dtStrings[4]]);
                ValuePM1 = Convert.ToSingle(Values[dtStrings[3]]);

                // Open items and cancellations are only displayed and are not used by the
                // forecast.
                Values = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetPreviousMonths("OP", StartDate, EndDate, dtStrings);

                lblOPM4.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[0]]);
                lblOPM3.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[1]]);
                lblOPM2.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[2]]);
                lblOPM1.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[3]]);
                lblOPM0.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[4]]);

                Values = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetPreviousMonths("ST", StartDate, EndDate, dtStrings);

                lblSTM4.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[0]]);
                lblSTM3.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[1]]);
                lblSTM2.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[2]]);
                lblSTM1.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[3]]);
                lblSTM0.Text = string.Format(MyCulture, "{0:n2}", Values[dtStrings[4]]);
                return true;
            }
            catch (Exception ex) { PublicCode.WriteErrorLog(ex.Message, ModulName, "ShowOverviewValues"); return false; }
        }

        /// <summary>
        /// Needs ShowOverviewValues to have filled the statics first, and makes four more
        /// year-total queries of its own.
        /// </summary>
        private void InitOverviewForecast()
        {
            try
            {                
                //Month Sales
                float fsSalesMonth = ValueSM0 / CurDate.Day * 30 ;
                lblFSMonthValue.Text = string.Format(MyCulture, "{0:n2}", fsSalesMonth);

                // Worked example: 1000 in sales by day 10 gives 1000 / 10 * 30 = 3000; with 2500
                // last month the change is (3000 / 2500 - 1) * 100 = 20, shown as "20.00%" with
                // the plus image. Every month is scaled to 30 days.
                if (fsSalesMonth > 0)
                {
                    // Being float division, a last-month value of 0 gives an infinite percentage
                    // rather than an exception, so the catch is not reached.
                    float fsSalesMonthPer = (fsSalesMonth / ValueSM1 - 1) * 100;
                    lblFSMonthPer.Text = string.Format(MyCulture, "{0:n2}%", fsSalesMonthPer);

                    if (fsSalesMonthPer > 0)
                        picFSMonthPer.Image = BrilaTix.Properties.Resources.ProzPlus;
                    else
                        picFSMonthPer.Image = BrilaTix.Properties.Resources.ProzMinus;
                }
                else
                {
                    lblFSMonthPer.Text = "k.A. %";
                }

                //Month Payment
                float fpPaymentMonth = ValuePM0 / CurDate.Day * 30;
                // Same 30-day extrapolation as sales, applied to the current month's incoming
                // payments and compared with last month's.
                lblFPMonthValue.Text = string.Format(MyCulture, "{0:n2}", fpPaymentMonth);

                if (fpPaymentMonth > 0)
                {
                    float fpPaymentMonthPer = (fpPaymentMonth / ValuePM1 - 1) * 100;
                    lblFPMonthPer.Text = string.Format(MyCulture, "{0:n2}%", fpPaymentMonthPer);

                    if (fpPaymentMonthPer > 0)
                        picFPMonthPer.Image = BrilaTix.Properties.Resources.ProzPlus;
                    else
                        picFPMonthPer.Image = BrilaTix.Properties.Resources.ProzMinus;
                }
                else
                {
                    lblFPMonthPer.Text = "k.A. %";
                }

                //Year Sales and payment
                lblForcastSalesYear.Text = CurDate.Year.ToString();
                lblForcastPaymYear.Text = lblForcastSalesYear.Text;

                //Year Total Sales and Payments
                float SalesTotalCurYear = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetYearTotalSales(CurDate.Year);
                // Totals for the current and previous calendar year are fetched for both sales and
                // payments before any year projection.
                float PaymTotalCurYear = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetYearTotalPayments(CurDate.Year);

                float SalesTotalLastYear = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetYearTotalSales(CurDate.AddYears(-1).Year);
                float PaymTotalLastYear = WelleNex.BrinoLix.BusinessLayer.OverviewInfo.GetYearTotalPayments(CurDate.AddYears(-1).Year);
                
                //Year Sales
                float fsSalesYear = SalesTotalCurYear / CurDate.DayOfYear * 365;
                // Scales year-to-date to 365 days; for example, 36500 by day 100 projects to 36500
                // / 100 * 365 = 133225.
                lblFSYearValue.Text = string.Format(MyCulture, "{0:n2}", fsSalesYear);

                if (fsSalesYear > 0)
                {
                    // Compared with last year's full-year total, so a projection equal to that
                    // total shows 0.00% and the minus image.
                    float fsSalesYearPer = (fsSalesYear / SalesTotalLastYear - 1) * 100;
                    lblFSYearPer.Text = string.Format(MyCulture, "{0:n2}%", fsSalesYearPer);

                    if (fsSalesYearPer > 0)
                        picFSYearPer.Image = BrilaTix.Properties.Resources.ProzPlus;
                    else
                        picFSYearPer.Image = BrilaTix.Properties.Resources.ProzMinus;
                }
                else
                {
                    // Shown when the projection is zero or below, in which case the arrow image
                    // keeps whatever it held before.
                    lblFSYearPer.Text = "k.A %";
                }

                //Year Payments
                float fpPaymYear = PaymTotalCurYear / CurDate.DayOfYear * 365;
                // Payments use the same 365-day scaling and comparison with last year as sales.
                lblFPYearValue.Text = string.Format(MyCulture, "{0:n2}", fpPaymYear);

                if (fpPaymYear > 0)
                {
                    float fpPaymYearPer = (fpPaymYear / PaymTotalLastYear - 1) * 100;
                    lblFPYearPer.Text = string.Format(MyCulture, "{0:n2}%", fpPaymYearPer);

                    if (fpPaymYearPer > 0)
                        picFPYearPer.Image = BrilaTix.Properties.Resources.ProzPlus;
                    else
                       picFPYearPer.Image = BrilaTix.Properties.Resources.ProzMinus;
                }
                else
                {
                    lblFPYearPer.Text = "k.A %";
                }
            }
            catch (Exception ex) { PublicCode.WriteErrorLog(ex.Message, ModulName, "InitOverviewForecast"); }
        }
    }
}
