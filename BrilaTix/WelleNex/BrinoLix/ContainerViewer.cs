/*
 * Embeds a report preview and drives a ListLabel engine to preview or design list layouts for open
 * items, outgoing invoices, product sales with or without discounts, product groups, a management
 * overview and a sales/receipt chart. The internal entry points store a BusinessPage's field table
 * in _GenericData and its properties in PageVariables, then LLPrintPreview sets the static
 * PRINT_TYPE and InitListAndLabel builds a fresh engine whose DefineFields handler is chosen from
 * it. The engine calls that handler once per record; it reads the row at ContaTot, SetCounter
 * advances the counter and IsLastRecord ends the run once the counter reaches the row count.
 * CleanAll disposes the data and resets the counter after each run, so new data must be set before
 * the next one. The sales chart path skips the handlers and drives the engine's low-level print
 * calls itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using combit.ListLabel17;
using WelleNex.BusinessLayer;
using WelleNex.BrinoLix.BusinessLayer;
using C1.Win.C1Ribbon;


namespace WelleNex.BrinoLix
{
    public class ContainerViewer : UserControl
    {
        #region Variables Declararion
        /// <summary>
        /// Module name passed to every error-log call in this class.
        /// </summary>
        private static string ModulName = "ContainerViewer";
        /// <summary>
        /// Row data for the current report; replaced by the GenericData setter or an entry point
        /// and disposed by CleanAll after each run.
        /// </summary>
        private DataTable _GenericData = null;
        /// <summary>
        /// Name, value and type entries that DefineLLVariables turns into report variables; every
        /// entry point except PreviewOP's callers sets it together with the field table.
        /// </summary>
        private List<BusinessPageData> PageVariables = null;

        public ListLabelPreviewControl listLabelPreviewControl1;
        private System.ComponentModel.IContainer components = null;

        public DateTime ProductsFromDate;
        public DateTime ProductsToDate;

        /// <summary>
        /// Picks the folder for every layout path below; static initializers run in declaration
        /// order and only once, so changing this later does not move paths already built.
        /// </summary>
        private static bool IS_REMOTE = false;
        private static string MY_DOCUMENTS = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private static string REPORTS_PATH = System.IO.Path.Combine(AppInfo.WELLENEX_APP_PATH, AppInfo.LST_TEMPLATE_FOLDER);
        /// <summary>
        /// Each layout path is fixed when the type is first used; with IS_REMOTE false all of them
        /// sit in the application's template folder.
        /// </summary>
        private static string LL_SALESANDRECEIPT_FILE = System.IO.Path.Combine(IS_REMOTE ? MY_DOCUMENTS : REPORTS_PATH, "chart.lst");
        private static string LL_CHEFUEBERSICHT_FILE = System.IO.Path.Combine(IS_REMOTE ? MY_DOCUMENTS : REPORTS_PATH, "StatistikChefübersicht.lst");
        private static string LL_OPENITEMS_FILE = System.IO.Path.Combine(IS_REMOTE ? MY_DOCUMENTS : REPORTS_PATH, "op.lst");
        private static string LL_OUTGOING_FILE = System.IO.Path.Combine(IS_REMOTE ? MY_DOCUMENTS : REPORTS_PATH, "invoices.lst");
        private static string LL_PRODUCTS_FILE = System.IO.Path.Combine(IS_REMOTE ? MY_DOCUMENTS : REPORTS_PATH, "products.lst");
        private static string LL_PRODUCTSDISCOUNT_FILE = System.IO.Path.Combine(IS_REMOTE ? MY_DOCUMENTS : REPORTS_PATH, "productsdiscount.lst");
        private static string LL_PRODUCTGROUPS_FILE = System.IO.Path.Combine(IS_REMOTE ? MY_DOCUMENTS : REPORTS_PATH, "productsgroup.lst");

        /// <summary>
        /// Static, so shared by all instances: InitListAndLabel picks handlers from it and
        /// StartDesigner checks it for the sales chart path.
        /// </summary>
        private static string PRINT_TYPE = "";
        /// <summary>
        /// Layout last sent to preview; StartDesigner opens this file, so the designer edits
        /// whatever report ran last.
        /// </summary>
        private static string LL_Current_File = "";

        /// <summary>
        /// Result code of LlPrintFields and LlPrintFieldsEnd after which the loops below call
        /// LlPrint for a new page and send the same data again.
        /// </summary>
        private const int LL_WRN_REPEAT_DATA = -998;
        /// <summary>
        /// Option id passed to LlSetOption with value 1 in the sales chart and designer paths.
        /// </summary>
        private const int LL_OPTION_IGNORE_CONVERT_ERROR = 171;

        /// <summary>
        /// Engine for the current run; InitListAndLabel disposes the previous one and creates a new
        /// one each time.
        /// </summary>
        private ListLabel LL = null;
        /// <summary>
        /// Index of the row the next DefineFields call reads; reset to 0 by InitListAndLabel and
        /// CleanAll.
        /// </summary>
        private int ContaTot = 0;
        /// <summary>
        /// Makes the first SetCounter call of a run leave ContaTot unchanged.
        /// </summary>
        private bool FirstTime = true;
        /// <summary>
        /// Running total of column 4 built by PreviewOP; a float, so large sums lose cents.
        /// </summary>
        private float GesamtBetrag = 0;
        /// <summary>
        /// Current culture's date format, used for the month names in the invoice report.
        /// </summary>
        private System.Globalization.DateTimeFormatInfo DtFi = CultureInfo.CurrentCulture.DateTimeFormat;
        #endregion

        #region Propeties
        /// <summary>
        /// Write-only; assigning here does not reset ContaTot, so a run started later still relies
        /// on InitListAndLabel for that.
        /// </summary>
        public DataTable GenericData
        {
            set
            {
                _GenericData = value;
            }
        }

        /// <summary>
        /// Reads the preview's zoom for page-width mode.
        /// </summary>
        public double GetZoom
        {
            get
            {
                return listLabelPreviewControl1.GetZoom(LlZoomMode.PageWidth);
            }
        }

        private RibbonComboBox _ComboBoxPages;
        /// <summary>
        /// Ribbon combo that RefreshComboBoxPages and SetComboGoToPage fill; LLPrintPreview clears
        /// its text first, so it must be set before any preview or that call throws and the preview
        /// is only logged.
        /// </summary>
        public RibbonComboBox ComboBoxPages
        {
            get { return _ComboBoxPages; }
            set { _ComboBoxPages = value; }
        }

        private string _CurrencySymbol = string.Empty;
        /// <summary>
        /// Sent to the layout as the CurSymbol variable, only in the sales chart path.
        /// </summary>
        public string CurrencySymbol
        {
            set { _CurrencySymbol = value; }
        }

        private bool _ShowProductsDiscount = false;
        /// <summary>
        /// Chooses both the discount layout in PreviewProductSales and the discount handler in
        /// InitListAndLabel; both read it, so it must not change between them.
        /// </summary>
        public bool ShowProductsDiscount
        {
            set { _ShowProductsDiscount = value; }
        }
        #endregion

        #region Creacion
        public ContainerViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases only the components container before the base control's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the preview control docked to fill this control with its own toolbar hidden, so
        /// paging is driven from the ribbon combo, and wires PageChanged to keep that combo in
        /// step.
        /// </summary>
        private void InitializeComponent()
        {
            this.listLabelPreviewControl1 = new ListLabelPreviewControl();
            this.SuspendLayout();
            // 
            // listLabelPreviewControl1
            // 
            this.listLabelPreviewControl1.BackColor = Color.FromArgb(101, 139, 188);
            this.listLabelPreviewControl1.CurrentPage = 0;
            this.listLabelPreviewControl1.Dock = DockStyle.Fill;
            this.listLabelPreviewControl1.Location = new Point(0, 0);
            this.listLabelPreviewControl1.Name = "listLabelPreviewControl1";
            this.listLabelPreviewControl1.ShowToolbar = false;
            this.listLabelPreviewControl1.Size = new Size(900, 500);
            this.listLabelPreviewControl1.SlideshowMode = false;
            this.listLabelPreviewControl1.TabIndex = 2;
            this.listLabelPreviewControl1.Text = "listLabelPreviewControl1";
            this.listLabelPreviewControl1.ToolbarButtons.Exit = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.GotoFirst = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.GotoLast = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.GotoNext = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.GotoPrev = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.PageRange = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.PrintAllPages = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.PrintCurrentPage = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.PrintToFax = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.SaveAs = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.SendTo = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.SlideshowMode = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.ZoomCombo = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.ZoomReset = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.ZoomRevert = LlButtonState.Enabled;
            this.listLabelPreviewControl1.ToolbarButtons.ZoomTimes2 = LlButtonState.Enabled;
            this.listLabelPreviewControl1.PageChanged += new ListLabelPreviewControl.PageChangedHandler(this.listLabelPreviewControl1_PageChanged);
            // 
            // ContainerViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(101, 139, 188);
            this.Controls.Add(this.listLabelPreviewControl1);
            this.Location = new Point(1, 1);
            this.Name = "ContainerViewer";
            this.Size = new Size(900, 500);
            this.ResumeLayout(false);
        }
        #endregion

        #region Events
        /// <summary>
        /// While the engine is still producing pages the combo is left alone; it is rewritten only
        /// on pages the user moves to afterwards.
        /// </summary>
        private void listLabelPreviewControl1_PageChanged(object sender, ListLabelPreviewControl.PageChangedEventArgs e)
        {
            if (!LL.Core.IsPrinting)
                SetComboGoToPage();
        }
        #endregion

        #region Methodss

        /// <summary>
        /// Rebuilds the combo only when its item count differs from the page count; for 3 pages it
        /// holds "Seite 1 von 3" to "Seite 3 von 3" and shows the first. When the count is equal,
        /// items and text stay as they were. Errors are logged, not thrown.
        /// </summary>
        public void RefreshComboBoxPages()
        {
            try
            {
                int TotalPages = listLabelPreviewControl1.PageCount;
                if (_ComboBoxPages.Items.Count != TotalPages)
                {
                    _ComboBoxPages.Items.Clear();
                    // The total is joined into the format text, so only {0} is left for the page
                    // number.
                    string msgFormat = "Seite {0} von " + TotalPages;
                    for (int cont = 0; cont < TotalPages; cont++)
                    {
                        _ComboBoxPages.Items.Add(new RibbonButton(string.Format(msgFormat, cont + 1)));
                    }
                    _ComboBoxPages.Text = string.Format(msgFormat, 1);
                }
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "RefreshComboBoxPages");
            }
        }

        /// <summary>
        /// Sends every page of the current preview to the printer through the preview control.
        /// </summary>
        public void Print()
        {
            listLabelPreviewControl1.PrintAllPages(true);
        }

        /// <summary>
        /// Delegates to the preview control's own save dialog.
        /// </summary>
        public void SaveAs()
        {
            listLabelPreviewControl1.SaveAs();
        }

        /// <summary>
        /// Opens the preview storage file named after the layout with ".lst" replaced by ".LL", so
        /// "reports\op.lst" becomes "reports\op.LL", and converts it to PDF. Any exception gives
        /// false; the storage handle is closed in finally whenever it was opened.
        /// </summary>
        private bool CreatePDF(string lst, string pdf)
        {
            bool ret = true;
            IntPtr STGSYS = IntPtr.Zero;
            try
            {
                STGSYS = LlCore.LlStgsysStorageOpen(lst.Replace(".lst", ".LL"), "", true, true);
                LlCore.LlStgsysConvert(STGSYS, pdf, "PDF");
            }
            catch
            {
                ret = false;
            }
            finally
            {
                if (STGSYS != IntPtr.Zero)
                    LlCore.LlStgsysStorageClose(STGSYS);
            }
            return ret;
        }

        /// <summary>
        /// CurrentPage is zero-based, so index 2 of 5 pages shows "Seite 3 von 5"; on any error the
        /// combo text is cleared.
        /// </summary>
        private void SetComboGoToPage()
        {
            int currentPage;
            string msgFormat;
            try
            {
                int TotalPages = listLabelPreviewControl1.PageCount;
                currentPage = listLabelPreviewControl1.CurrentPage + 1;
                msgFormat = "Seite {0} von " + TotalPages;
                _ComboBoxPages.Text = string.Format(msgFormat, currentPage);
            }
            catch
            {
                _ComboBoxPages.Text = "";
            }
        }

        /// <summary>
        /// Prepares a run: resets the record counter, replaces the engine, applies the zoom from
        /// the ini file and attaches the DefineFields and DefineVariables handlers for PRINT_TYPE.
        /// A type no case matches, such as "UmsatzEingang", gets no handlers. Returns false after
        /// showing the message if engine setup throws.
        /// </summary>
        private bool InitListAndLabel()
        {
            // A new run must start reading at row 0 with the first-call flag set, see SetCounter.
            ContaTot = 0;
            FirstTime = true;

            try
            {
                // A fresh ListLabel is created for every run, so handlers from earlier runs are
                // never attached twice; the engine of the earlier run is disposed.
                if (LL != null) LL.Dispose();
                LL = new ListLabel();
                LL.LicensingInfo = "YOUR_LL_LICENSE_KEY";
                // Routes preview output into the embedded control instead of a separate window.
                LL.PreviewControl = listLabelPreviewControl1;

                string zoomFactor;
                double zoomFactorValue;

                // double.Parse uses the current culture, so the ini value must use its decimal
                // separator; a missing or unparsable value is ignored and the control keeps its
                // zoom.
                try
                {
                    zoomFactor = Utility.GetIniValue("PreviewControl", "ZoomChart", CommonCode.WELLENEX_INI_PATH);
                    zoomFactorValue = double.Parse(zoomFactor);

                    listLabelPreviewControl1.SetZoom(LlZoomMode.PageWidth, zoomFactorValue);
                }
                catch
                {}

                // PRINT_TYPE must already be set here; LLPrintPreview assigns it just before
                // calling this method.
                switch (PRINT_TYPE)
                {
                    case "Offene Posten":
                        LL.DefineFields += new DefineFieldsHandler(DefineOutstandingPaymentsFields);
                        LL.DefineVariables += DefineLLVariables;
                        break;
                    case "Ausgangsrechnungen":
                        LL.DefineFields += new DefineFieldsHandler(DefineOutgoingInvoiceFields);
                        LL.DefineVariables += DefineLLVariables;
                        break;
                    case "Artikel":
                        // Must agree with PreviewProductSales, which picks the matching layout
                        // from the same flag.
                        if (!_ShowProductsDiscount)
                            LL.DefineFields += new DefineFieldsHandler(DefineProductsFields);
                        else
                            LL.DefineFields += new DefineFieldsHandler(DefineProductsDiscountFields);
                        LL.DefineVariables += DefineLLVariables;
                        break;
                    case "ArtikelGruppe":
                        LL.DefineFields += new DefineFieldsHandler(DefineProductCategoryFields);
                        LL.DefineVariables += DefineLLVariables;
                        break;
                    case "Chefuebersicht":
                        LL.DefineFields += new DefineFieldsHandler(DefineChefuebersichtFields);
                        LL.DefineVariables += DefineLLVariables;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Takes the combo's zero-based index; any exception the control raises is swallowed and
        /// the page stays unchanged.
        /// </summary>
        public void GoToPageList(int SelectedIndex)
        {
            try
            {
                listLabelPreviewControl1.CurrentPage = SelectedIndex;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the sales/receipt chart report through the engine's low-level calls: declares
        /// fields from the first row so the layout knows their names, then either opens the
        /// designer or prints a preview that feeds all rows as chart data and as table rows. Needs
        /// at least one row; with none, Rows[0] throws and the error is only logged.
        /// </summary>
        public void PreviewSalesAndReceipt(bool Design)
        {
            if (!InitListAndLabel())
            {
                return;
            }

            try
            {
                // Set after InitListAndLabel, so StartDesigner can later route back here with
                // Design true.
                PRINT_TYPE = "UmsatzEingang";
                string report = LL_SALESANDRECEIPT_FILE;
                LL_Current_File = LL_SALESANDRECEIPT_FILE;

                // Opens the definition phase for variables and fields before row 0 declares them.
                LL.Core.LlDefineVariableStart();
                LL.Core.LlDefineFieldStart();

                LL.Fields.AddFromDataRow(_GenericData.Rows[0], string.Empty);
                LL.Variables.Add("CurSymbol", _CurrencySymbol, LlFieldType.String);
                LL.Core.LlSetOption(LL_OPTION_IGNORE_CONVERT_ERROR, 1);

                // Designer branch: restricts designer features, opens the layout and returns
                // before printing, so CleanAll is not called and the data stays.
                if (Design)
                {
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.PageContentWizard);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DesignCharts);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.EditChartStyles);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DesignPictures);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DataAndShapeManager);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ShapeManager);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DesignPatternEditor);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.PageLayoutWizard);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DataConnectionAssistant);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ShowWatermarkDialog);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ShowDatasourceList);

                    LL.Core.LlDefineLayout(Handle, "Designer", LlProject.List, report);
                    LL.Core.LlSetOption(LL_OPTION_IGNORE_CONVERT_ERROR, 1);
                    return;
                }

                // Starts a preview job for the list layout; the rows are pushed by the loops
                // below.
                LL.Core.LlPrintStart(LlProject.List, report, LlPrintMode.Preview);
                bool isChartEnable = false;
                // If the layout contains any chart object, every row is declared as a chart row
                // before the first page is printed.
                if (LL.Core.LlPrintGetChartObjectCount(LlGetChartObjectCount.ChartObjectsRemaining) > 0)
                    isChartEnable = true;

                int cont;
                if (isChartEnable)
                {
                    // Fields and CurSymbol are set again for each row alongside the chart fields,
                    // then the row is declared for chart objects.
                    for (cont = 0; cont < _GenericData.Rows.Count; cont++)
                    {
                        LL.Fields.AddFromDataRow(_GenericData.Rows[cont], string.Empty);
                        LL.Variables.Add("CurSymbol", _CurrencySymbol, LlFieldType.String);
                        LL.ChartFields.AddFromDataRow(_GenericData.Rows[cont]);
                        LL.Core.LlPrintDeclareChartRow(LlDeclareChartRow.ForObjects);
                    }

                }
                // Calls LlPrint until it returns true; table rows are sent only after this first
                // page call.
                while (!LL.Core.LlPrint())
                { };

                // Sends each row as a table record; when LlPrintFields returns the repeat code,
                // LlPrint starts a new page and the same row is sent again. If row 40 does not fit
                // on page 1, it is printed at the top of page 2.
                for (cont = 0; cont < _GenericData.Rows.Count; cont++)
                {
                    LL.Fields.AddFromDataRow(_GenericData.Rows[cont], string.Empty);
                    LL.Variables.Add("CurSymbol", _CurrencySymbol, LlFieldType.String);
                    while (LL.Core.LlPrintFields() == LL_WRN_REPEAT_DATA) LL.Core.LlPrint();
                }

                // Finishing the table can also spill onto further pages, so this repeats until no
                // repeat code comes back.
                while (LL.Core.LlPrintFieldsEnd() == LL_WRN_REPEAT_DATA)
                { };

                // Closes the job, then removes the preview files for this layout from the startup
                // folder before the data is disposed.
                LL.Core.LlPrintEnd();
                LL.Core.LlPreviewDeleteFiles(report, Application.StartupPath);
                CleanAll();
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "PreviewSalesAndReceipt");
            }
        }

        /// <summary>
        /// Sums column 4 of every row into GesamtBetrag before the preview; a DBNull value there
        /// makes Convert.ToSingle throw out of this method before any preview runs.
        /// </summary>
        public void PreviewOP()
        {
            for (int cont = 0; cont < _GenericData.Rows.Count; cont++)
            {
                GesamtBetrag += Convert.ToSingle(_GenericData.Rows[cont].ItemArray[4]);
            }

            LL_Current_File = LL_OPENITEMS_FILE;

            LLPrintPreview(LL_OPENITEMS_FILE, "Offene Posten");
            CleanAll();
        }

        /// <summary>
        /// Previews outgoing invoices and then disposes the data, so the table must be set again
        /// before another run.
        /// </summary>
        public void PreviewOutgoingInvoices()
        {
            LL_Current_File = LL_OUTGOING_FILE;

            LLPrintPreview(LL_OUTGOING_FILE, "Ausgangsrechnungen");
            CleanAll();
        }

        /// <summary>
        /// Previews the management overview; its handler reads its own tables from the database,
        /// not _GenericData.
        /// </summary>
        public void PreviewChefuebersicht()
        {
            LL_Current_File = LL_CHEFUEBERSICHT_FILE;

            LLPrintPreview(LL_CHEFUEBERSICHT_FILE, "Chefuebersicht");
            CleanAll();
        }

        /// <summary>
        /// Picks the product layout from the discount flag; the handler chosen in InitListAndLabel
        /// follows the same flag.
        /// </summary>
        public void PreviewProductSales()
        {
            if (!_ShowProductsDiscount)
            {
                LL_Current_File = LL_PRODUCTS_FILE;
                LLPrintPreview(LL_PRODUCTS_FILE, "Artikel");
            }
            else
            {
                LL_Current_File = LL_PRODUCTSDISCOUNT_FILE;
                LLPrintPreview(LL_PRODUCTSDISCOUNT_FILE, "Artikel");
            }
            CleanAll();
        }

        /// <summary>
        /// Previews product sales per group and then disposes the data.
        /// </summary>
        public void PreviewProductGroups()
        {
            LL_Current_File = LL_PRODUCTGROUPS_FILE;
            LLPrintPreview(LL_PRODUCTGROUPS_FILE, "ArtikelGruppe");
            CleanAll();
        }

        /// <summary>
        /// Shared preview path: clears the page combo, sets PRINT_TYPE, builds the engine and runs
        /// a modal preview in the embedded control. The engine pulls records through the handler
        /// attached for PrintType. Exceptions are logged; callers still run CleanAll afterwards.
        /// </summary>
        private void LLPrintPreview(string LLProjectFile, string PrintType)
        {
            try
            {
                _ComboBoxPages.TextBox.Text = string.Empty;
                // Must come before InitListAndLabel, whose switch reads it to attach the handlers.
                PRINT_TYPE = PrintType;
                if (!InitListAndLabel())
                    return;

                LL.Print(LlProject.List, LLProjectFile, false, LlPrintMode.PreviewModal);
            }
            catch (Exception ex)
            {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "LLPrintPreview");
            }
        }

        /// <summary>
        /// The first call of a run only clears FirstTime; later calls advance ContaTot. With 3
        /// rows, calls 1 and 2 both read row 0, calls 3 and 4 read rows 1 and 2, and IsLastRecord
        /// becomes true on the fourth call when ContaTot reaches 3.
        /// </summary>
        private void SetCounter()
        {
            if (FirstTime)
                FirstTime = false;
            else
                ContaTot++;
        }

        /// <summary>
        /// Runs after every preview, also when it failed; disposes the current table and resets the
        /// counter and first-call flag.
        /// </summary>
        private void CleanAll()
        {
            _GenericData.Dispose();
            ContaTot = 0;
            FirstTime = true;
        }
        #endregion

        #region Designer
        /// <summary>
        /// Opens the designer for the report that ran last. The sales chart report goes back
        /// through PreviewSalesAndReceipt with Design true; any other type gets a new engine with
        /// its handlers, the same restricted designer and LL_Current_File. Only
        /// AccessViolationException is caught, logged and answered with LlPrintAbort; other
        /// exceptions leave this method before CleanAll.
        /// </summary>
        public void StartDesigner()
        {
            if (PRINT_TYPE == "UmsatzEingang")
            {
                PreviewSalesAndReceipt(true);
            }
            else
            {
                if (!InitListAndLabel())
                {
                    return;
                }

                try
                {
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.PageContentWizard);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DesignCharts);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.EditChartStyles);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DesignPictures);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DataAndShapeManager);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ShapeManager);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DesignPatternEditor);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.PageLayoutWizard);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.DataConnectionAssistant);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ShowWatermarkDialog);
                    LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ShowDatasourceList);

                    // The handlers attached by InitListAndLabel supply the field and variable
                    // lists the designer shows.
                    LL.Design(LlProject.List, LL_Current_File);
                    LL.Core.LlSetOption(LL_OPTION_IGNORE_CONVERT_ERROR, 1);
                }
                catch (System.AccessViolationException ex)
                {
                    PublicCode.WriteErrorLog(ex.Message, ModulName, "StartDesigner");
                    LL.Core.LlPrintAbort();
                }

                CleanAll();
            }
        }
        #endregion

        #region LL Events

        /// <summary>
        /// Adds every PageVariables entry as a report variable, mapping Text, Numeric, Boolean and
        /// Date to the matching ListLabel type; any other type is sent as String. Errors are shown
        /// in a message box, not thrown.
        /// </summary>
        private void DefineLLVariables(object sender, DefineElementsEventArgs e)
        {
            try
            {
                LlFieldType Type;
                foreach (BusinessPageData bpd in PageVariables)
                {
                    Type = LlFieldType.String;
                    switch (bpd.Type)
                    {
                        case DataType.Text:
                            Type = LlFieldType.Text;
                            break;
                        case DataType.Numeric:
                            Type = LlFieldType.Numeric;
                            break;
                        case DataType.Boolean:
                            Type = LlFieldType.Boolean;
                            break;
                        case DataType.Date:
                            Type = LlFieldType.Date;
                            break;
                    }

                    LL.Variables.Add(bpd.Name, bpd.Value, Type);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds the management overview per record: rebuilds the invoice, order and stock tables
        /// from the database, adds the current invoice row as fields, the total of all invoice
        /// rows, numbered order and stock variables with each group's percent share, and the gross
        /// open amount. All tables and GetOffenePosten are recomputed on every call, so the
        /// database is read once per record.
        /// </summary>
        private void DefineChefuebersichtFields(object sender, DefineElementsEventArgs e)
        {
            try
            {
                DataTable RechnungenTable = SetRechnungenTable();
                DataTable AufträgeTable = SetAufträgeTable();
                DataTable LagerTable = SetLagerTable();

                // The end condition counts the rebuilt invoice table, not _GenericData.
                int rowCount = RechnungenTable.Rows.Count;

                int rc = 0;
                // With no invoice rows no fields are added and rowCount stays 0, so the run ends
                // on the first call.
                if (RechnungenTable.Rows.Count != 0)
                {
                    LL.Fields.Add("Rechnungen.Artikelgruppe.Jahr", RechnungenTable.Rows[ContaTot].ItemArray[0].ToString(), LlFieldType.String);
                    LL.Fields.Add("Rechnungen.Artikelgruppe.Name", RechnungenTable.Rows[ContaTot].ItemArray[1].ToString(), LlFieldType.String);
                    LL.Fields.Add("Rechnungen.Artikelgruppe.Wert", RechnungenTable.Rows[ContaTot].ItemArray[2].ToString(), LlFieldType.Double);

                    decimal wert1 = 0;
                    foreach (DataRow row in RechnungenTable.Rows)
                    {
                        // Each value goes through ToString and decimal.Parse, so the current
                        // culture must read back what it wrote.
                        wert1 += decimal.Parse(row.ItemArray[2].ToString());
                    }

                    LL.Variables.Add("Rechnungen.Artikelgruppe.Summe", wert1.ToString(), LlFieldType.Double);
                }

                if (AufträgeTable.Rows.Count != 0)
                {
                    decimal wert2 = 0;
                    decimal prozent1 = 0;

                    rc = 0;
                    foreach (DataRow row in AufträgeTable.Rows)
                    {
                        // One variable per group with its index appended, as
                        // "Aufträge.Artikelgruppe.Name0" and "…Wert0"; the layout must refer to
                        // groups by these indexes.
                        LL.Variables.Add("Aufträge.Artikelgruppe.Name" + rc, AufträgeTable.Rows[rc].ItemArray[0].ToString(), LlFieldType.String);
                        LL.Variables.Add("Aufträge.Artikelgruppe.Wert" + rc, AufträgeTable.Rows[rc].ItemArray[1].ToString(), LlFieldType.Double);
                        wert2 += Convert.ToDecimal(AufträgeTable.Rows[rc].ItemArray[1]);
                        rc++;
                    }
                    LL.Variables.Add("Aufträge.Artikelgruppe.Summe", wert2.ToString(), LlFieldType.Double);

                    rc = 0;
                    foreach (DataRow row in AufträgeTable.Rows)
                    {
                        // Share in percent is value divided by one hundredth of the total: values
                        // 50 and 150 give total 200, so 50 / 2 = 25 and 150 / 2 = 75. A total of 0
                        // throws DivideByZeroException, and the outer catch then skips SetCounter.
                        prozent1 = Convert.ToDecimal(AufträgeTable.Rows[rc].ItemArray[1]) / (wert2 / 100);
                        LL.Variables.Add("Aufträge.Artikelgruppe.Prozent" + rc, prozent1.ToString(), LlFieldType.Double);
                        rc++;
                    }
                }

                if (LagerTable.Rows.Count != 0)
                {
                    rc = 0;
                    decimal wert3 = 0;
                    decimal prozent2 = 0;
                    foreach (DataRow row in LagerTable.Rows)
                    {
                        LL.Variables.Add("Lager.Artikelgruppe.Name" + rc, LagerTable.Rows[rc].ItemArray[0].ToString(), LlFieldType.String);
                        LL.Variables.Add("Lager.Artikelgruppe.Wert" + rc, LagerTable.Rows[rc].ItemArray[1].ToString(), LlFieldType.Double);
                        wert3 += Convert.ToDecimal(LagerTable.Rows[rc].ItemArray[1]);
                        rc++;
                    }
                    LL.Variables.Add("Lager.Artikelgruppe.Summe", wert3.ToString(), LlFieldType.Double);

                    rc = 0;
                    foreach (DataRow row in LagerTable.Rows)
                    {
                        // Same percent rule as for orders, using the stock total wert3.
                        prozent2 = Convert.ToDecimal(LagerTable.Rows[rc].ItemArray[1]) / (wert3 / 100);
                        LL.Variables.Add("Lager.Artikelgruppe.Prozent" + rc, prozent2.ToString(), LlFieldType.Double);
                        rc++;
                    }
                }

                // Gross amount of invoices with Stat '0' minus their payments, see
                // GetOffenePosten.
                LL.Variables.Add("OffenePosten.Brutto", GetOffenePosten().ToString(), LlFieldType.Double);

                // Advancing after the fields are added keeps the ContaTot-based row index in step
                // with the record count.
                SetCounter();
                e.IsLastRecord = rowCount == ContaTot;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sums Betrag of Payments matching the OR condition in sb, such as "ReId=3 OR ReId=7", and
        /// adds it to sum. An empty result turns into an empty string and counts as 0; otherwise
        /// the query runs a second time for parsing.
        /// </summary>
        private decimal GetSumPayments(StringBuilder sb, decimal sum)
        {
            string query = string.Format("SELECT Sum(Betrag) FROM Payments WHERE ({0});",
                                            sb.ToString());

            BaseOleDbDataAccess sda = new BaseOleDbDataAccess();

            sum += sda.GetScalar(CommonCode.FullPathDataSource, query).ToString() == string.Empty ? 0 : decimal.Parse(sda.GetScalar(CommonCode.FullPathDataSource, query).ToString());
            return sum;
        }

        /// <summary>
        /// Open amount: gross total of invoices with Stat '0' minus all payments against them.
        /// Payments are summed in batches of OR conditions, so no single query holds every id; with
        /// no such invoices no payment query runs and the result is the gross total alone.
        /// </summary>
        private decimal GetOffenePosten()
        {
            string query = string.Empty;
            BaseOleDbDataAccess sda = new BaseOleDbDataAccess();

            query = string.Format("SELECT Id FROM Invoices WHERE Stat='0';");
            var invoiceIds = new List<int>();
            using (var invReader = sda.GetDataReader(CommonCode.FullPathDataSource, query))
            {
                invReader.ReadAll(r => invoiceIds.Add(r.Get<int>("Id")));
            }

            StringBuilder sb = new StringBuilder();
            decimal sumPayments = 0;
            // With 250 ids, batches go out at i=100 (ids 0–100), at i=200 (ids 101–200) and at
            // i=249 (ids 201–249).
            for (int i = 0; i < invoiceIds.Count; i++)
            {
                sb.Append(string.Format("ReId={0}", invoiceIds[i]));
                if (i < invoiceIds.Count - 1)
                {
                    // The separator is added before the batch check, so a batch closed here ends
                    // with " OR ".
                    sb.Append(" OR ");
                }

                if (i % 100 == 0 && i != 0)
                {
                    // ------------ remove last "OR"
                    if (i < invoiceIds.Count - 1)
                        sb.Remove(sb.Length - 4, 4);
                    // Removing 4 characters drops the trailing " OR "; when i is the last index no
                    // separator was added, so nothing is removed.
                    sumPayments = GetSumPayments(sb, sumPayments);
                    sb.Remove(0, sb.Length);
                }

                // ------------ autoflush last bulk
                if (i == invoiceIds.Count - 1 && sb.Length > 0)
                {
                    // Sends the rest of the ids; when the last index also closed a batch above, sb
                    // is empty and nothing is sent twice.
                    sumPayments = GetSumPayments(sb, sumPayments);
                }
            }

            // -------- Brutto Summe
            query = "SELECT Sum(i.GesamtBetrag) AS [Summe] FROM Invoices AS i WHERE Stat='0';";

            // An empty sum counts as 0.
            decimal balanceGross = sda.GetScalar(CommonCode.FullPathDataSource, query).ToString() == string.Empty ? 0 : decimal.Parse(sda.GetScalar(CommonCode.FullPathDataSource, query).ToString());
            return balanceGross - sumPayments;
        }

        /// <summary>
        /// Stock value per product group: each product's SalesPrice times StockTot, then summed per
        /// Category in order of first appearance. A DBNull category becomes the empty string and
        /// forms its own group. Prices 2 and 3 with stock 5 and 4 in one group give 10 + 12 = 22.
        /// </summary>
        private static DataTable SetLagerTable()
        {
            var lagerTable = new DataTable("Lager");
            lagerTable.Columns.Add("Artikelgruppe", System.Type.GetType("System.String"));
            lagerTable.Columns.Add("Netto", System.Type.GetType("System.Decimal"));

            BaseOleDbDataAccess oda = new BaseOleDbDataAccess();
            DataTable ProdTable = oda.GetFullDataTable(CommonCode.FullPathDataSource,
                                                        "Products");
            
            var cat = ProdTable.AsEnumerable().Select(p => p["Category"].ToString()).Distinct().ToList();

            foreach (string cat1 in cat)
            {
                if (cat1 == null)
                    continue;

                var row1 = ProdTable.AsEnumerable().Where(p => p["Category"].ToString() == cat1).ToList();

                foreach (DataRow prod1 in row1)
                {
                    if (prod1 == null)
                        continue;

                    DataRow newLagerRow = lagerTable.NewRow();
                    newLagerRow["Artikelgruppe"] = cat1;
                    newLagerRow["Netto"] = decimal.Parse(prod1["SalesPrice"].ToString()) *
                        decimal.Parse(prod1["StockTot"].ToString());

                    lagerTable.Rows.Add(newLagerRow);
                }
            }

            var lagerTable2 = new DataTable("Lager");
            lagerTable2.Columns.Add("Artikelgruppe", System.Type.GetType("System.String"));
            lagerTable2.Columns.Add("Netto", System.Type.GetType("System.Decimal"));

            // Folds the per-product rows into one row per group, adding Netto when the group
            // already exists.
            foreach (DataRow row in lagerTable.Rows)
            {

                var rows = lagerTable2.AsEnumerable().Where(i => i["Artikelgruppe"].ToString() == row["Artikelgruppe"].ToString()).ToList();

                if (rows.Count != 0)
                {
                    var netto = decimal.Parse(rows[0]["Netto"].ToString());
                    netto += decimal.Parse(row["Netto"].ToString());
                    rows[0]["Netto"] = netto;
                }
                else
                {
                    var newRow = lagerTable2.NewRow();
                    newRow["Artikelgruppe"] = row["Artikelgruppe"].ToString();
                    newRow["Netto"] = decimal.Parse(row["Netto"].ToString());
                    lagerTable2.Rows.Add(newRow);
                }
            }

            return lagerTable2;
        }

        /// <summary>
        /// Order value per product group: for each product, every DokumentAuftragProdukte row with
        /// its ID as ProdID contributes SummeNetto, then values are summed per Category. Ids are
        /// matched as strings.
        /// </summary>
        private static DataTable SetAufträgeTable()
        {
            var auftragsTable = new DataTable("Aufträge");
            auftragsTable.Columns.Add("Artikelgruppe", System.Type.GetType("System.String"));
            auftragsTable.Columns.Add("Netto", System.Type.GetType("System.Decimal"));

            BaseOleDbDataAccess oda = new BaseOleDbDataAccess();
            DataTable ProdTable = oda.GetFullDataTable(CommonCode.FullPathDataSource,
                                                        "Products");
            DataTable DocDetTable = oda.GetFullDataTable(CommonCode.FullPathDataSource,
                                                         "DokumentAuftragProdukte");

            var cat = ProdTable.AsEnumerable().Select(p => p["Category"].ToString()).Distinct().ToList();

            foreach(string cat1 in cat)
            {
                if (cat1 == null)
                    continue;

                var row1 = ProdTable.AsEnumerable().Where(p => p["Category"].ToString() == cat1).ToList();

                foreach (DataRow prod1 in row1)
                {
                    if (prod1 == null)
                        continue;

                    var row2 = DocDetTable.AsEnumerable().Where(p => p["ProdID"].ToString() == prod1["ID"].ToString()).ToList();
                    foreach(DataRow prod2 in row2)
                    {
                        if (prod2 == null)
                            continue;

                        DataRow newAufträgeRow = auftragsTable.NewRow();
                        newAufträgeRow["Artikelgruppe"] = cat1;
                        newAufträgeRow["Netto"] = decimal.Parse(prod2["SummeNetto"].ToString());

                        auftragsTable.Rows.Add(newAufträgeRow);
                    }
                }
            }

            var auftragsTable2 = new DataTable("Aufträge");
            auftragsTable2.Columns.Add("Artikelgruppe", System.Type.GetType("System.String"));
            auftragsTable2.Columns.Add("Netto", System.Type.GetType("System.Decimal"));

            // Same per-group folding as in SetLagerTable.
            foreach (DataRow row in auftragsTable.Rows)
            {
                if (row == null)
                    continue;

                var rows = auftragsTable2.AsEnumerable().Where(i => i["Artikelgruppe"].ToString() == row["Artikelgruppe"].ToString()).ToList();

                if (rows.Count != 0)
                {
                    var netto = decimal.Parse(rows[0]["Netto"].ToString());
                    netto += decimal.Parse(row["Netto"].ToString());
                    rows[0]["Netto"] = netto;
                }
                else
                {
                    var newRow = auftragsTable2.NewRow();
                    newRow["Artikelgruppe"] = row["Artikelgruppe"].ToString();
                    newRow["Netto"] = decimal.Parse(row["Netto"].ToString());
                    auftragsTable2.Rows.Add(newRow);
                }
            }

            return auftragsTable2;
        }

        /// <summary>
        /// Invoiced value per year and product group: each InRptDetails row of a product is joined
        /// by ReID to an invoice, whose Datum gives the year, and Summe is summed per year and
        /// Category. Detail rows without a matching invoice are skipped; with several matches the
        /// first is used.
        /// </summary>
        private static DataTable SetRechnungenTable()
        {
            var rechnungenTable = new DataTable("Rechnungen");
            rechnungenTable.Columns.Add("Jahr", System.Type.GetType("System.Int64"));
            rechnungenTable.Columns.Add("Artikelgruppe", System.Type.GetType("System.String"));
            rechnungenTable.Columns.Add("Netto", System.Type.GetType("System.Decimal"));

            BaseOleDbDataAccess oda = new BaseOleDbDataAccess();
            DataTable ProdTable = oda.GetFullDataTable(CommonCode.FullPathDataSource,
                                                        "Products");
            DataTable InRptTable = oda.GetFullDataTable(CommonCode.FullPathDataSource,
                                                        "InRptDetails");
            DataTable InvoicesTable = oda.GetFullDataTable(CommonCode.FullPathDataSource,
                                                        "Invoices");

            var cat = ProdTable.AsEnumerable().Select(p => p["Category"].ToString()).Distinct().ToList();

            foreach(string cat1 in cat)
            {
                if (cat1 == null)
                    continue;

                var row1 = ProdTable.AsEnumerable().Where(p => p["Category"].ToString() == cat1).ToList();

                foreach (DataRow prod1 in row1)
                {
                    if (prod1 == null)
                        continue;

                    var row2 = InRptTable.AsEnumerable().Where(p => p["ProdID"].ToString() == prod1["ID"].ToString()).ToList();
                    foreach(DataRow rpt1 in row2)
                    {
                        if (rpt1 == null)
                            continue;

                        var row3 = InvoicesTable.AsEnumerable().Where(p => p["ID"].ToString() == rpt1["ReID"].ToString()).ToList();
                        if (row3.Count != 0)
                        {
                            DataRow newRechnungRow = rechnungenTable.NewRow();

                            // DateTime.Parse uses the current culture on the stored date's text.
                            newRechnungRow["Jahr"] = DateTime.Parse(row3[0]["Datum"].ToString()).Year;
                            newRechnungRow["Artikelgruppe"] = cat1;
                            newRechnungRow["Netto"] = decimal.Parse(rpt1["Summe"].ToString());

                            rechnungenTable.Rows.Add(newRechnungRow);
                        }
                    }
                }
            }


            var rechnungenTable2 = new DataTable("Rechnungen");
            rechnungenTable2.Columns.Add("Jahr", System.Type.GetType("System.Int64"));
            rechnungenTable2.Columns.Add("Artikelgruppe", System.Type.GetType("System.String"));
            rechnungenTable2.Columns.Add("Netto", System.Type.GetType("System.Decimal"));

            foreach (DataRow row in rechnungenTable.Rows)
            {
                if (row == null)
                    continue;

                // Groups match only when both year and category are equal, so one category gets
                // one row per year.
                var rows = rechnungenTable2.AsEnumerable().Where(i => i["Jahr"].ToString() == row["Jahr"].ToString() && 
                                                                    i["Artikelgruppe"].ToString() == row["Artikelgruppe"].ToString()).ToList();

                if (rows.Count != 0)
                {
                    var netto = decimal.Parse(rows[0]["Netto"].ToString());
                    netto += decimal.Parse(row["Netto"].ToString());
                    rows[0]["Netto"] = netto;
                }
                else
                {
                    var newRow = rechnungenTable2.NewRow();
                    newRow["Jahr"] = int.Parse(row["Jahr"].ToString());
                    newRow["Artikelgruppe"] = row["Artikelgruppe"].ToString();
                    newRow["Netto"] = decimal.Parse(row["Netto"].ToString());
                    rechnungenTable2.Rows.Add(newRow);
                }
            }

            return rechnungenTable2;
        }

        /// <summary>
        /// Maps _GenericData columns 0, 3, 1, 2 and 6 to the open-items fields for row ContaTot.
        /// With no rows a notice is shown, and since ContaTot is still 0 after the first SetCounter
        /// call, IsLastRecord is true at once and the run ends.
        /// </summary>
        private void DefineOutstandingPaymentsFields(object sender, DefineElementsEventArgs e)
        {
            try
            {
                int rowCount = 0;
                if (_GenericData.Rows.Count > 0)
                {
                    rowCount = _GenericData.Rows.Count;
                    LL.Fields.Add("Subject", _GenericData.Rows[ContaTot].ItemArray[0]);
                    LL.Fields.Add("AdviceStatus", _GenericData.Rows[ContaTot].ItemArray[3]);
                    LL.Fields.Add("DocDate", _GenericData.Rows[ContaTot].ItemArray[1]);
                    LL.Fields.Add("Client", _GenericData.Rows[ContaTot].ItemArray[2]);
                    LL.Fields.Add("Amount", _GenericData.Rows[ContaTot].ItemArray[6]);
                }
                else
                {
                    MessageBox.Show("Es wurden keine Daten für den ausgewählten Zeitraum gefunden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                SetCounter();
                // In design mode the end flag is left alone.
                if (!e.IsDesignMode) e.IsLastRecord = (rowCount == ContaTot);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Maps _GenericData columns 0 to 18 of row ContaTot to invoice fields; column 1 must hold
        /// a DateTime or the cast throws and only a message box appears. Amounts are sent as text
        /// with a Double type. Empty data and the end condition work as in
        /// DefineOutstandingPaymentsFields.
        /// </summary>
        private void DefineOutgoingInvoiceFields(object sender, DefineElementsEventArgs e)
        {
            try
            {
                int rowCount = 0;
                if (_GenericData.Rows.Count > 0)
                {
                    rowCount = _GenericData.Rows.Count;
                    //InvoiceNr
                    LL.Fields.Add("InvoiceNr", _GenericData.Rows[ContaTot].ItemArray[0]);
                    // Invoice Date
                    DateTime datum = (DateTime)_GenericData.Rows[ContaTot].ItemArray[1];
                    // Short date and month name follow the current culture; InvoiceMonth is the
                    // month name, a space and the four-digit year.
                    LL.Fields.Add("InvoiceDate", datum.ToShortDateString(), LlFieldType.String);
                    DateTime dateValue = Convert.ToDateTime(_GenericData.Rows[ContaTot].ItemArray[1]);
                    string Monat = DtFi.GetMonthName(dateValue.Date.Month);
                    string Jahr = dateValue.Date.Year.ToString();
                    LL.Fields.Add("InvoiceMonth", Monat + " " + Jahr, LlFieldType.String);
                    //Kundenname
                    LL.Fields.Add("Kundenname", _GenericData.Rows[ContaTot].ItemArray[3].ToString(), LlFieldType.String);
                    //Kundennummer
                    LL.Fields.Add("Kundennummer", _GenericData.Rows[ContaTot].ItemArray[12].ToString(), LlFieldType.String);
                    // ClientUID
                    LL.Fields.Add("KundenUID", _GenericData.Rows[ContaTot].ItemArray[13].ToString(), LlFieldType.String);
                    //Kundenlagnd
                    LL.Fields.Add("Kundenland", _GenericData.Rows[ContaTot].ItemArray[11].ToString(), LlFieldType.String);
                    // AmountNett
                    LL.Fields.Add("AmountNett", _GenericData.Rows[ContaTot].ItemArray[4].ToString(), LlFieldType.Double);
                    // AmountVAT1
                    LL.Fields.Add("AmountVAT1", _GenericData.Rows[ContaTot].ItemArray[5].ToString(), LlFieldType.Double);
                    // AmountVAT2
                    LL.Fields.Add("AmountVAT2", _GenericData.Rows[ContaTot].ItemArray[6].ToString(), LlFieldType.Double);
                    // AmountGross
                    LL.Fields.Add("AmountGross", _GenericData.Rows[ContaTot].ItemArray[7].ToString(), LlFieldType.Double);
                    // Stat
                    LL.Fields.Add("Stat", _GenericData.Rows[ContaTot].ItemArray[8].ToString(), LlFieldType.String);
                    // EULieferung
                    LL.Fields.Add("EULieferung", _GenericData.Rows[ContaTot].ItemArray[9].ToString(), LlFieldType.Bool);
                    // SumEULieferungsBetrag
                    LL.Fields.Add("SumEULieferungsBetrag", _GenericData.Rows[ContaTot].ItemArray[10].ToString(), LlFieldType.String);
                    LL.Fields.Add("Adresse", _GenericData.Rows[ContaTot].ItemArray[14].ToString(), LlFieldType.String);
                    LL.Fields.Add("Plz", _GenericData.Rows[ContaTot].ItemArray[15].ToString(), LlFieldType.String);
                    LL.Fields.Add("Ort", _GenericData.Rows[ContaTot].ItemArray[16].ToString(), LlFieldType.String);
                    LL.Fields.Add("BezahltAm", _GenericData.Rows[ContaTot].ItemArray[17].ToString(), LlFieldType.String);
                    LL.Fields.Add("Buchung", _GenericData.Rows[ContaTot].ItemArray[18].ToString(), LlFieldType.String);

                }
                else
                {
                    MessageBox.Show("Es wurden keine Daten für den ausgewählten Zeitraum gefunden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                SetCounter();
                if (!e.IsDesignMode) e.IsLastRecord = (rowCount == ContaTot);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Maps columns 0 to 3 to PRODUCTS, SALES, UNIT and PERIOD; sales are column 1 here, unlike
        /// the discount handler.
        /// </summary>
        private void DefineProductsFields(object sender, DefineElementsEventArgs e)
        {
            try
            {
                int rowCount = 0;
                if (_GenericData.Rows.Count > 0)
                {
                    rowCount = _GenericData.Rows.Count;
                    LL.Fields.Add("PRODUCTS", _GenericData.Rows[ContaTot].ItemArray[0]);
                    LL.Fields.Add("SALES", _GenericData.Rows[ContaTot].ItemArray[1]);
                    LL.Fields.Add("UNIT", _GenericData.Rows[ContaTot].ItemArray[2]);
                    LL.Fields.Add("PERIOD", _GenericData.Rows[ContaTot].ItemArray[3]);
                }
                else
                {
                    MessageBox.Show("Es wurden keine Daten für den ausgewählten Zeitraum gefunden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                SetCounter();
                if (!e.IsDesignMode) e.IsLastRecord = (rowCount == ContaTot);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Maps columns 0 to 4 to the discount fields; unit is column 1 and sales column 2 here.
        /// </summary>
        private void DefineProductsDiscountFields(object sender, DefineElementsEventArgs e)
        {
            try
            {
                int rowCount = 0;
                if (_GenericData.Rows.Count > 0)
                {
                    rowCount = _GenericData.Rows.Count;
                    LL.Fields.Add("DiscountProduct", _GenericData.Rows[ContaTot].ItemArray[0]);
                    LL.Fields.Add("DiscountUnit", _GenericData.Rows[ContaTot].ItemArray[1]);
                    LL.Fields.Add("DiscountSales", _GenericData.Rows[ContaTot].ItemArray[2]);
                    LL.Fields.Add("DiscountPercent", _GenericData.Rows[ContaTot].ItemArray[3]);
                    LL.Fields.Add("DiscountValue", _GenericData.Rows[ContaTot].ItemArray[4]);
                }
                else
                {
                    MessageBox.Show("Es wurden keine Daten für den ausgewählten Zeitraum gefunden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                SetCounter();
                if (!e.IsDesignMode) e.IsLastRecord = (rowCount == ContaTot);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Maps columns 0 to 4 to category, product, unit, sales and period for the product group
        /// report.
        /// </summary>
        private void DefineProductCategoryFields(object sender, DefineElementsEventArgs e)
        {
            try
            {
                int rowCount = 0;
                if (_GenericData.Rows.Count > 0)
                {
                    rowCount = _GenericData.Rows.Count;
                    LL.Fields.Add("Category", _GenericData.Rows[ContaTot].ItemArray[0]);
                    LL.Fields.Add("Product", _GenericData.Rows[ContaTot].ItemArray[1]);
                    LL.Fields.Add("Unit", _GenericData.Rows[ContaTot].ItemArray[2]);
                    LL.Fields.Add("Sales", _GenericData.Rows[ContaTot].ItemArray[3]);
                    LL.Fields.Add("Period", _GenericData.Rows[ContaTot].ItemArray[4]);
                }
                else
                {
                    MessageBox.Show("Es wurden keine Daten für den ausgewählten Zeitraum gefunden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                SetCounter();
                if (!e.IsDesignMode) e.IsLastRecord = (rowCount == ContaTot);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Open-items entry point: stores the page data, runs the preview and disposes the data.
        /// Unlike PreviewOP, GesamtBetrag is not touched. Always returns true; preview errors are
        /// only logged.
        /// </summary>
        internal bool OutstandingPayment(BusinessPage bp)
        {
            _GenericData = bp.Fields;
            PageVariables = bp.Properties;

            LL_Current_File = LL_OPENITEMS_FILE;
            LLPrintPreview(LL_OPENITEMS_FILE, "Offene Posten");
            CleanAll();
            return true;
        }

        /// <summary>
        /// Stores the page data and runs the invoice preview; returns true even when the preview
        /// failed.
        /// </summary>
        internal bool ShowOutgoingInvoice(BusinessPage bp)
        {
            _GenericData = bp.Fields;
            PageVariables = bp.Properties;
            PreviewOutgoingInvoices();
            return true;
        }

        /// <summary>
        /// Stores the page data for the overview; the overview handler reads the database directly,
        /// while PageVariables still feed DefineLLVariables.
        /// </summary>
        internal bool ShowChefuebersicht(BusinessPage bp)
        {
            _GenericData = bp.Fields;
            PageVariables = bp.Properties;
            PreviewChefuebersicht();
            return true;
        }

        internal bool ShowProductSales(BusinessPage bp, Hashtable Option)
        {
            // Option must hold a bool under "ShowDiscount"; a missing key or another type throws
            // here, outside any handler.
            // Set before the preview because both InitListAndLabel and PreviewProductSales choose
            // the discount handler and layout from it.
            _ShowProductsDiscount = (bool)Option["ShowDiscount"];
            _GenericData = bp.Fields;
            PageVariables = bp.Properties;
            PreviewProductSales();
            return true;
        }

        /// <summary>
        /// Stores the page data and runs the product group preview; always returns true.
        /// </summary>
        internal bool ShowProductGroups(BusinessPage bp)
        {
            _GenericData = bp.Fields;
            PageVariables = bp.Properties;
            PreviewProductGroups();
            return true;
        }

        #endregion
    }
}
