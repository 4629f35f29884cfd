/*
 * Main window of the reporting program. On first show it checks the databases, fills the ribbon
 * month and year pickers, loads the sales and payments summary grid for the chosen range, and
 * docks an overview control on the right. Ribbon buttons and the right-hand reporting panel all go
 * through ExecuteAction. It checks the dates, shows a wait panel, fetches chart data through
 * Generic or builds a report page through PageManager, and then switches to the viewer tab. The
 * viewer tab's paging, zoom, print and export handlers act on ViewerContainer, which
 * ManageRibbonTabs(1) creates the first time and which stays null until then.
 */
using WelleNex.BusinessLayer;
using WelleNex.BrinoLix.BusinessLayer;
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace WelleNex.BrinoLix {
    public partial class MainForm : C1.Win.C1Ribbon.C1RibbonForm {
        /// <summary>
        /// Passed as the module name to every PublicCode.WriteErrorLog call, so log entries can be
        /// traced to this form.
        /// </summary>
        private string ModulName = "MainForm";
        /// <summary>
        /// Created once by InitViewerContainer on the first switch to the viewer tab and kept
        /// afterwards. The viewer handlers below use it without a null check; only FormClosed and
        /// ManageRibbonTabs test it.
        /// </summary>
        public ContainerViewer ViewerContainer;
        /// <summary>
        /// Width of the left header group, saved when OnLeftRight collapses it and written back as
        /// the splitter distance when it is expanded again.
        /// </summary>
        private int _widthLeftRight;
        /// <summary>
        /// Set only by the customer dialog. While it is empty, the open-items report adds no
        /// CustomerID entry, even when the customer checkbox is ticked.
        /// </summary>
        private string CurrentCustomerID = "";
        /// <summary>
        /// Set in MainForm_Shown when the database is not found. That branch disables the list tab
        /// and the split container and never creates OverView.
        /// </summary>
        private bool WelleNexDatenbankTrouble = false;
        /// <summary>
        /// Set when anything in the startup checks throws. It only triggers a warning message;
        /// startup then continues along the normal path.
        /// </summary>
        private bool ApplicationGenericTrouble = false;
        /// <summary>
        /// Built in MainForm_Shown from the provider format string and the database path. It stays
        /// empty when the database is missing.
        /// </summary>
        private string ConnectionString = "";
        /// <summary>
        /// Created only on the successful startup path. ManageReportingPanel reads
        /// OverView.Visible, so the reporting panel depends on that path having run.
        /// </summary>
        private BusinessOverview OverView = null;
        /// <summary>
        /// Loaded from Generic on first use by InitProdGroupComboBoxes and reused afterwards.
        /// GroupTable below follows the same rule.
        /// </summary>
        private DataTable ProductTable = null;
        private DataTable GroupTable = null;

        public MainForm() {
            InitializeComponent();
            // Fixed starting size. MainForm_Shown maximizes the window later.
            Width = 1024;
            Height = 768;
            // The page list is read-only, so the user can only pick an entry from it and cannot
            // type a page.
            rcbGoToPageList.TextBox.ReadOnly = true;
            // The header group has exactly one button spec, added in InitializeComponent. Clicking
            // it collapses or expands the left panel.
            kryptonHeaderGroupLeft.ButtonSpecs[0].Click += OnLeftRight;
            // The boss-overview button is hidden by default in the designer. It is shown only when
            // this template file exists in the report folder.
            string CheckStatistikFile = Path.Combine(CommonCode.REPORT_FOLDER, "StatistikChefübersicht.lst");
            if (File.Exists(CheckStatistikFile)) {
                btnChefuebersicht.Visible = true;
            }
        }

        private void MainForm_Load(object sender, EventArgs e) {
            // Brings the window to the front as soon as it loads.
            Activate();
        }

        private void MainForm_Shown(object sender, EventArgs e) {
            // Maximize first, so that the splitter distance below is set against the final window
            // size.
            WindowState = FormWindowState.Maximized;
            // Puts the splitter just right of the grid. For example, a grid at X = 6 with width
            // 300 gives a distance of 6 + 300 + 17 = 323.
            kryptonSplitContainerHorizontal.SplitterDistance = (dgvMainInfoTable.Location.X + dgvMainInfoTable.Size.Width + 17);
            // The wait panel covers the database checks. Every branch below calls StopWaitState.
            StartWaitState();
            try {
                PublicCode.SetApplicationLevel();
                PublicCode.CheckDatabases();

                // A connection string is built only when the database exists. It is also handed to
                // OverviewInfo, which the overview control uses.
                if (PublicCode.MainInfo.WelleNexDatabaseExist == true) {
                    ConnectionString = string.Format(AppInfo.WELLENEX_DB_PROVIDER, Path.Combine(PublicCode.MainInfo.WelleNexDatabasePath, AppInfo.WELLENEX_DATABASE));
                    OverviewInfo.ConnString = ConnectionString;
                } else {
                    WelleNexDatenbankTrouble = true;
                }
            } catch (Exception ex) {
                // If CheckDatabases throws, WelleNexDatenbankTrouble stays false. The normal
                // branch below then still runs, after the warning message.
                ApplicationGenericTrouble = true;
                PublicCode.WriteErrorLog(ex.Message, ModulName, "MainForm_Shown");
            }
            Cursor.Current = Cursors.WaitCursor;
            if (WelleNexDatenbankTrouble) {
                // The wait panel is hidden before the message box, so it does not sit over the
                // message.
                StopWaitState();
                MessageBox.Show("Achtung, die WelleNex-Datenbank wurde nicht gefunden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // With no database, the list tab and the work area are disabled and nothing else
                // is loaded.
                ribShowList.Enabled = false;
                kryptonSplitContainerHorizontal.Enabled = false;
            } else {
                if (ApplicationGenericTrouble) {
                    MessageBox.Show("Achtung, es ist ein Fehler aufgetreten.\nEine genauere Beschreibung des Fehlers wurde in die Datei " + AppInfo.APPLICATION_LOG_FILE + " eingetragen.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                //Combo deaktivieren. 
                cboFromMonth.TextBox.ReadOnly = cboFromYear.TextBox.ReadOnly = cboToMonth.TextBox.ReadOnly = cboToYear.TextBox.ReadOnly = true;
                // Both content panels are moved into the reporting group and fill it.
                // ManageReportingPanel later decides which one is visible.
                krgReportingContent.Panel.Controls.Add(pnlContentOP);
                pnlContentOP.Dock = DockStyle.Fill;
                krgReportingContent.Panel.Controls.Add(pnlContentArtikel);
                pnlContentArtikel.Dock = DockStyle.Fill;
                //Startwerte 
                lblCustomer.Text = "";
                // Loads the shared info object (currency, VAT rates, database path) that later
                // actions read from PublicCode.MainInfo.
                PublicCode.FillMainInfoObject(ConnectionString);
                // The period pickers must be filled before GetUserTimeInterval, which reads their
                // text and selected item IDs.
                InitRibbonDateComboControls();
                // The sales and payment columns use the N2 format. With the current culture they
                // show local separators, for example 1.234,50 or 1,234.50.
                dgvMainInfoTable.Columns[1].DefaultCellStyle.FormatProvider = CultureInfo.CurrentCulture;
                dgvMainInfoTable.Columns[2].DefaultCellStyle.FormatProvider = CultureInfo.CurrentCulture;
                PeriodInfo Info = GetUserTimeInterval();
                // First fill of the summary grid for the current month with day granularity,
                // because InitRibbonDateComboControls presses the day button.
                UpdateMainInfoTable(true, Info);
                // Lets the grid and labels paint before the overview control is built.
                Application.DoEvents();
                if (WelleNexDatenbankTrouble) {
                    OverView = new BusinessOverview(false);
                } else {
                    OverView = new BusinessOverview(true);
                }
                OverView.Visible = true;
                // The overview is added to pnlRight and brought to the front, so it covers
                // pnlRightMain until a reporting button hides it.
                pnlRight.Controls.Add(OverView);
                OverView.BringToFront();
                OverView.Dock = DockStyle.Fill;
                // pnlRightMain fills the same area but stays behind the overview until
                // ManageReportingPanel makes it visible.
                pnlRightMain.Dock = DockStyle.Fill;
                StopWaitState();
            }
        }

        /// <summary>
        /// Binds the product combo to the product table ("Artikel") or the group table ("Gruppe"),
        /// showing the Name or Kategorie column. Any other Type leaves the combo unchanged. Load
        /// errors are logged and the combo keeps its previous source.
        /// </summary>
        private void InitProdGroupComboBoxes(string Type) {
            try {
                switch (Type) {
                    case "Artikel":
                        if (ProductTable == null) {
                            ProductTable = Generic.GetKBProducts();
                        }
                        cboProductChoose.DataSource = ProductTable;
                        cboProductChoose.DisplayMember = "Name";
                        break;

                    case "Gruppe":
                        if (GroupTable == null) {
                            GroupTable = Generic.GetKBGroups();
                        }
                        cboProductChoose.DataSource = GroupTable;
                        cboProductChoose.DisplayMember = "Kategorie";
                        break;
                }
            } catch (Exception ex) {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "InitProdGroupComboBoxes");
            }
        }

        private void ribShowList_Select(object sender, EventArgs e) {
            // Selecting the list tab goes through the same path as the back button, which also
            // saves the current zoom.
            ManageRibbonTabs(0);
        }

        private void ribViewer_Select(object sender, EventArgs e) {
            ManageRibbonTabs(1);
            // The zoom list is filled only once, on the first visit to the viewer tab.
            if (rcbZoomList.Items.Count == 0) {
                FillLLComboBoxes();
            }
        }

        private void rbtnPrint_Click(object sender, EventArgs e) {
            // Printing and PDF export are passed straight to the viewer container.
            ViewerContainer.Print();
        }

        private void rbtnPdf_Click(object sender, EventArgs e) {
            ViewerContainer.SaveAs();
        }

        private void rbtnFirstPage_Click(object sender, EventArgs e) {
            // Preview pages count from 0, so 0 is the first page.
            ViewerContainer.listLabelPreviewControl1.CurrentPage = 0;
        }

        private void rbtnPreviousPage_Click(object sender, EventArgs e) {
            try {
                // Steps back only while the current page is above 0. Any exception, for example
                // from a preview with no pages, is ignored.
                int i = ViewerContainer.listLabelPreviewControl1.CurrentPage;
                if (i > 0) {
                    ViewerContainer.listLabelPreviewControl1.CurrentPage = i - 1;
                }
            } catch {
                //es gibt keine..
            }
        }

        private void rbtnNextPage_Click(object sender, EventArgs e) {
            try {
                int i = ViewerContainer.listLabelPreviewControl1.CurrentPage;
                // Stops advancing at the last page, PageCount - 1 (pages count from 0).
                if (i < ViewerContainer.listLabelPreviewControl1.PageCount - 1) {
                    ViewerContainer.listLabelPreviewControl1.CurrentPage = i + 1;
                }
            } catch {
                //es gibt keine..
            }
        }

        private void rbtnLastPage_Click(object sender, EventArgs e) {
            // Jumps to index PageCount - 1. For example, with 5 pages the preview goes to index 4.
            ViewerContainer.listLabelPreviewControl1.CurrentPage = ViewerContainer.listLabelPreviewControl1.PageCount - 1;
        }

        private void rbtnBack_Click(object sender, EventArgs e) {
            // Going back hides the viewer, shows the list again and saves the viewer's zoom to the
            // INI file.
            ManageRibbonTabs(0);
        }

        private void rbtnExit_Click(object sender, EventArgs e) {
            Close();
        }

        private void rbtnExit2_Click(object sender, EventArgs e) {
            // Close raises FormClosed, which disposes the preview and deletes the temporary
            // template files.
            Close();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                if (ViewerContainer != null) {
                    // The preview control is disposed only if the viewer was ever created.
                    ViewerContainer.listLabelPreviewControl1.Dispose();
                }
                //Templates ..
                string[] LLList = Directory.GetFiles(Path.Combine(AppInfo.WELLENEX_APP_PATH, AppInfo.LST_TEMPLATE_FOLDER), "*.ll");
                // Deletes every *.ll file in the template folder. If one delete throws, the loop
                // stops, the remaining files stay, and the error is logged.
                for (int i = 0; i < LLList.Length; i++) {
                    File.Delete(LLList[i]);
                }
            } catch (Exception ex) {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "MainForm_FormClosed");
            }
        }

        //********************************************************************/
        /// <summary>ZoomListe - TextBox Selected index änderung</summary>
        //********************************************************************/
        private void rcbZoomList_TextChanged(object sender, EventArgs e) {
            // An empty factor tells ZoomListClick to read the selected list entry instead of typed
            // text.
            ZoomListClick("");
        }

        //********************************************************************/
        /// <summary>ZoomListe - TastenClick Text eingeben </summary>
        //********************************************************************/
        private void rcbZoomList_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Return) {
                // Only Enter applies a typed zoom value. Other keys just edit the text.
                ZoomListClick(rcbZoomList.Text);
            }
        }

        private void btnSales_Click(object sender, EventArgs e) {
            // The sales, payments and combined buttons differ only in the ActionType passed to
            // ExecuteAction.
            ExecuteAction(ActionType.Umsatz);
        }

        private void btnPayment_Click(object sender, EventArgs e) {
            ExecuteAction(ActionType.Eingang);
        }

        private void btnSalesAndPay_Click(object sender, EventArgs e) {
            ExecuteAction(ActionType.UmsatzEingang);
        }

        private void btnOpenItems_Click(object sender, EventArgs e) {
            // Open items and product sales only open the reporting panel here. The report runs
            // later through btnExecute_Click.
            ManageReportingPanel(true, "OP");
        }

        private void btnOutInvoice_Click(object sender, EventArgs e) {
            ExecuteAction(ActionType.OutgoingInvoice);
        }

        private void btnChefuebersicht_Click(object sender, EventArgs e) {
            ExecuteAction(ActionType.Chefuebersicht);
        }

        private void btnProductSale_Click(object sender, EventArgs e) {
            ManageReportingPanel(true, "Artikel");
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // The OK button only reloads the summary grid for the ribbon range.
            ExecuteAction(ActionType.Aktualisieren);
        }

        private void rcbGoToPageList_GotFocus(object sender, EventArgs e) {
            // dirty ! gezwungener Massen
            ViewerContainer.RefreshComboBoxPages();
        }

        //******************************************************************************************/
        // Zur gewählten Seite springen...
        //******************************************************************************************/
        private void rcbGoToPageList_SelectedIndexChanged(object sender, EventArgs e) {
            // The combo's selected index is passed as the page to jump to.
            ViewerContainer.GoToPageList(rcbGoToPageList.SelectedIndex);
        }

        private void cboProductChoose_SelectionChangeCommitted(object sender, EventArgs e) {
            // Copies the chosen product name into the text box, which is what the article report
            // reads.
            txtProduct.Text = cboProductChoose.Text;
        }

        private void rbtnTemplate_Click(object sender, EventArgs e) {
            DesignerStart();
        }

        /// <summary>
        /// Öffnet den Report Designer
        /// </summary>
        private void DesignerStart() {
            // Requires ViewerContainer to exist, meaning the viewer tab has been opened at least
            // once.
            ViewerContainer.StartDesigner();
        }

        private void btnDay_PressedChanged(object sender, EventArgs e) {
            // Pressing one period button releases the other three. Releasing one changes nothing,
            // so all four can be up; GetUserTimeInterval then falls back to 'm'.
            if (btnDay.Pressed == true) {
                btnWeek.Pressed = btnMonth.Pressed = btnYear.Pressed = false;
            }
        }

        private void btnWeek_PressedChanged(object sender, EventArgs e) {
            if (btnWeek.Pressed == true) {
                btnDay.Pressed = btnMonth.Pressed = btnYear.Pressed = false;
            }
        }

        private void btnMonth_PressedChanged(object sender, EventArgs e) {
            if (btnMonth.Pressed == true) {
                btnWeek.Pressed = btnDay.Pressed = btnYear.Pressed = false;
            }
        }

        private void btnYear_PressedChanged(object sender, EventArgs e) {
            if (btnYear.Pressed == true) {
                btnWeek.Pressed = btnMonth.Pressed = btnDay.Pressed = false;
            }
        }

        private void OnLeftRight(object sender, EventArgs e) {
            // Toggles the left panel. FixedPanel.None means it is currently expanded. Layout is
            // suspended so the splitter changes happen as one step.
            kryptonSplitContainerHorizontal.SuspendLayout();
            if (kryptonSplitContainerHorizontal.FixedPanel == FixedPanel.None) {
                kryptonSplitContainerHorizontal.FixedPanel = FixedPanel.Panel1;
                kryptonSplitContainerHorizontal.IsSplitterFixed = true;
                // The current width is saved before collapsing so the expand branch can restore
                // it.
                _widthLeftRight = kryptonHeaderGroupLeft.Width;
                // When collapsed, the header moves to the right edge, and the header group's
                // preferred height is used as the panel width, leaving only a narrow strip.
                int preferredHeight = kryptonHeaderGroupLeft.PreferredSize.Height;
                kryptonSplitContainerHorizontal.Panel1MinSize = preferredHeight;
                kryptonSplitContainerHorizontal.SplitterDistance = preferredHeight;
                kryptonHeaderGroupLeft.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
                kryptonHeaderGroupLeft.ButtonSpecs[0].Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            } else {
                kryptonSplitContainerHorizontal.FixedPanel = FixedPanel.None;
                kryptonSplitContainerHorizontal.IsSplitterFixed = false;
                // On expand, the minimum width of 100 is restored and the splitter returns to the
                // saved width.
                kryptonSplitContainerHorizontal.Panel1MinSize = 100;
                kryptonSplitContainerHorizontal.SplitterDistance = _widthLeftRight;
                kryptonHeaderGroupLeft.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
                kryptonHeaderGroupLeft.ButtonSpecs[0].Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            }
            kryptonSplitContainerHorizontal.ResumeLayout();
        }

        private void rbnChooseGroup_CheckedChanged(object sender, EventArgs e) {
            // This handler fires both when the group radio button is checked and when it is
            // unchecked. It only needs to be attached to this one radio button.
            if (rbnChooseGroup.Checked == true) {
                ManageReportingPanel(true, "Gruppe");
            } else {
                ManageReportingPanel(true, "Artikel");
            }
        }

        private void chkChooseCustomer_CheckedChanged(object sender, EventArgs e) {
            // The customer picker can be used only while the checkbox is ticked. The last chosen
            // customer ID is kept when it is unticked.
            btnChooseCustomer.Enabled = chkChooseCustomer.Checked;
        }

        private void btnChooseCustomer_Click(object sender, EventArgs e) {
            // Opens the customer dialog on the database file. On OK it stores the company name and
            // ID; on cancel the previous choice stays. The dialog is disposed in both cases.
            frmCustomers frmCustomer = new frmCustomers(Path.Combine(PublicCode.MainInfo.WelleNexDatabasePath, AppInfo.WELLENEX_DATABASE), false, false);
            if (frmCustomer.ShowDialog() == DialogResult.OK) {
                //Label-Text 
                lblCustomer.Text = frmCustomer.WelleNexCustomer.Firma;
                lblCustomer.Visible = true;
                CurrentCustomerID = frmCustomer.WelleNexCustomer.ID;
            }
            frmCustomer.Dispose();
        }

        private void MainForm_Resize(object sender, EventArgs e) {
            //WaitPanel Background positionieren..
            if (pnlWait.Visible == true) {
                // Re-centres the wait panel only while it is shown, with the same formula as
                // StartWaitState. For example, width 1280, height 1024, ribbon 150 and content 400
                // x 200 give X = 640 - 200 = 440 and Y = (1024 + 150 - 30) / 2 - 100 = 472.
                pnlWait.Location = new System.Drawing.Point((this.Width / 2) - (pnlWaitContent.Width / 2), ((this.Height + c1Ribbon1.Height - 30) / 2) - pnlWaitContent.Height / 2);
            }
        }

        //******************************************************************************************/
        /// <summary> 
        /// Hier es werden Daten für die Zoom-Liste gefüllt
        /// </summary>
        //******************************************************************************************/
        private void FillLLComboBoxes() {
            try {
                // Entries start with a space, which ZoomListClick trims. The first entry has no
                // number, so converting it fails and the catch there sets page-width zoom instead.
                string[] ZoomInfo = { " Seitenbreite", " 100%", " 125%", " 150%", " 175%", " 200%", " 300%" };
                foreach (string item in ZoomInfo) {
                    rcbZoomList.Items.Add(new C1.Win.C1Ribbon.RibbonButton(item));
                }
                rcbZoomList.Text = " 100%";
                // A placeholder entry for the page list until the viewer refreshes it.
                rcbGoToPageList.Items.Add(" 1 / 1");
            } catch (Exception ex) {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "FillLLComboBoxes");
            }
        }

        //******************************************************************************************/
        /// <summary> 
        /// Mit einem C1-Ribbon-ComboBox kann der Anwender die Zoom-Faktor ändern. 
        /// Optional kann er koche Zoom auch selber eingeben -> Return 
        /// </summary>
        /// <param name="Factor"></param>
        //******************************************************************************************/
        private void ZoomListClick(string Factor) {
            try {
                Int16 f;
                // An empty string means "use the selected item". For example, " 150%" loses its
                // "%" and is trimmed to "150", giving a factor of 150.
                if (Factor == "") {
                    f = Convert.ToInt16(rcbZoomList.SelectedItem.Text.Replace("%", "").Trim());
                } else {
                    // Typed text must be a plain whole number. Text like "abc" or a value over
                    // 32767, the Int16 limit, throws, and the catch falls back to page width.
                    f = Convert.ToInt16(Factor);
                }
                ViewerContainer.listLabelPreviewControl1.SetZoom(combit.ListLabel17.LlZoomMode.Factor, f);
            } catch {
                ViewerContainer.listLabelPreviewControl1.SetZoom(combit.ListLabel17.LlZoomPredefined.PageWidth);
            }
        }

        //******************************************************************************************/
        /// <summary> 
        /// Mit der Prozedur entscheiden wir, welche Reporter dargestellt werden
        /// </summary>
        //******************************************************************************************/
        public void ManageRibbonTabs(Int16 Index) {
            try {
                // The list area is visible only for index 0. On index 1 it is hidden, which
                // uncovers the viewer container docked in the same panelWork.
                kryptonSplitContainerHorizontal.Visible = (Index == 0);
                if (Index == 0) {
                    ribShowList.Selected = true;
                    ribViewer.Selected = false;
                }
                if (Index == 1) {
                    ribShowList.Selected = false;
                    ribViewer.Selected = true;
                }
                if (Index == 1) {
                    // Index 1 makes sure the viewer exists. Callers in ExecuteAction rely on this
                    // before they touch ViewerContainer.
                    InitViewerContainer();
                }
                if (Index == 0) {
                    // Leaving the viewer saves its zoom under PreviewControl/ZoomChart in the INI
                    // file.
                    if (ViewerContainer != null) {
                        double Zoom = ViewerContainer.GetZoom;
                        WelleNex.BusinessLayer.Utility.WriteIniValue("PreviewControl", "ZoomChart", Zoom.ToString(), WelleNex.BusinessLayer.CommonCode.WELLENEX_INI_PATH);
                    }
                }
            } catch (Exception ex) {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "ManageRibbonTabs");
            }
        }

        private void InitViewerContainer() {
            // The viewer is built only once. It gets the ribbon page combo so it can fill the page
            // list, and the currency symbol used in its reports.
            if (ViewerContainer == null) {
                ViewerContainer = new ContainerViewer();
                InitControl(ViewerContainer);
                ViewerContainer.ComboBoxPages = rcbGoToPageList;
                ViewerContainer.CurrencySymbol = PublicCode.MainInfo.CurrencySymbol;
                ViewerContainer.Dock = DockStyle.Fill;
            }
        }

        private void InitControl(Control cont) {
            // The viewer shares panelWork with the split container. Which of the two shows depends
            // on the split container's Visible flag.
            panelWork.Controls.Add(cont);
        }

        /// <summary>
        /// Central dispatcher for refresh and all reports. Open-items, article and group reports use
        /// the date pickers, so only the other actions check the ribbon month range. That check runs before
        /// the wait state starts, so its message is not covered by the wait panel.
        /// </summary>
        private void ExecuteAction(ActionType action) {
            try {
                if (action != ActionType.Artikel && action != ActionType.ArtikelGruppe && action != ActionType.OP) {
                    if (!CheckPeriodInfo()) {
                        MessageBox.Show("Das Anfangsdatum ist größer als das Enddatum!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                // The wait state starts only after the month range check has passed.
                StartWaitState();
                // The ribbon range is read for every action, but only the refresh, chart and
                // invoice cases use it.
                PeriodInfo Info = GetUserTimeInterval();
                string WelleNexDB = Path.Combine(PublicCode.MainInfo.WelleNexDatabasePath, AppInfo.WELLENEX_DATABASE);
                // Parameters for the page builder. Hashtable.Add throws on a duplicate key, and
                // each case adds its own distinct keys.
                Hashtable data = new Hashtable();
                data.Add("CurrencyCode", PublicCode.MainInfo.CurrencySymbol);
                DateTime FromDate;
                DateTime ToDate;
                switch (action) {
                    case ActionType.Aktualisieren:
                        UpdateMainInfoTable(true, Info);
                        StopWaitState();
                        break;

                    case ActionType.Umsatz:
                        // Fills Generic.ChartDataTable. CheckData ends the wait state and shows a
                        // message when that table is empty.
                        Generic.ReportBusinessData("Umsatz", Info);
                        //keine Daten ...
                        if (!CheckData(Generic.ChartDataTable)) {
                            return;
                        }
                        // The tab is switched before the viewer is used, because the switch is
                        // what creates ViewerContainer.
                        ManageRibbonTabs(1);
                        UpdateMainInfoTable(true, Info);
                        ViewerContainer.GenericData = Generic.ChartDataTable;
                        ViewerContainer.PreviewSalesAndReceipt(false);
                        break;

                    case ActionType.Eingang:
                        Generic.ReportBusinessData("Eingang", Info);
                        //keine Daten
                        if (!CheckData(Generic.ChartDataTable)) {
                            return;
                        }
                        ManageRibbonTabs(1);
                        UpdateMainInfoTable(true, Info);
                        ViewerContainer.GenericData = Generic.ChartDataTable;
                        ViewerContainer.PreviewSalesAndReceipt(false);
                        break;

                    case ActionType.UmsatzEingang:
                        Generic.ReportBusinessData("UmsatzEingang", Info);
                        //keine Daten
                        if (!CheckData(Generic.ChartDataTable)) {
                            return;
                        }
                        ManageRibbonTabs(1);
                        // False rebuilds the grid from the sales and payments loaded earlier,
                        // without fetching them again.
                        UpdateMainInfoTable(false, Info);
                        ViewerContainer.GenericData = Generic.ChartDataTable;
                        ViewerContainer.PreviewSalesAndReceipt(false);
                        break;

                    case ActionType.OP:
                        // ShowAllData is the inverse of the date filter. The From and To dates are
                        // added only when the filter is on.
                        data.Add("ShowAllData", !chkUseDateFilter.Checked);
                        if (chkUseDateFilter.Checked) {
                            // CheckCalDate has already ended the wait state and shown its message,
                            // so returning here is enough.
                            if (!CheckCalDate(Convert.ToDateTime(daeFromDate.Value), Convert.ToDateTime(daeToDate.Value))) {
                                return;
                            }
                            data.Add("FromDate", daeFromDate.Value);
                            data.Add("ToDate", daeToDate.Value);
                        }
                        if (chkChooseCustomer.Checked) {
                            if (CurrentCustomerID != "") {
                                data.Add("CustomerID", CurrentCustomerID);
                            }
                        }
                        // Declared in this case but reused by the later cases, because a switch
                        // block shares one scope.
                        PageMaker pageMaker = new PageManager();
                        pageMaker.DataSource = WelleNexDB;
                        BusinessPage page = pageMaker.CreateBusinessPage("OffenePosten", data);
                        // The page's Fields table must have rows. If it is null or empty,
                        // CheckData stops the wait state and shows a message.
                        if (!CheckData(page.Fields)) {
                            return;
                        }
                        ManageRibbonTabs(1);
                        ViewerContainer.OutstandingPayment(page);
                        break;

                    case ActionType.OutgoingInvoice:
                        // The invoice report uses the ribbon month range and both VAT rates from
                        // the info object.
                        data.Add("FromDate", Info.FromDate);
                        data.Add("ToDate", Info.ToDate);
                        data.Add("Vat1", PublicCode.MainInfo.VATPercentage1);
                        data.Add("Vat2", PublicCode.MainInfo.VATPercentage2);
                        pageMaker = new PageManager();
                        pageMaker.DataSource = WelleNexDB;
                        page = pageMaker.CreateBusinessPage("Ausgangsrechnungen", data);
                        if (!CheckData(page.Fields)) {
                            return;
                        }
                        ManageRibbonTabs(1);
                        // Lets the viewer tab paint before the report loads.
                        Application.DoEvents();
                        ViewerContainer.ShowOutgoingInvoice(page);
                        break;

                    case ActionType.Chefuebersicht:
                        data.Add("FromDate", Info.FromDate);
                        data.Add("ToDate", Info.ToDate);
                        data.Add("Vat1", PublicCode.MainInfo.VATPercentage1);
                        data.Add("Vat2", PublicCode.MainInfo.VATPercentage2);
                        pageMaker = new PageManager();
                        pageMaker.DataSource = WelleNexDB;
                        // Builds the same invoice page as the case above, but the viewer renders
                        // it with the boss-overview layout.
                        page = pageMaker.CreateBusinessPage("Ausgangsrechnungen", data);
                        if (!CheckData(page.Fields)) {
                            return;
                        }
                        ManageRibbonTabs(1);
                        Application.DoEvents();
                        ViewerContainer.ShowChefuebersicht(page);
                        break;

                    case ActionType.Artikel:
                        // With an empty product text nothing is built. The code falls through to
                        // StopWaitState and enables the viewer tab.
                        if (!string.IsNullOrEmpty(txtProduct.Text)) {
                            // Without the date filter both dates are today, and ShowAllData is
                            // sent as true alongside them.
                            FromDate = DateTime.Today;
                            ToDate = DateTime.Today;
                            if (chkUseDateFilter.Checked) {
                                FromDate = Convert.ToDateTime(daeFromDate.Value);
                                ToDate = Convert.ToDateTime(daeToDate.Value);
                            }
                            if (!CheckCalDate(FromDate, ToDate)) {
                                return;
                            }
                            data.Add("ProductName", txtProduct.Text);
                            data.Add("FromDate", FromDate);
                            data.Add("ToDate", ToDate);
                            data.Add("KeepTogether", chbKeepTogether.Checked);
                            data.Add("ShowDiscount", rbnPSaleWDiscount.Checked);//Preiskorrektur
                            data.Add("ShowAllData", !chkUseDateFilter.Checked);
                            pageMaker = new PageManager();
                            pageMaker.DataSource = WelleNexDB;
                            page = pageMaker.CreateBusinessPage("Artikel", data);
                            if (!CheckData(page.Fields)) {
                                return;
                            }
                            ManageRibbonTabs(1);
                            ViewerContainer.ShowProductSales(page, data);
                        }
                        break;

                    case ActionType.ArtikelGruppe:
                        FromDate = DateTime.Today;
                        ToDate = DateTime.Today;
                        if (chkUseDateFilter.Checked) {
                            FromDate = Convert.ToDateTime(daeFromDate.Value);
                            ToDate = Convert.ToDateTime(daeToDate.Value);
                        }
                        if (!CheckCalDate(FromDate, ToDate)) {
                            StopWaitState();
                            // CheckCalDate has already stopped the wait state; calling
                            // StopWaitState again only repeats the hide.
                            return;
                        }
                        string Name = cboProductChoose.Text;
                        // The all-groups entry is sent as an empty group name.
                        if (Name == "ALLE GRUPPEN") {
                            Name = "";
                        }
                        data.Add("ProductGroupName", Name);
                        data.Add("FromDate", FromDate);
                        data.Add("ToDate", ToDate);
                        data.Add("ShowAllData", !chkUseDateFilter.Checked);
                        pageMaker = new PageManager();
                        pageMaker.DataSource = WelleNexDB;
                        page = pageMaker.CreateBusinessPage("ArtikelGruppe", data);
                        if (!CheckData(page.Fields)) {
                            return;
                        }
                        ManageRibbonTabs(1);
                        ViewerContainer.ShowProductGroups(page);
                        break;
                }
                StopWaitState();
                // The viewer tab stays enabled after any report and is disabled after a plain
                // refresh. Early returns skip this line, so the tab keeps its previous state.
                ribViewer.Enabled = action != ActionType.Aktualisieren;
            } catch (Exception ex) {
                // On any exception the wait state is ended so the ribbon is usable again, and the
                // error is logged.
                StopWaitState();
                PublicCode.WriteErrorLog(ex.Message, ModulName, "ExecuteAction");
            }
        }

        private void StartWaitState() {
            Cursor.Current = Cursors.WaitCursor;
            // Shows and centres the wait panel, then DoEvents paints it before the ribbon is
            // disabled and the long work begins.
            pnlWait.Visible = true;
            pnlWait.Location = new System.Drawing.Point((this.Width / 2) - (pnlWaitContent.Width / 2), ((this.Height + c1Ribbon1.Height - 30) / 2) - pnlWaitContent.Height / 2);
            Application.DoEvents();
            c1Ribbon1.Enabled = false;
        }

        private void StopWaitState() {
            pnlWait.Visible = false;
            Application.DoEvents();
            c1Ribbon1.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private bool CheckCalDate(DateTime FromDate, DateTime ToDate) {
            // Equal dates pass. Only a start date later than the end date fails, after the wait
            // state has been stopped so the message is visible.
            if (FromDate.CompareTo(ToDate) > 0) {
                StopWaitState();
                MessageBox.Show("Das Anfangsdatum ist größer als das Enddatum!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private bool CheckData(DataTable TempTable) {
            bool Result = true;
            // A null table and an empty table are treated the same way.
            if (TempTable == null || TempTable.Rows.Count == 0) {
                StopWaitState();
                MessageBox.Show("Für den gewählten Zeitraum sind keine Daten vorhanden!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Result = false;
            }
            return Result;
        }

        private void UpdateMainInfoTable(bool RetrieveFreshData, PeriodInfo Info) {
            try {
                // True reloads sales and payments for the period into Generic. False rebuilds the
                // rows from the lists loaded before.
                if (RetrieveFreshData) {
                    //Umsatz..
                    Generic.GetBusinessData("Umsatz", Info, false);
                    //Eingang..
                    Generic.GetBusinessData("Eingang", Info, false);
                }
                // Without fresh data the rows are rebuilt from the data fetched before.
                dgvMainInfoTable.Rows.Clear();
                //Sales für alle Daten Zeilen 1:1 stellen.
                for (int j = 0; j < Generic.Sales.Count; j++) {
                    // Payments are matched to sales by position only. For example, sales days
                    // [1,2,3] with payment days [1,3] give day 1 its payment, day 2 gets 0.0
                    // because the day differs, and day 3 gets 0.0 because index 2 is past the
                    // payments list.
                    DataGridViewRow r = new DataGridViewRow();
                    r.CreateCells(dgvMainInfoTable);
                    r.Cells[0].Value = Generic.Sales[j].PeriodDay;
                    r.Cells[1].Value = Generic.Sales[j].SalesValue;
                    if (j < Generic.Payments.Count) {
                        if (Generic.Sales[j].PeriodDay == Generic.Payments[j].PeriodDay) {
                            r.Cells[2].Value = Generic.Payments[j].SalesValue;
                        } else {
                            r.Cells[2].Value = 0.0;
                        }
                    } else {
                        r.Cells[2].Value = 0.0;
                    }
                    dgvMainInfoTable.Rows.Add(r);
                }
                dgvMainInfoTable.ClearSelection();
                // The totals come from Generic and use the current culture with two decimals.
                lblSumSales.Text = string.Format(CultureInfo.CurrentCulture, "{0:n2}", Generic.SumSales);
                lblSumPayment.Text = string.Format(CultureInfo.CurrentCulture, "{0:n2}", Generic.SumPayments);
                // The status bar shows the ribbon range as displayed, not the period granularity.
                string Status = string.Format("Aktuelle Tabellendaten : {0} {1} - {2} {3}", cboFromMonth.Text, cboFromYear.Text, cboToMonth.Text, cboToYear.Text);
                lblStatusBar.Text = Status;
            } catch (Exception ex) {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "UpdateMainInfoTable");
            }
        }

        private bool CheckPeriodInfo() {
            try {
                // Compares the first days of the two months, so the same month on both ends
                // passes. A parse failure or a missing selection is logged and returns false,
                // which the caller reports as start after end.
                int FromYear = Convert.ToInt32(cboFromYear.Text);
                int ToYear = Convert.ToInt32(cboToYear.Text);
                int FromMonth = Convert.ToInt32(cboFromMonth.SelectedItem.ID);
                int ToMonth = Convert.ToInt32(cboToMonth.SelectedItem.ID);
                DateTime Begin = new DateTime(FromYear, FromMonth, 1);
                DateTime End = new DateTime(ToYear, ToMonth, 1);
                return DateTime.Compare(Begin, End) <= 0;
            } catch (Exception ex) {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "CheckPeriodInfo");
                return false;
            }
        }

        private void InitRibbonDateComboControls() {
            int MinYear = 2000;
            try {
                DateTime today = DateTime.Today;
                int MaxYear = today.Year;
                // Years run from the current year down to 2000, newest first, in both year
                // pickers.
                for (int i = MaxYear; i >= MinYear; i--) {
                    cboFromYear.Items.Add(i.ToString());
                    cboToYear.Items.Add(i.ToString());
                }
                DateTimeFormatInfo dateTimeFormat = CultureInfo.CurrentCulture.DateTimeFormat;
                for (int i = 1; i <= 12; i++) {
                    // Month names come from the current culture. The ID holds the month number "1"
                    // to "12", which is what the period code parses.
                    cboFromMonth.Items.Add(CreateDropDownButton(dateTimeFormat.GetMonthName(i), i.ToString()));
                    cboToMonth.Items.Add(CreateDropDownButton(dateTimeFormat.GetMonthName(i), i.ToString()));
                }
                cboFromMonth.Text = DateTimeFormatInfo.CurrentInfo.GetMonthName(DateTime.Today.Month);
                cboFromYear.Text = DateTime.Today.Year.ToString();
                cboToMonth.Text = cboFromMonth.Text;
                cboToYear.Text = cboFromYear.Text;
                // Day granularity is the default, so the first grid load shows one row per day.
                btnDay.Pressed = true;
                // The date pickers default to the whole current month. For example, February in a
                // leap year gives day 1 to day 29.
                daeFromDate.Value = new DateTime(today.Year, today.Month, 1);
                daeToDate.Value = new DateTime(today.Year, today.Month, DateTime.DaysInMonth(today.Year, today.Month));
            } catch (Exception ex) {
                PublicCode.WriteErrorLog(ex.Message, ModulName, "InitRibbonDateComboControls");
            }
        }

        private C1.Win.C1Ribbon.RibbonButton CreateDropDownButton(string name, string id) {
            C1.Win.C1Ribbon.RibbonButton RibbonB = new C1.Win.C1Ribbon.RibbonButton(name);
            RibbonB.ID = id;
            return RibbonB;
        }

        private PeriodInfo GetUserTimeInterval() {
            int YearFrom = Convert.ToInt32(cboFromYear.Text);
            int YearTo = Convert.ToInt32(cboToYear.Text);
            // Months are read from the selected item's ID, not from its localized text. With
            // nothing selected this throws, and the caller's error handling applies.
            int MonthFrom = Convert.ToInt32(cboFromMonth.SelectedItem.ID);
            int MonthTo = Convert.ToInt32(cboToMonth.SelectedItem.ID);
            // The checks run in order and a later one wins. With no button pressed, the period
            // stays 'm'.
            char Period = 'm';
            if (btnDay.Pressed == true) {
                Period = 'd';
            }
            if (btnWeek.Pressed == true) {
                Period = 'w';
            }
            if (btnMonth.Pressed == true) {
                Period = 'm';
            }
            if (btnYear.Pressed == true) {
                Period = 'y';
            }
            // Both dates are the first day of their month. PeriodInfo receives these together with
            // the raw months and years.
            DateTime bDate = new DateTime(YearFrom, MonthFrom, 1);
            DateTime eDate = new DateTime(YearTo, MonthTo, 1);
            PeriodInfo userInfo = new PeriodInfo(MonthFrom, YearFrom, MonthTo, YearTo, Period, bDate, eDate);
            return userInfo;
        }

        /// <summary>
        /// Visible true hides the overview and shows the reporting panel. Visible false does the
        /// reverse and releases both reporting toggles. The date filter is switched off and hidden
        /// only when switching away from the overview, so switching between reports keeps the
        /// user's choice.
        /// </summary>
        private void ManageReportingPanel(bool Visible, string Type) {
            if (OverView.Visible == true && Visible == true) {
                // Coming from the overview, the date filter is reset to off and hidden.
                chkUseDateFilter.Checked = false;
                ShowDateFilters(false);
            }
            OverView.Visible = !Visible;
            pnlRightMain.Visible = Visible;
            if (Visible == false) {
                // Releasing both toggles is allowed only for this moment; afterwards the group
                // again requires exactly one button to be pressed.
                rtgReportingOptions.AllowAllButtonsUp = true;
                btnOpenItems.Pressed = btnProductSale.Pressed = false;
                rtgReportingOptions.AllowAllButtonsUp = false;
            } else {
                switch (Type) {
                    case "OP":
                        pnlContentOP.Visible = true;
                        pnlContentArtikel.Visible = false;
                        break;

                    case "Artikel":
                        InitProdGroupComboBoxes("Artikel");
                        pnlContentOP.Visible = false;
                        pnlContentArtikel.Visible = pnlArtikelControls.Visible = true;
                        break;

                    // "Gruppe" is reached only from the radio button inside the article panel, so
                    // only the article-only controls are hidden and the panel choice stays as it
                    // is.
                    case "Gruppe":
                        InitProdGroupComboBoxes("Gruppe");
                        pnlArtikelControls.Visible = false;
                        break;
                }
            }
        }

        #region CheckedChanged Events

        private void chkUseDateFilter_CheckedChanged(object sender, EventArgs e) {
            if (chkUseDateFilter.Checked == true) {
                ShowDateFilters(true);
            } else {
                ShowDateFilters(false);
            }
        }

        #endregion CheckedChanged Events

        private void ShowDateFilters(bool ShowDateFilters) {
            // Both date labels and both pickers are shown or hidden together. The checkbox itself
            // stays visible.
            lblFromDate.Visible = lblToDate.Visible = daeFromDate.Visible = daeToDate.Visible = ShowDateFilters;
        }

        #region Button Events

        private void btnCancel_Click(object sender, EventArgs e) {
            // Cancel returns to the overview and releases both reporting toggles.
            ManageReportingPanel(false, "");
        }

        private void btnExecute_Click(object sender, EventArgs e) {
            // The toggle group lets only one of the two buttons be pressed, so at most one action
            // runs. The radio button chooses the article report or the group report.
            if (btnProductSale.Pressed == true) {
                if (rbnChooseArticle.Checked == true) {
                    ExecuteAction(ActionType.Artikel);
                } else {
                    ExecuteAction(ActionType.ArtikelGruppe);
                }
            }
            if (btnOpenItems.Pressed == true) {
                ExecuteAction(ActionType.OP);
            }
        }

        #endregion Button Events
    }
}
