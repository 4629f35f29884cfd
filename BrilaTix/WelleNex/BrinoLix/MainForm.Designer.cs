using WelleNex.BusinessLayer;
using WelleNex.BrinoLix.BusinessLayer;
using System;
using System.Data;
using System.Windows.Forms;
namespace WelleNex.BrinoLix {
    partial class MainForm : C1.Win.C1Ribbon.C1RibbonForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.c1Ribbon1 = new C1.Win.C1Ribbon.C1Ribbon();
            this.ribbonApplicationMenu1 = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.rbtnExit2 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
            this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
            this.ribShowList = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroup1 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonLabel3 = new C1.Win.C1Ribbon.RibbonLabel();
            this.btnDay = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.btnMonth = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonLabel4 = new C1.Win.C1Ribbon.RibbonLabel();
            this.btnWeek = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.btnYear = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonToggleGroup1 = new C1.Win.C1Ribbon.RibbonToggleGroup();
            this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
            this.cboFromMonth = new C1.Win.C1Ribbon.RibbonComboBox();
            this.cboFromYear = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonLabel2 = new C1.Win.C1Ribbon.RibbonLabel();
            this.cboToMonth = new C1.Win.C1Ribbon.RibbonComboBox();
            this.cboToYear = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.btnOK = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonGroup1111 = new C1.Win.C1Ribbon.RibbonGroup();
            this.btnChefuebersicht = new C1.Win.C1Ribbon.RibbonButton();
            this.btnSales = new C1.Win.C1Ribbon.RibbonButton();
            this.btnPayment = new C1.Win.C1Ribbon.RibbonButton();
            this.btnSalesAndPay = new C1.Win.C1Ribbon.RibbonButton();
            this.btnOutInvoice = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator4 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rtgReportingOptions = new C1.Win.C1Ribbon.RibbonToggleGroup();
            this.btnOpenItems = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.btnProductSale = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribViewer = new C1.Win.C1Ribbon.RibbonTab();
            this.ribbonGroup143 = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnBack = new C1.Win.C1Ribbon.RibbonButton();
            this.FontGroup1 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonToolBar11 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.rbtnFirstPage = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnPreviousPage = new C1.Win.C1Ribbon.RibbonButton();
            this.rcbGoToPageList = new C1.Win.C1Ribbon.RibbonComboBox();
            this.rbtnNextPage = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnLastPage = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToolBar21 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.rcbZoomList = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonSeparator11 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonGroup311 = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnPrint = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnPdf = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToggleGroup111 = new C1.Win.C1Ribbon.RibbonToggleGroup();
            this.ribbonGroup3111 = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonToggleGroup1111 = new C1.Win.C1Ribbon.RibbonToggleGroup();
            this.rbtnTemplate = new C1.Win.C1Ribbon.RibbonButton();
            this.panelWork = new System.Windows.Forms.Panel();
            this.kryptonSplitContainerHorizontal = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonHeaderGroupLeft = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dgvMainInfoTable = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblSumPaymentsInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblSumPayment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pnlTopLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblSumSalesInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblSumSales = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pnlRight = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlRightMain = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlContentArtikel = new System.Windows.Forms.Panel();
            this.cboProductChoose = new System.Windows.Forms.ComboBox();
            this.rbnChooseGroup = new System.Windows.Forms.RadioButton();
            this.rbnChooseArticle = new System.Windows.Forms.RadioButton();
            this.pnlArtikelControls = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.chbKeepTogether = new System.Windows.Forms.CheckBox();
            this.rbnPSaleWDiscount = new System.Windows.Forms.RadioButton();
            this.rbnPSaleNormal = new System.Windows.Forms.RadioButton();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.pnlContentOP = new System.Windows.Forms.Panel();
            this.chkChooseCustomer = new System.Windows.Forms.CheckBox();
            this.lblCustomer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnChooseCustomer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnExecute = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.krgReportingContent = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.khgDate = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.chkUseDateFilter = new System.Windows.Forms.CheckBox();
            this.daeToDate = new System.Windows.Forms.DateTimePicker();
            this.daeFromDate = new System.Windows.Forms.DateTimePicker();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblFromDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblToDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblOverviewWait = new Label();
            this.c1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.lblStatusBar = new C1.Win.C1Ribbon.RibbonLabel();
            this.pnlWait = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.pnlWaitContent = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).BeginInit();
            this.panelWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerHorizontal)).BeginInit();
            this.kryptonSplitContainerHorizontal.Panel1.SuspendLayout();
            this.kryptonSplitContainerHorizontal.Panel2.SuspendLayout();
            this.kryptonSplitContainerHorizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupLeft)).BeginInit();
            this.kryptonHeaderGroupLeft.Panel.SuspendLayout();
            this.kryptonHeaderGroupLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMainInfoTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopLeft)).BeginInit();
            this.pnlTopLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRightMain)).BeginInit();
            this.pnlRightMain.SuspendLayout();
            this.pnlContentArtikel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlArtikelControls)).BeginInit();
            this.pnlArtikelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlContentOP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.krgReportingContent)).BeginInit();
            this.krgReportingContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDate)).BeginInit();
            this.khgDate.Panel.SuspendLayout();
            this.khgDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).BeginInit();
            this.pnlWait.Panel.SuspendLayout();
            this.pnlWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWaitContent)).BeginInit();
            this.pnlWaitContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // c1Ribbon1
            // 
            this.c1Ribbon1.AllowMinimize = false;
            this.c1Ribbon1.ApplicationMenuHolder = this.ribbonApplicationMenu1;
            this.c1Ribbon1.ConfigToolBarHolder = this.ribbonConfigToolBar1;
            this.c1Ribbon1.Name = "c1Ribbon1";
            this.c1Ribbon1.QatHolder = this.ribbonQat1;
            this.c1Ribbon1.Tabs.Add(this.ribShowList);
            this.c1Ribbon1.Tabs.Add(this.ribViewer);
            // 
            // ribbonApplicationMenu1
            // 
            resources.ApplyResources(this.ribbonApplicationMenu1, "ribbonApplicationMenu1");
            this.ribbonApplicationMenu1.ID = "ribbonApplicationMenu1";
            this.ribbonApplicationMenu1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonApplicationMenu1.LargeImage")));
            this.ribbonApplicationMenu1.LeftPaneItems.Add(this.rbtnExit2);
            // 
            // rbtnExit2
            // 
            this.rbtnExit2.ID = "rbtnExit2";
            this.rbtnExit2.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnExit2.LargeImage")));
            resources.ApplyResources(this.rbtnExit2, "rbtnExit2");
            this.rbtnExit2.Click += new System.EventHandler(this.rbtnExit2_Click);
            // 
            // ribbonConfigToolBar1
            // 
            this.ribbonConfigToolBar1.ID = "ribbonConfigToolBar1";
            // 
            // ribbonQat1
            // 
            this.ribbonQat1.BelowRibbon = true;
            this.ribbonQat1.ID = "ribbonQat1";
            // 
            // ribShowList
            // 
            this.ribShowList.Groups.Add(this.ribbonGroup1);
            this.ribShowList.Groups.Add(this.ribbonGroup1111);
            this.ribShowList.ID = "ribShowList";
            this.ribShowList.Image = ((System.Drawing.Image)(resources.GetObject("ribShowList.Image")));
            resources.ApplyResources(this.ribShowList, "ribShowList");
            this.ribShowList.Select += new System.EventHandler(this.ribShowList_Select);
            // 
            // ribbonGroup1
            // 
            this.ribbonGroup1.ID = "ribbonGroup1";
            this.ribbonGroup1.Items.Add(this.ribbonLabel3);
            this.ribbonGroup1.Items.Add(this.btnDay);
            this.ribbonGroup1.Items.Add(this.btnMonth);
            this.ribbonGroup1.Items.Add(this.ribbonLabel4);
            this.ribbonGroup1.Items.Add(this.btnWeek);
            this.ribbonGroup1.Items.Add(this.btnYear);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator3);
            this.ribbonGroup1.Items.Add(this.ribbonToggleGroup1);
            this.ribbonGroup1.Items.Add(this.ribbonLabel1);
            this.ribbonGroup1.Items.Add(this.cboFromMonth);
            this.ribbonGroup1.Items.Add(this.cboFromYear);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator1);
            this.ribbonGroup1.Items.Add(this.ribbonLabel2);
            this.ribbonGroup1.Items.Add(this.cboToMonth);
            this.ribbonGroup1.Items.Add(this.cboToYear);
            this.ribbonGroup1.Items.Add(this.ribbonSeparator2);
            this.ribbonGroup1.Items.Add(this.btnOK);
            resources.ApplyResources(this.ribbonGroup1, "ribbonGroup1");
            // 
            // ribbonLabel3
            // 
            this.ribbonLabel3.ID = "ribbonLabel3";
            resources.ApplyResources(this.ribbonLabel3, "ribbonLabel3");
            // 
            // btnDay
            // 
            this.btnDay.ID = "btnDay";
            resources.ApplyResources(this.btnDay, "btnDay");
            this.btnDay.PressedChanged += new System.EventHandler(this.btnDay_PressedChanged);
            // 
            // btnMonth
            // 
            this.btnMonth.ID = "btnMonth";
            resources.ApplyResources(this.btnMonth, "btnMonth");
            this.btnMonth.PressedChanged += new System.EventHandler(this.btnMonth_PressedChanged);
            // 
            // ribbonLabel4
            // 
            this.ribbonLabel4.ID = "ribbonLabel4";
            // 
            // btnWeek
            // 
            this.btnWeek.ID = "btnWeek";
            resources.ApplyResources(this.btnWeek, "btnWeek");
            this.btnWeek.PressedChanged += new System.EventHandler(this.btnWeek_PressedChanged);
            // 
            // btnYear
            // 
            this.btnYear.ID = "btnYear";
            resources.ApplyResources(this.btnYear, "btnYear");
            this.btnYear.PressedChanged += new System.EventHandler(this.btnYear_PressedChanged);
            // 
            // ribbonSeparator3
            // 
            this.ribbonSeparator3.ID = "ribbonSeparator3";
            // 
            // ribbonToggleGroup1
            // 
            this.ribbonToggleGroup1.ID = "ribbonToggleGroup1";
            // 
            // ribbonLabel1
            // 
            this.ribbonLabel1.ID = "ribbonLabel1";
            resources.ApplyResources(this.ribbonLabel1, "ribbonLabel1");
            // 
            // cboFromMonth
            // 
            this.cboFromMonth.ID = "cboFromMonth";
            this.cboFromMonth.MaxDropDownItems = 50;
            resources.ApplyResources(this.cboFromMonth, "cboFromMonth");
            // 
            // cboFromYear
            // 
            this.cboFromYear.ID = "cboFromYear";
            this.cboFromYear.MaxDropDownItems = 50;
            resources.ApplyResources(this.cboFromYear, "cboFromYear");
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.ID = "ribbonSeparator1";
            // 
            // ribbonLabel2
            // 
            this.ribbonLabel2.ID = "ribbonLabel2";
            resources.ApplyResources(this.ribbonLabel2, "ribbonLabel2");
            // 
            // cboToMonth
            // 
            this.cboToMonth.ID = "cboToMonth";
            this.cboToMonth.MaxDropDownItems = 50;
            resources.ApplyResources(this.cboToMonth, "cboToMonth");
            // 
            // cboToYear
            // 
            this.cboToYear.ID = "cboToYear";
            this.cboToYear.MaxDropDownItems = 50;
            resources.ApplyResources(this.cboToYear, "cboToYear");
            // 
            // ribbonSeparator2
            // 
            this.ribbonSeparator2.ID = "ribbonSeparator2";
            // 
            // btnOK
            // 
            this.btnOK.ID = "btnOK";
            this.btnOK.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOK.LargeImage")));
            this.btnOK.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnOK.SmallImage")));
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ribbonGroup1111
            // 
            this.ribbonGroup1111.ID = "ribbonGroup1111";
            this.ribbonGroup1111.Items.Add(this.btnChefuebersicht);
            this.ribbonGroup1111.Items.Add(this.btnSales);
            this.ribbonGroup1111.Items.Add(this.btnPayment);
            this.ribbonGroup1111.Items.Add(this.btnSalesAndPay);
            this.ribbonGroup1111.Items.Add(this.btnOutInvoice);
            this.ribbonGroup1111.Items.Add(this.ribbonSeparator4);
            this.ribbonGroup1111.Items.Add(this.rtgReportingOptions);
            resources.ApplyResources(this.ribbonGroup1111, "ribbonGroup1111");
            // 
            // btnChefuebersicht
            // 
            this.btnChefuebersicht.ID = "btnChefuebersicht";
            this.btnChefuebersicht.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnChefuebersicht.LargeImage")));
            this.btnChefuebersicht.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnChefuebersicht.SmallImage")));
            resources.ApplyResources(this.btnChefuebersicht, "btnChefuebersicht");
            this.btnChefuebersicht.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.btnChefuebersicht.Visible = false;
            this.btnChefuebersicht.Click += new System.EventHandler(this.btnChefuebersicht_Click);
            // 
            // btnSales
            // 
            this.btnSales.ID = "btnSales";
            this.btnSales.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSales.LargeImage")));
            this.btnSales.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnSales.SmallImage")));
            resources.ApplyResources(this.btnSales, "btnSales");
            this.btnSales.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.btnSales.Click += new System.EventHandler(this.btnSales_Click);
            // 
            // btnPayment
            // 
            this.btnPayment.ID = "btnPayment";
            this.btnPayment.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnPayment.LargeImage")));
            this.btnPayment.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnPayment.SmallImage")));
            resources.ApplyResources(this.btnPayment, "btnPayment");
            this.btnPayment.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
            // 
            // btnSalesAndPay
            // 
            this.btnSalesAndPay.ID = "btnSalesAndPay";
            this.btnSalesAndPay.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSalesAndPay.LargeImage")));
            this.btnSalesAndPay.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnSalesAndPay.SmallImage")));
            resources.ApplyResources(this.btnSalesAndPay, "btnSalesAndPay");
            this.btnSalesAndPay.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.btnSalesAndPay.Click += new System.EventHandler(this.btnSalesAndPay_Click);
            // 
            // btnOutInvoice
            // 
            this.btnOutInvoice.ID = "btnOutInvoice";
            this.btnOutInvoice.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOutInvoice.LargeImage")));
            this.btnOutInvoice.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnOutInvoice.SmallImage")));
            resources.ApplyResources(this.btnOutInvoice, "btnOutInvoice");
            this.btnOutInvoice.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.btnOutInvoice.Click += new System.EventHandler(this.btnOutInvoice_Click);
            // 
            // ribbonSeparator4
            // 
            this.ribbonSeparator4.ID = "ribbonSeparator4";
            // 
            // rtgReportingOptions
            // 
            this.rtgReportingOptions.AllowAllButtonsUp = false;
            this.rtgReportingOptions.ID = "rtgReportingOptions";
            this.rtgReportingOptions.Items.Add(this.btnOpenItems);
            this.rtgReportingOptions.Items.Add(this.btnProductSale);
            // 
            // btnOpenItems
            // 
            this.btnOpenItems.ID = "btnOpenItems";
            this.btnOpenItems.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOpenItems.LargeImage")));
            this.btnOpenItems.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnOpenItems.SmallImage")));
            resources.ApplyResources(this.btnOpenItems, "btnOpenItems");
            this.btnOpenItems.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.btnOpenItems.Click += new System.EventHandler(this.btnOpenItems_Click);
            // 
            // btnProductSale
            // 
            this.btnProductSale.ID = "btnProductSale";
            this.btnProductSale.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnProductSale.LargeImage")));
            this.btnProductSale.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnProductSale.SmallImage")));
            resources.ApplyResources(this.btnProductSale, "btnProductSale");
            this.btnProductSale.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.btnProductSale.Click += new System.EventHandler(this.btnProductSale_Click);
            // 
            // ribViewer
            // 
            this.ribViewer.Enabled = false;
            this.ribViewer.Groups.Add(this.ribbonGroup143);
            this.ribViewer.Groups.Add(this.FontGroup1);
            this.ribViewer.Groups.Add(this.ribbonGroup311);
            this.ribViewer.Groups.Add(this.ribbonGroup3111);
            this.ribViewer.ID = "ribViewer";
            this.ribViewer.Image = ((System.Drawing.Image)(resources.GetObject("ribViewer.Image")));
            resources.ApplyResources(this.ribViewer, "ribViewer");
            this.ribViewer.Select += new System.EventHandler(this.ribViewer_Select);
            // 
            // ribbonGroup143
            // 
            this.ribbonGroup143.ID = "ribbonGroup143";
            this.ribbonGroup143.Items.Add(this.rbtnBack);
            resources.ApplyResources(this.ribbonGroup143, "ribbonGroup143");
            // 
            // rbtnBack
            // 
            this.rbtnBack.ID = "rbtnBack";
            this.rbtnBack.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnBack.LargeImage")));
            resources.ApplyResources(this.rbtnBack, "rbtnBack");
            this.rbtnBack.Click += new System.EventHandler(this.rbtnBack_Click);
            // 
            // FontGroup1
            // 
            this.FontGroup1.ID = "FontGroup1";
            this.FontGroup1.Image = ((System.Drawing.Image)(resources.GetObject("FontGroup1.Image")));
            this.FontGroup1.Items.Add(this.ribbonToolBar11);
            this.FontGroup1.Items.Add(this.ribbonToolBar21);
            resources.ApplyResources(this.FontGroup1, "FontGroup1");
            // 
            // ribbonToolBar11
            // 
            this.ribbonToolBar11.ID = "ribbonToolBar11";
            this.ribbonToolBar11.Items.Add(this.rbtnFirstPage);
            this.ribbonToolBar11.Items.Add(this.rbtnPreviousPage);
            this.ribbonToolBar11.Items.Add(this.rcbGoToPageList);
            this.ribbonToolBar11.Items.Add(this.rbtnNextPage);
            this.ribbonToolBar11.Items.Add(this.rbtnLastPage);
            // 
            // rbtnFirstPage
            // 
            this.rbtnFirstPage.ID = "rbtnFirstPage";
            this.rbtnFirstPage.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFirstPage.SmallImage")));
            this.rbtnFirstPage.Click += new System.EventHandler(this.rbtnFirstPage_Click);
            // 
            // rbtnPreviousPage
            // 
            this.rbtnPreviousPage.ID = "rbtnPreviousPage";
            this.rbtnPreviousPage.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnPreviousPage.SmallImage")));
            this.rbtnPreviousPage.Click += new System.EventHandler(this.rbtnPreviousPage_Click);
            // 
            // rcbGoToPageList
            // 
            this.rcbGoToPageList.ID = "rcbGoToPageList";
            this.rcbGoToPageList.MaxDropDownItems = 10;
            resources.ApplyResources(this.rcbGoToPageList, "rcbGoToPageList");
            this.rcbGoToPageList.SelectedIndexChanged += new System.EventHandler(this.rcbGoToPageList_SelectedIndexChanged);
            this.rcbGoToPageList.GotFocus += new System.EventHandler(this.rcbGoToPageList_GotFocus);
            // 
            // rbtnNextPage
            // 
            this.rbtnNextPage.ID = "rbtnNextPage";
            this.rbtnNextPage.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnNextPage.SmallImage")));
            this.rbtnNextPage.Click += new System.EventHandler(this.rbtnNextPage_Click);
            // 
            // rbtnLastPage
            // 
            this.rbtnLastPage.ID = "rbtnLastPage";
            this.rbtnLastPage.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnLastPage.SmallImage")));
            this.rbtnLastPage.Click += new System.EventHandler(this.rbtnLastPage_Click);
            // 
            // ribbonToolBar21
            // 
            this.ribbonToolBar21.ID = "ribbonToolBar21";
            this.ribbonToolBar21.Items.Add(this.rcbZoomList);
            this.ribbonToolBar21.Items.Add(this.ribbonSeparator11);
            // 
            // rcbZoomList
            // 
            this.rcbZoomList.ID = "rcbZoomList";
            resources.ApplyResources(this.rcbZoomList, "rcbZoomList");
            this.rcbZoomList.KeyPress += new KeyPressEventHandler(this.rcbZoomList_KeyPress);
            this.rcbZoomList.TextChanged += new System.EventHandler(this.rcbZoomList_TextChanged);
            // 
            // ribbonSeparator11
            // 
            this.ribbonSeparator11.ID = "ribbonSeparator11";
            // 
            // ribbonGroup311
            // 
            this.ribbonGroup311.ID = "ribbonGroup311";
            this.ribbonGroup311.Items.Add(this.rbtnPrint);
            this.ribbonGroup311.Items.Add(this.rbtnPdf);
            this.ribbonGroup311.Items.Add(this.ribbonToggleGroup111);
            resources.ApplyResources(this.ribbonGroup311, "ribbonGroup311");
            // 
            // rbtnPrint
            // 
            this.rbtnPrint.ID = "rbtnPrint";
            this.rbtnPrint.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPrint.LargeImage")));
            resources.ApplyResources(this.rbtnPrint, "rbtnPrint");
            this.rbtnPrint.Click += new System.EventHandler(this.rbtnPrint_Click);
            // 
            // rbtnPdf
            // 
            this.rbtnPdf.ID = "rbtnPdf";
            this.rbtnPdf.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPdf.LargeImage")));
            this.rbtnPdf.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnPdf.SmallImage")));
            resources.ApplyResources(this.rbtnPdf, "rbtnPdf");
            this.rbtnPdf.Click += new System.EventHandler(this.rbtnPdf_Click);
            // 
            // ribbonToggleGroup111
            // 
            this.ribbonToggleGroup111.ID = "ribbonToggleGroup111";
            // 
            // ribbonGroup3111
            // 
            this.ribbonGroup3111.ID = "ribbonGroup3111";
            this.ribbonGroup3111.Items.Add(this.ribbonToggleGroup1111);
            this.ribbonGroup3111.Items.Add(this.rbtnTemplate);
            resources.ApplyResources(this.ribbonGroup3111, "ribbonGroup3111");
            // 
            // ribbonToggleGroup1111
            // 
            this.ribbonToggleGroup1111.ID = "ribbonToggleGroup1111";
            // 
            // rbtnTemplate
            // 
            this.rbtnTemplate.ID = "rbtnTemplate";
            this.rbtnTemplate.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnTemplate.LargeImage")));
            this.rbtnTemplate.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnTemplate.SmallImage")));
            resources.ApplyResources(this.rbtnTemplate, "rbtnTemplate");
            this.rbtnTemplate.TextImageRelation = C1.Win.C1Ribbon.TextImageRelation.ImageAboveText;
            this.rbtnTemplate.Click += new System.EventHandler(this.rbtnTemplate_Click);
            // 
            // panelWork
            // 
            resources.ApplyResources(this.panelWork, "panelWork");
            this.panelWork.BackColor = System.Drawing.Color.Transparent;
            this.panelWork.Controls.Add(this.kryptonSplitContainerHorizontal);
            this.panelWork.Name = "panelWork";
            // 
            // kryptonSplitContainerHorizontal
            // 
            this.kryptonSplitContainerHorizontal.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.kryptonSplitContainerHorizontal.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainerHorizontal, "kryptonSplitContainerHorizontal");
            this.kryptonSplitContainerHorizontal.Name = "kryptonSplitContainerHorizontal";
            // 
            // kryptonSplitContainerHorizontal.Panel1
            // 
            this.kryptonSplitContainerHorizontal.Panel1.Controls.Add(this.kryptonHeaderGroupLeft);
            // 
            // kryptonSplitContainerHorizontal.Panel2
            // 
            this.kryptonSplitContainerHorizontal.Panel2.Controls.Add(this.pnlRight);
            this.kryptonSplitContainerHorizontal.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.kryptonSplitContainerHorizontal.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            // 
            // kryptonHeaderGroupLeft
            // 
            this.kryptonHeaderGroupLeft.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            resources.ApplyResources(this.kryptonHeaderGroupLeft, "kryptonHeaderGroupLeft");
            this.kryptonHeaderGroupLeft.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.kryptonHeaderGroupLeft.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupLeft.Name = "kryptonHeaderGroupLeft";
            // 
            // kryptonHeaderGroupLeft.Panel
            // 
            this.kryptonHeaderGroupLeft.Panel.Controls.Add(this.dgvMainInfoTable);
            this.kryptonHeaderGroupLeft.Panel.Controls.Add(this.kryptonPanel1);
            this.kryptonHeaderGroupLeft.Panel.Controls.Add(this.pnlTopLeft);
            this.kryptonHeaderGroupLeft.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroupLeft.ValuesPrimary.Heading");
            this.kryptonHeaderGroupLeft.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroupLeft.ValuesPrimary.Image")));
            this.kryptonHeaderGroupLeft.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroupLeft.ValuesSecondary.Heading");
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.UniqueName = "33504D1841D74FCA33504D1841D74FCA";
            // 
            // dgvMainInfoTable
            // 
            this.dgvMainInfoTable.AllowUserToAddRows = false;
            this.dgvMainInfoTable.AllowUserToDeleteRows = false;
            this.dgvMainInfoTable.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvMainInfoTable, "dgvMainInfoTable");
            this.dgvMainInfoTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMainInfoTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.PaymentValue});
            this.dgvMainInfoTable.MultiSelect = false;
            this.dgvMainInfoTable.Name = "dgvMainInfoTable";
            this.dgvMainInfoTable.ReadOnly = true;
            this.dgvMainInfoTable.RowHeadersVisible = false;
            this.dgvMainInfoTable.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvMainInfoTable.RowTemplate.ReadOnly = true;
            this.dgvMainInfoTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PeriodDay";
            this.dataGridViewTextBoxColumn3.FillWeight = 30F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "SalesValue";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn4.FillWeight = 35F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PaymentValue
            // 
            this.PaymentValue.DataPropertyName = "PaymentValue";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.PaymentValue.DefaultCellStyle = dataGridViewCellStyle2;
            this.PaymentValue.FillWeight = 35F;
            resources.ApplyResources(this.PaymentValue, "PaymentValue");
            this.PaymentValue.Name = "PaymentValue";
            this.PaymentValue.ReadOnly = true;
            this.PaymentValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblSumPaymentsInfo);
            this.kryptonPanel1.Controls.Add(this.lblSumPayment);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(246)))), ((int)(((byte)(249)))));
            // 
            // lblSumPaymentsInfo
            // 
            resources.ApplyResources(this.lblSumPaymentsInfo, "lblSumPaymentsInfo");
            this.lblSumPaymentsInfo.Name = "lblSumPaymentsInfo";
            this.lblSumPaymentsInfo.Values.Text = resources.GetString("lblSumPaymentsInfo.Values.Text");
            // 
            // lblSumPayment
            // 
            resources.ApplyResources(this.lblSumPayment, "lblSumPayment");
            this.lblSumPayment.Name = "lblSumPayment";
            this.lblSumPayment.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblSumPayment.Values.Text = resources.GetString("lblSumPayment.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // pnlTopLeft
            // 
            this.pnlTopLeft.Controls.Add(this.lblSumSalesInfo);
            this.pnlTopLeft.Controls.Add(this.lblSumSales);
            this.pnlTopLeft.Controls.Add(this.kryptonLabel1);
            resources.ApplyResources(this.pnlTopLeft, "pnlTopLeft");
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.pnlTopLeft.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(246)))), ((int)(((byte)(249)))));
            // 
            // lblSumSalesInfo
            // 
            resources.ApplyResources(this.lblSumSalesInfo, "lblSumSalesInfo");
            this.lblSumSalesInfo.Name = "lblSumSalesInfo";
            this.lblSumSalesInfo.Values.Text = resources.GetString("lblSumSalesInfo.Values.Text");
            // 
            // lblSumSales
            // 
            resources.ApplyResources(this.lblSumSales, "lblSumSales");
            this.lblSumSales.Name = "lblSumSales";
            this.lblSumSales.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblSumSales.Values.Text = resources.GetString("lblSumSales.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlRightMain);
            this.pnlRight.Controls.Add(this.lblOverviewWait);
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.pnlRight.StateCommon.Color1 = System.Drawing.Color.Gray;
            this.pnlRight.StateCommon.Color2 = System.Drawing.Color.Gray;
            // 
            // pnlRightMain
            // 
            this.pnlRightMain.Controls.Add(this.pnlContentArtikel);
            this.pnlRightMain.Controls.Add(this.pnlContentOP);
            this.pnlRightMain.Controls.Add(this.btnExecute);
            this.pnlRightMain.Controls.Add(this.btnCancel);
            this.pnlRightMain.Controls.Add(this.krgReportingContent);
            this.pnlRightMain.Controls.Add(this.khgDate);
            resources.ApplyResources(this.pnlRightMain, "pnlRightMain");
            this.pnlRightMain.Name = "pnlRightMain";
            this.pnlRightMain.StateCommon.Color1 = System.Drawing.Color.Gray;
            this.pnlRightMain.StateCommon.Color2 = System.Drawing.Color.Gray;
            // 
            // pnlContentArtikel
            // 
            this.pnlContentArtikel.BackColor = System.Drawing.Color.Transparent;
            this.pnlContentArtikel.Controls.Add(this.cboProductChoose);
            this.pnlContentArtikel.Controls.Add(this.rbnChooseGroup);
            this.pnlContentArtikel.Controls.Add(this.rbnChooseArticle);
            this.pnlContentArtikel.Controls.Add(this.pnlArtikelControls);
            this.pnlContentArtikel.Controls.Add(this.pictureBox2);
            this.pnlContentArtikel.Controls.Add(this.kryptonBorderEdge4);
            resources.ApplyResources(this.pnlContentArtikel, "pnlContentArtikel");
            this.pnlContentArtikel.Name = "pnlContentArtikel";
            // 
            // cboProductChoose
            // 
            this.cboProductChoose.BackColor = System.Drawing.Color.White;
            this.cboProductChoose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductChoose.ForeColor = System.Drawing.Color.Black;
            this.cboProductChoose.FormattingEnabled = true;
            resources.ApplyResources(this.cboProductChoose, "cboProductChoose");
            this.cboProductChoose.Name = "cboProductChoose";
            this.cboProductChoose.SelectionChangeCommitted += new System.EventHandler(this.cboProductChoose_SelectionChangeCommitted);
            // 
            // rbnChooseGroup
            // 
            resources.ApplyResources(this.rbnChooseGroup, "rbnChooseGroup");
            this.rbnChooseGroup.Name = "rbnChooseGroup";
            this.rbnChooseGroup.UseVisualStyleBackColor = true;
            this.rbnChooseGroup.CheckedChanged += new System.EventHandler(this.rbnChooseGroup_CheckedChanged);
            // 
            // rbnChooseArticle
            // 
            resources.ApplyResources(this.rbnChooseArticle, "rbnChooseArticle");
            this.rbnChooseArticle.Checked = true;
            this.rbnChooseArticle.Name = "rbnChooseArticle";
            this.rbnChooseArticle.TabStop = true;
            this.rbnChooseArticle.UseVisualStyleBackColor = true;
            // 
            // pnlArtikelControls
            // 
            this.pnlArtikelControls.Controls.Add(this.chbKeepTogether);
            this.pnlArtikelControls.Controls.Add(this.rbnPSaleWDiscount);
            this.pnlArtikelControls.Controls.Add(this.rbnPSaleNormal);
            this.pnlArtikelControls.Controls.Add(this.txtProduct);
            resources.ApplyResources(this.pnlArtikelControls, "pnlArtikelControls");
            this.pnlArtikelControls.Name = "pnlArtikelControls";
            this.pnlArtikelControls.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.pnlArtikelControls.StateCommon.Color2 = System.Drawing.Color.Transparent;
            // 
            // chbKeepTogether
            // 
            resources.ApplyResources(this.chbKeepTogether, "chbKeepTogether");
            this.chbKeepTogether.Name = "chbKeepTogether";
            this.chbKeepTogether.UseVisualStyleBackColor = true;
            // 
            // rbnPSaleWDiscount
            // 
            resources.ApplyResources(this.rbnPSaleWDiscount, "rbnPSaleWDiscount");
            this.rbnPSaleWDiscount.Name = "rbnPSaleWDiscount";
            this.rbnPSaleWDiscount.UseVisualStyleBackColor = true;
            // 
            // rbnPSaleNormal
            // 
            resources.ApplyResources(this.rbnPSaleNormal, "rbnPSaleNormal");
            this.rbnPSaleNormal.Checked = true;
            this.rbnPSaleNormal.Name = "rbnPSaleNormal";
            this.rbnPSaleNormal.TabStop = true;
            this.rbnPSaleNormal.UseVisualStyleBackColor = true;
            // 
            // txtProduct
            // 
            resources.ApplyResources(this.txtProduct, "txtProduct");
            this.txtProduct.Name = "txtProduct";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // kryptonBorderEdge4
            // 
            resources.ApplyResources(this.kryptonBorderEdge4, "kryptonBorderEdge4");
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.Black;
            this.kryptonBorderEdge4.StateCommon.Width = 1;
            // 
            // pnlContentOP
            // 
            this.pnlContentOP.BackColor = System.Drawing.Color.Transparent;
            this.pnlContentOP.Controls.Add(this.chkChooseCustomer);
            this.pnlContentOP.Controls.Add(this.lblCustomer);
            this.pnlContentOP.Controls.Add(this.pictureBox1);
            this.pnlContentOP.Controls.Add(this.btnChooseCustomer);
            resources.ApplyResources(this.pnlContentOP, "pnlContentOP");
            this.pnlContentOP.Name = "pnlContentOP";
            // 
            // chkChooseCustomer
            // 
            resources.ApplyResources(this.chkChooseCustomer, "chkChooseCustomer");
            this.chkChooseCustomer.Name = "chkChooseCustomer";
            this.chkChooseCustomer.UseVisualStyleBackColor = true;
            this.chkChooseCustomer.CheckedChanged += new System.EventHandler(this.chkChooseCustomer_CheckedChanged);
            // 
            // lblCustomer
            // 
            resources.ApplyResources(this.lblCustomer, "lblCustomer");
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.lblCustomer.StateCommon.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.lblCustomer.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.lblCustomer.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.lblCustomer.Values.Text = resources.GetString("lblCustomer.Values.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnChooseCustomer
            // 
            this.btnChooseCustomer.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            resources.ApplyResources(this.btnChooseCustomer, "btnChooseCustomer");
            this.btnChooseCustomer.Name = "btnChooseCustomer";
            this.btnChooseCustomer.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseCustomer.Values.Image")));
            this.btnChooseCustomer.Values.Text = resources.GetString("btnChooseCustomer.Values.Text");
            this.btnChooseCustomer.Click += new System.EventHandler(this.btnChooseCustomer_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Values.Image")));
            this.btnExecute.Values.Text = resources.GetString("btnExecute.Values.Text");
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Values.Image")));
            this.btnCancel.Values.Text = resources.GetString("btnCancel.Values.Text");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // krgReportingContent
            // 
            this.krgReportingContent.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.krgReportingContent.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonStandalone;
            resources.ApplyResources(this.krgReportingContent, "krgReportingContent");
            this.krgReportingContent.Name = "krgReportingContent";
            // 
            // khgDate
            // 
            this.khgDate.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.khgDate.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonStandalone;
            resources.ApplyResources(this.khgDate, "khgDate");
            this.khgDate.Name = "khgDate";
            // 
            // khgDate.Panel
            // 
            this.khgDate.Panel.Controls.Add(this.chkUseDateFilter);
            this.khgDate.Panel.Controls.Add(this.daeToDate);
            this.khgDate.Panel.Controls.Add(this.daeFromDate);
            this.khgDate.Panel.Controls.Add(this.pictureBox3);
            this.khgDate.Panel.Controls.Add(this.lblFromDate);
            this.khgDate.Panel.Controls.Add(this.lblToDate);
            // 
            // chkUseDateFilter
            // 
            resources.ApplyResources(this.chkUseDateFilter, "chkUseDateFilter");
            this.chkUseDateFilter.BackColor = System.Drawing.Color.Transparent;
            this.chkUseDateFilter.Name = "chkUseDateFilter";
            this.chkUseDateFilter.UseVisualStyleBackColor = false;
            this.chkUseDateFilter.CheckedChanged += new System.EventHandler(this.chkUseDateFilter_CheckedChanged);
            // 
            // daeToDate
            // 
            this.daeToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.daeToDate, "daeToDate");
            this.daeToDate.Name = "daeToDate";
            // 
            // daeFromDate
            // 
            this.daeFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.daeFromDate, "daeFromDate");
            this.daeFromDate.Name = "daeFromDate";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Values.Text = resources.GetString("lblFromDate.Values.Text");
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Values.Text = resources.GetString("lblToDate.Values.Text");
            // 
            // lblOverviewWait
            // 
            resources.ApplyResources(this.lblOverviewWait, "lblOverviewWait");
            this.lblOverviewWait.BackColor = System.Drawing.Color.Transparent;
            this.lblOverviewWait.Name = "lblOverviewWait";
            // 
            // c1StatusBar1
            // 
            this.c1StatusBar1.LeftPaneItems.Add(this.lblStatusBar);
            this.c1StatusBar1.Name = "c1StatusBar1";
            resources.ApplyResources(this.c1StatusBar1, "c1StatusBar1");
            // 
            // lblStatusBar
            // 
            this.lblStatusBar.ID = "lblStatusBar";
            resources.ApplyResources(this.lblStatusBar, "lblStatusBar");
            // 
            // pnlWait
            // 
            resources.ApplyResources(this.pnlWait, "pnlWait");
            this.pnlWait.Name = "pnlWait";
            // 
            // pnlWait.Panel
            // 
            this.pnlWait.Panel.Controls.Add(this.pnlWaitContent);
            this.pnlWait.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.pnlWait.StateCommon.Border.Color1 = System.Drawing.Color.Black;
            this.pnlWait.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.pnlWait.StateCommon.Border.Rounding = 3;
            this.pnlWait.StateCommon.Border.Width = 1;
            // 
            // pnlWaitContent
            // 
            this.pnlWaitContent.Controls.Add(this.kryptonLabel3);
            this.pnlWaitContent.Controls.Add(this.kryptonLabel4);
            this.pnlWaitContent.Controls.Add(this.progressBar1);
            this.pnlWaitContent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            resources.ApplyResources(this.pnlWaitContent, "pnlWaitContent");
            this.pnlWaitContent.Name = "pnlWaitContent";
            this.pnlWaitContent.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ThemeNormal;
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel3.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonLabel3.StateCommon.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel3.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel3.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 30;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.pnlWait);
            this.Controls.Add(this.c1StatusBar1);
            this.Controls.Add(this.panelWork);
            this.Controls.Add(this.c1Ribbon1);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.c1Ribbon1)).EndInit();
            this.panelWork.ResumeLayout(false);
            this.kryptonSplitContainerHorizontal.Panel1.ResumeLayout(false);
            this.kryptonSplitContainerHorizontal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerHorizontal)).EndInit();
            this.kryptonSplitContainerHorizontal.ResumeLayout(false);
            this.kryptonHeaderGroupLeft.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupLeft)).EndInit();
            this.kryptonHeaderGroupLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMainInfoTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTopLeft)).EndInit();
            this.pnlTopLeft.ResumeLayout(false);
            this.pnlTopLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRightMain)).EndInit();
            this.pnlRightMain.ResumeLayout(false);
            this.pnlContentArtikel.ResumeLayout(false);
            this.pnlContentArtikel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlArtikelControls)).EndInit();
            this.pnlArtikelControls.ResumeLayout(false);
            this.pnlArtikelControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlContentOP.ResumeLayout(false);
            this.pnlContentOP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.krgReportingContent)).EndInit();
            this.krgReportingContent.ResumeLayout(false);
            this.khgDate.Panel.ResumeLayout(false);
            this.khgDate.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.khgDate)).EndInit();
            this.khgDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).EndInit();
            this.pnlWait.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).EndInit();
            this.pnlWait.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWaitContent)).EndInit();
            this.pnlWaitContent.ResumeLayout(false);
            this.pnlWaitContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private C1.Win.C1Ribbon.C1Ribbon c1Ribbon1;
        private C1.Win.C1Ribbon.RibbonApplicationMenu ribbonApplicationMenu1;
        private C1.Win.C1Ribbon.RibbonConfigToolBar ribbonConfigToolBar1;
        private C1.Win.C1Ribbon.RibbonQat ribbonQat1;
        private System.Windows.Forms.Panel panelWork;
        private C1.Win.C1Ribbon.RibbonButton rbtnExit2;
        private C1.Win.C1Ribbon.RibbonTab ribViewer;
        private C1.Win.C1Ribbon.RibbonButton rbtnLastPage;
        private C1.Win.C1Ribbon.RibbonButton rbtnNextPage;
        private C1.Win.C1Ribbon.RibbonButton rbtnPreviousPage;
        private C1.Win.C1Ribbon.RibbonButton rbtnFirstPage;
        private C1.Win.C1Ribbon.RibbonTab ribShowList;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup1111;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup311;
        private C1.Win.C1Ribbon.RibbonButton rbtnPrint;
        private C1.Win.C1Ribbon.RibbonButton rbtnPdf;
        private C1.Win.C1Ribbon.RibbonToggleGroup ribbonToggleGroup111;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup3111;
        private C1.Win.C1Ribbon.RibbonToggleGroup ribbonToggleGroup1111;
        private C1.Win.C1Ribbon.RibbonButton rbtnTemplate;
        private C1.Win.C1Ribbon.RibbonGroup FontGroup1;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar11;
        private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar21;
        private C1.Win.C1Ribbon.RibbonComboBox rcbZoomList;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator11;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup143;
        private C1.Win.C1Ribbon.RibbonButton rbtnBack;
        private C1.Win.C1Ribbon.C1StatusBar c1StatusBar1;
       
        internal C1.Win.C1Ribbon.RibbonComboBox rcbGoToPageList;

        private C1.Win.C1Ribbon.RibbonButton btnSales;
        private C1.Win.C1Ribbon.RibbonButton btnPayment;
        private C1.Win.C1Ribbon.RibbonButton btnSalesAndPay;
        private C1.Win.C1Ribbon.RibbonButton btnOutInvoice;
        private C1.Win.C1Ribbon.RibbonGroup ribbonGroup1;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator3;
        private C1.Win.C1Ribbon.RibbonToggleGroup ribbonToggleGroup1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
        private C1.Win.C1Ribbon.RibbonComboBox cboFromMonth;
        private C1.Win.C1Ribbon.RibbonComboBox cboFromYear;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel2;
        private C1.Win.C1Ribbon.RibbonComboBox cboToMonth;
        private C1.Win.C1Ribbon.RibbonComboBox cboToYear;
        private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator2;
        private C1.Win.C1Ribbon.RibbonButton btnOK;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel3;
        private C1.Win.C1Ribbon.RibbonToggleButton btnDay;
        private C1.Win.C1Ribbon.RibbonToggleButton btnMonth;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel4;
        private C1.Win.C1Ribbon.RibbonToggleButton btnWeek;
        private C1.Win.C1Ribbon.RibbonToggleButton btnYear;
           private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator4;
        private C1.Win.C1Ribbon.RibbonToggleGroup rtgReportingOptions;
        private C1.Win.C1Ribbon.RibbonToggleButton btnOpenItems;
        private C1.Win.C1Ribbon.RibbonToggleButton btnProductSale;
        private C1.Win.C1Ribbon.RibbonLabel lblStatusBar;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainerHorizontal;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupLeft;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlArtikelControls;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCustomer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnChooseCustomer;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSumPaymentsInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSumPayment;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlTopLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSumSalesInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSumSales;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlRight;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlRightMain;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnExecute;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup krgReportingContent;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup khgDate;
        private DateTimePicker daeToDate;
        private DateTimePicker daeFromDate;
        private System.Windows.Forms.PictureBox pictureBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFromDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblToDate;
        private System.Windows.Forms.Label lblOverviewWait;
        public ComponentFactory.Krypton.Toolkit.KryptonGroup pnlWait;
        public ComponentFactory.Krypton.Toolkit.KryptonPanel pnlWaitContent;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ProgressBar progressBar1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgvMainInfoTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentValue;
        private Panel pnlContentOP;
        private CheckBox chkUseDateFilter;
        private CheckBox chkChooseCustomer;
        private Panel pnlContentArtikel;
        private RadioButton rbnChooseGroup;
        private RadioButton rbnChooseArticle;
        private ComboBox cboProductChoose;
        private TextBox txtProduct;
        private CheckBox chbKeepTogether;
        private RadioButton rbnPSaleWDiscount;
        private RadioButton rbnPSaleNormal;
        private C1.Win.C1Ribbon.RibbonButton btnChefuebersicht;
    }
}
