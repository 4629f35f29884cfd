namespace WelleNex.BrinoLix
{
    partial class BusinessOverview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.krgInvoiceData = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.picFPYearPer = new System.Windows.Forms.PictureBox();
            this.picFSYearPer = new System.Windows.Forms.PictureBox();
            this.picFPMonthPer = new System.Windows.Forms.PictureBox();
            this.picFSMonthPer = new System.Windows.Forms.PictureBox();
            this.kryptonLabel26 = new System.Windows.Forms.Label();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lblFPYearPer = new System.Windows.Forms.Label();
            this.lblFSYearPer = new System.Windows.Forms.Label();
            this.lblFPMonthPer = new System.Windows.Forms.Label();
            this.lblFSMonthPer = new System.Windows.Forms.Label();
            this.lblFPYearValue = new System.Windows.Forms.Label();
            this.lblFSYearValue = new System.Windows.Forms.Label();
            this.lblFPMonthValue = new System.Windows.Forms.Label();
            this.lblFSMonthValue = new System.Windows.Forms.Label();
            this.lblForecastPaymMonth = new System.Windows.Forms.Label();
            this.lblForecastSalesMonth = new System.Windows.Forms.Label();
            this.kryptonLabel14 = new System.Windows.Forms.Label();
            this.kryptonLabel11 = new System.Windows.Forms.Label();
            this.kryptonLabel13 = new System.Windows.Forms.Label();
            this.kryptonLabel12 = new System.Windows.Forms.Label();
            this.lblForcastPaymYear = new System.Windows.Forms.Label();
            this.lblForcastSalesYear = new System.Windows.Forms.Label();
            this.kryptonLabel10 = new System.Windows.Forms.Label();
            this.kryptonLabel9 = new System.Windows.Forms.Label();
            this.kryptonLabel8 = new System.Windows.Forms.Label();
            this.kryptonLabel7 = new System.Windows.Forms.Label();
            this.kryptonLabel6 = new System.Windows.Forms.Label();
            this.pnlOverview2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.picMonthSaleVarM1 = new System.Windows.Forms.PictureBox();
            this.picMonthSaleVarM4 = new System.Windows.Forms.PictureBox();
            this.picMonthSaleVarM3 = new System.Windows.Forms.PictureBox();
            this.picMonthSaleVarM2 = new System.Windows.Forms.PictureBox();
            this.picMonthSaleVarM0 = new System.Windows.Forms.PictureBox();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonLabel25 = new System.Windows.Forms.Label();
            this.lblMonthSaleVarM0 = new System.Windows.Forms.Label();
            this.lblMonthSaleVarM1 = new System.Windows.Forms.Label();
            this.lblMonthSaleVarM2 = new System.Windows.Forms.Label();
            this.lblMonthSaleVarM3 = new System.Windows.Forms.Label();
            this.lblMonthSaleVarM4 = new System.Windows.Forms.Label();
            this.lblMonthSaleM4 = new System.Windows.Forms.Label();
            this.lblMonthSaleM0 = new System.Windows.Forms.Label();
            this.lblMonthSaleM1 = new System.Windows.Forms.Label();
            this.lblMonthSaleM2 = new System.Windows.Forms.Label();
            this.lblMonthSaleM3 = new System.Windows.Forms.Label();
            this.lblYearM4 = new System.Windows.Forms.Label();
            this.lblYearM1 = new System.Windows.Forms.Label();
            this.lblYearM2 = new System.Windows.Forms.Label();
            this.lblYearM3 = new System.Windows.Forms.Label();
            this.lblYearM0 = new System.Windows.Forms.Label();
            this.kryptonLabel5 = new System.Windows.Forms.Label();
            this.lblCurrentMonth = new System.Windows.Forms.Label();
            this.kryptonLabel4 = new System.Windows.Forms.Label();
            this.krgOverview1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.pnlOverviewInfo = new System.Windows.Forms.Panel();
            this.lblSM0 = new System.Windows.Forms.Label();
            this.lblSM1 = new System.Windows.Forms.Label();
            this.lblSM2 = new System.Windows.Forms.Label();
            this.lblSM3 = new System.Windows.Forms.Label();
            this.lblSM4 = new System.Windows.Forms.Label();
            this.lblPM0 = new System.Windows.Forms.Label();
            this.lblPM1 = new System.Windows.Forms.Label();
            this.lblPM2 = new System.Windows.Forms.Label();
            this.lblPM3 = new System.Windows.Forms.Label();
            this.lblPM4 = new System.Windows.Forms.Label();
            this.lblOPM0 = new System.Windows.Forms.Label();
            this.lblOPM1 = new System.Windows.Forms.Label();
            this.lblOPM2 = new System.Windows.Forms.Label();
            this.lblOPM3 = new System.Windows.Forms.Label();
            this.lblOPM4 = new System.Windows.Forms.Label();
            this.lblSTM0 = new System.Windows.Forms.Label();
            this.lblSTM1 = new System.Windows.Forms.Label();
            this.lblSTM2 = new System.Windows.Forms.Label();
            this.lblSTM3 = new System.Windows.Forms.Label();
            this.lblSTM4 = new System.Windows.Forms.Label();
            this.kryptonLabel15 = new System.Windows.Forms.Label();
            this.kryptonLabel16 = new System.Windows.Forms.Label();
            this.kryptonLabel17 = new System.Windows.Forms.Label();
            this.kryptonLabel18 = new System.Windows.Forms.Label();
            this.lblMonthM0 = new System.Windows.Forms.Label();
            this.lblMonthM3 = new System.Windows.Forms.Label();
            this.lblMonthM2 = new System.Windows.Forms.Label();
            this.lblMonthM1 = new System.Windows.Forms.Label();
            this.lblMonthM4 = new System.Windows.Forms.Label();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonLabel24 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.krgInvoiceData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.krgInvoiceData.Panel)).BeginInit();
            this.krgInvoiceData.Panel.SuspendLayout();
            this.krgInvoiceData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFPYearPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFSYearPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFPMonthPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFSMonthPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOverview2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOverview2.Panel)).BeginInit();
            this.pnlOverview2.Panel.SuspendLayout();
            this.pnlOverview2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.krgOverview1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.krgOverview1.Panel)).BeginInit();
            this.krgOverview1.Panel.SuspendLayout();
            this.krgOverview1.SuspendLayout();
            this.pnlOverviewInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // krgInvoiceData
            // 
            this.krgInvoiceData.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlCustom1;
            this.krgInvoiceData.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlCustom1;
            this.krgInvoiceData.Location = new System.Drawing.Point(20, 350);
            this.krgInvoiceData.Margin = new System.Windows.Forms.Padding(0);
            this.krgInvoiceData.Name = "krgInvoiceData";
            this.krgInvoiceData.Panel.Controls.Add(this.picFPYearPer);
            this.krgInvoiceData.Panel.Controls.Add(this.picFSYearPer);
            this.krgInvoiceData.Panel.Controls.Add(this.picFPMonthPer);
            this.krgInvoiceData.Panel.Controls.Add(this.picFSMonthPer);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel26);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonBorderEdge3);
            this.krgInvoiceData.Panel.Controls.Add(this.lblFPYearPer);
            this.krgInvoiceData.Panel.Controls.Add(this.lblFSYearPer);
            this.krgInvoiceData.Panel.Controls.Add(this.lblFPMonthPer);
            this.krgInvoiceData.Panel.Controls.Add(this.lblFSMonthPer);
            this.krgInvoiceData.Panel.Controls.Add(this.lblFPYearValue);
            this.krgInvoiceData.Panel.Controls.Add(this.lblFSYearValue);
            this.krgInvoiceData.Panel.Controls.Add(this.lblFPMonthValue);
            this.krgInvoiceData.Panel.Controls.Add(this.lblFSMonthValue);
            this.krgInvoiceData.Panel.Controls.Add(this.lblForecastPaymMonth);
            this.krgInvoiceData.Panel.Controls.Add(this.lblForecastSalesMonth);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel14);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel11);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel13);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel12);
            this.krgInvoiceData.Panel.Controls.Add(this.lblForcastPaymYear);
            this.krgInvoiceData.Panel.Controls.Add(this.lblForcastSalesYear);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel10);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel9);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel8);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel7);
            this.krgInvoiceData.Panel.Controls.Add(this.kryptonLabel6);
            this.krgInvoiceData.Size = new System.Drawing.Size(511, 210);
            this.krgInvoiceData.TabIndex = 179;
            // 
            // picFPYearPer
            // 
            this.picFPYearPer.BackColor = System.Drawing.Color.Transparent;
            this.picFPYearPer.Location = new System.Drawing.Point(388, 168);
            this.picFPYearPer.Name = "picFPYearPer";
            this.picFPYearPer.Size = new System.Drawing.Size(16, 16);
            this.picFPYearPer.TabIndex = 177;
            this.picFPYearPer.TabStop = false;
            // 
            // picFSYearPer
            // 
            this.picFSYearPer.BackColor = System.Drawing.Color.Transparent;
            this.picFSYearPer.Location = new System.Drawing.Point(388, 146);
            this.picFSYearPer.Name = "picFSYearPer";
            this.picFSYearPer.Size = new System.Drawing.Size(16, 16);
            this.picFSYearPer.TabIndex = 176;
            this.picFSYearPer.TabStop = false;
            // 
            // picFPMonthPer
            // 
            this.picFPMonthPer.BackColor = System.Drawing.Color.Transparent;
            this.picFPMonthPer.Location = new System.Drawing.Point(388, 124);
            this.picFPMonthPer.Name = "picFPMonthPer";
            this.picFPMonthPer.Size = new System.Drawing.Size(16, 16);
            this.picFPMonthPer.TabIndex = 175;
            this.picFPMonthPer.TabStop = false;
            // 
            // picFSMonthPer
            // 
            this.picFSMonthPer.BackColor = System.Drawing.Color.Transparent;
            this.picFSMonthPer.Location = new System.Drawing.Point(388, 103);
            this.picFSMonthPer.Name = "picFSMonthPer";
            this.picFSMonthPer.Size = new System.Drawing.Size(16, 16);
            this.picFSMonthPer.TabIndex = 174;
            this.picFSMonthPer.TabStop = false;
            // 
            // kryptonLabel26
            // 
            this.kryptonLabel26.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel26.Location = new System.Drawing.Point(15, 52);
            this.kryptonLabel26.Name = "kryptonLabel26";
            this.kryptonLabel26.Size = new System.Drawing.Size(409, 32);
            this.kryptonLabel26.TabIndex = 161;
            this.kryptonLabel26.Text = "Aufgrund der bis jetzt vorliegenden Geschäftsdaten, werden hier die erwarteten\r\nUmsätze/Eingänge für die kompleten Zeiträume hochgerechnet.";
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(14, 37);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(300, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.Navy;
            this.kryptonBorderEdge3.StateCommon.Width = 1;
            this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // lblFPYearPer
            // 
            this.lblFPYearPer.BackColor = System.Drawing.Color.Transparent;
            this.lblFPYearPer.Location = new System.Drawing.Point(314, 165);
            this.lblFPYearPer.Name = "lblFPYearPer";
            this.lblFPYearPer.Size = new System.Drawing.Size(72, 19);
            this.lblFPYearPer.TabIndex = 159;
            this.lblFPYearPer.Text = "k.A.";
            this.lblFPYearPer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFSYearPer
            // 
            this.lblFSYearPer.BackColor = System.Drawing.Color.Transparent;
            this.lblFSYearPer.Location = new System.Drawing.Point(314, 143);
            this.lblFSYearPer.Name = "lblFSYearPer";
            this.lblFSYearPer.Size = new System.Drawing.Size(72, 19);
            this.lblFSYearPer.TabIndex = 158;
            this.lblFSYearPer.Text = "k.A.";
            this.lblFSYearPer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFPMonthPer
            // 
            this.lblFPMonthPer.BackColor = System.Drawing.Color.Transparent;
            this.lblFPMonthPer.Location = new System.Drawing.Point(314, 121);
            this.lblFPMonthPer.Name = "lblFPMonthPer";
            this.lblFPMonthPer.Size = new System.Drawing.Size(72, 19);
            this.lblFPMonthPer.TabIndex = 157;
            this.lblFPMonthPer.Text = "k.A.";
            this.lblFPMonthPer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFSMonthPer
            // 
            this.lblFSMonthPer.BackColor = System.Drawing.Color.Transparent;
            this.lblFSMonthPer.Location = new System.Drawing.Point(314, 99);
            this.lblFSMonthPer.Name = "lblFSMonthPer";
            this.lblFSMonthPer.Size = new System.Drawing.Size(72, 19);
            this.lblFSMonthPer.TabIndex = 156;
            this.lblFSMonthPer.Text = "k.A.";
            this.lblFSMonthPer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFPYearValue
            // 
            this.lblFPYearValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFPYearValue.Location = new System.Drawing.Point(174, 165);
            this.lblFPYearValue.Name = "lblFPYearValue";
            this.lblFPYearValue.Size = new System.Drawing.Size(109, 19);
            this.lblFPYearValue.TabIndex = 155;
            this.lblFPYearValue.Text = "k.A.";
            this.lblFPYearValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFSYearValue
            // 
            this.lblFSYearValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFSYearValue.Location = new System.Drawing.Point(174, 143);
            this.lblFSYearValue.Name = "lblFSYearValue";
            this.lblFSYearValue.Size = new System.Drawing.Size(109, 19);
            this.lblFSYearValue.TabIndex = 154;
            this.lblFSYearValue.Text = "k.A.";
            this.lblFSYearValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFPMonthValue
            // 
            this.lblFPMonthValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFPMonthValue.Location = new System.Drawing.Point(174, 121);
            this.lblFPMonthValue.Name = "lblFPMonthValue";
            this.lblFPMonthValue.Size = new System.Drawing.Size(109, 19);
            this.lblFPMonthValue.TabIndex = 153;
            this.lblFPMonthValue.Text = "k.A.";
            this.lblFPMonthValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFSMonthValue
            // 
            this.lblFSMonthValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFSMonthValue.Location = new System.Drawing.Point(174, 99);
            this.lblFSMonthValue.Name = "lblFSMonthValue";
            this.lblFSMonthValue.Size = new System.Drawing.Size(109, 19);
            this.lblFSMonthValue.TabIndex = 152;
            this.lblFSMonthValue.Text = "k.A.";
            this.lblFSMonthValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblForecastPaymMonth
            // 
            this.lblForecastPaymMonth.BackColor = System.Drawing.Color.Transparent;
            this.lblForecastPaymMonth.Location = new System.Drawing.Point(80, 121);
            this.lblForecastPaymMonth.Name = "lblForecastPaymMonth";
            this.lblForecastPaymMonth.Size = new System.Drawing.Size(91, 19);
            this.lblForecastPaymMonth.TabIndex = 151;
            this.lblForecastPaymMonth.Text = "k.A";
            this.lblForecastPaymMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblForecastSalesMonth
            // 
            this.lblForecastSalesMonth.BackColor = System.Drawing.Color.Transparent;
            this.lblForecastSalesMonth.Location = new System.Drawing.Point(76, 99);
            this.lblForecastSalesMonth.Name = "lblForecastSalesMonth";
            this.lblForecastSalesMonth.Size = new System.Drawing.Size(92, 19);
            this.lblForecastSalesMonth.TabIndex = 150;
            this.lblForecastSalesMonth.Text = "k.A.";
            this.lblForecastSalesMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel14
            // 
            this.kryptonLabel14.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel14.Location = new System.Drawing.Point(414, 143);
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.Size = new System.Drawing.Size(71, 19);
            this.kryptonLabel14.TabIndex = 149;
            this.kryptonLabel14.Text = "zum Vorjahr";
            this.kryptonLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel11.Location = new System.Drawing.Point(414, 121);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(83, 19);
            this.kryptonLabel11.TabIndex = 148;
            this.kryptonLabel11.Text = "zum Vormonat";
            this.kryptonLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel13
            // 
            this.kryptonLabel13.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel13.Location = new System.Drawing.Point(414, 99);
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Size = new System.Drawing.Size(83, 19);
            this.kryptonLabel13.TabIndex = 147;
            this.kryptonLabel13.Text = "zum Vormonat";
            this.kryptonLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel12.Location = new System.Drawing.Point(414, 165);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(71, 19);
            this.kryptonLabel12.TabIndex = 146;
            this.kryptonLabel12.Text = "zum Vorjahr";
            this.kryptonLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblForcastPaymYear
            // 
            this.lblForcastPaymYear.BackColor = System.Drawing.Color.Transparent;
            this.lblForcastPaymYear.Location = new System.Drawing.Point(124, 165);
            this.lblForcastPaymYear.Name = "lblForcastPaymYear";
            this.lblForcastPaymYear.Size = new System.Drawing.Size(35, 19);
            this.lblForcastPaymYear.TabIndex = 145;
            this.lblForcastPaymYear.Text = "k.A.";
            this.lblForcastPaymYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblForcastSalesYear
            // 
            this.lblForcastSalesYear.BackColor = System.Drawing.Color.Transparent;
            this.lblForcastSalesYear.Location = new System.Drawing.Point(122, 143);
            this.lblForcastSalesYear.Name = "lblForcastSalesYear";
            this.lblForcastSalesYear.Size = new System.Drawing.Size(35, 19);
            this.lblForcastSalesYear.TabIndex = 144;
            this.lblForcastSalesYear.Text = "k.A.";
            this.lblForcastSalesYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel10.Location = new System.Drawing.Point(15, 121);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(74, 19);
            this.kryptonLabel10.TabIndex = 143;
            this.kryptonLabel10.Text = "Eingänge für";
            this.kryptonLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel9.Location = new System.Drawing.Point(15, 165);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(119, 19);
            this.kryptonLabel9.TabIndex = 142;
            this.kryptonLabel9.Text = "Eingänge für das Jahr";
            this.kryptonLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel8.Location = new System.Drawing.Point(15, 143);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(116, 19);
            this.kryptonLabel8.TabIndex = 141;
            this.kryptonLabel8.Text = "Umsätze für das Jahr";
            this.kryptonLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel7.Location = new System.Drawing.Point(15, 99);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(70, 19);
            this.kryptonLabel7.TabIndex = 140;
            this.kryptonLabel7.Text = "Umsätze für";
            this.kryptonLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.AutoSize = true;
            this.kryptonLabel6.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.kryptonLabel6.Location = new System.Drawing.Point(14, 10);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(92, 24);
            this.kryptonLabel6.TabIndex = 139;
            this.kryptonLabel6.Text = "Prognose";
            // 
            // pnlOverview2
            // 
            this.pnlOverview2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlCustom1;
            this.pnlOverview2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlCustom1;
            this.pnlOverview2.Location = new System.Drawing.Point(20, 196);
            this.pnlOverview2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOverview2.Name = "pnlOverview2";
            this.pnlOverview2.Panel.Controls.Add(this.picMonthSaleVarM1);
            this.pnlOverview2.Panel.Controls.Add(this.picMonthSaleVarM4);
            this.pnlOverview2.Panel.Controls.Add(this.picMonthSaleVarM3);
            this.pnlOverview2.Panel.Controls.Add(this.picMonthSaleVarM2);
            this.pnlOverview2.Panel.Controls.Add(this.picMonthSaleVarM0);
            this.pnlOverview2.Panel.Controls.Add(this.kryptonBorderEdge2);
            this.pnlOverview2.Panel.Controls.Add(this.kryptonLabel25);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleVarM0);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleVarM1);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleVarM2);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleVarM3);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleVarM4);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleM4);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleM0);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleM1);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleM2);
            this.pnlOverview2.Panel.Controls.Add(this.lblMonthSaleM3);
            this.pnlOverview2.Panel.Controls.Add(this.lblYearM4);
            this.pnlOverview2.Panel.Controls.Add(this.lblYearM1);
            this.pnlOverview2.Panel.Controls.Add(this.lblYearM2);
            this.pnlOverview2.Panel.Controls.Add(this.lblYearM3);
            this.pnlOverview2.Panel.Controls.Add(this.lblYearM0);
            this.pnlOverview2.Panel.Controls.Add(this.kryptonLabel5);
            this.pnlOverview2.Panel.Controls.Add(this.lblCurrentMonth);
            this.pnlOverview2.Panel.Controls.Add(this.kryptonLabel4);
            this.pnlOverview2.Size = new System.Drawing.Size(511, 139);
            this.pnlOverview2.TabIndex = 179;
            // 
            // picMonthSaleVarM1
            // 
            this.picMonthSaleVarM1.BackColor = System.Drawing.Color.Transparent;
            this.picMonthSaleVarM1.Location = new System.Drawing.Point(235, 98);
            this.picMonthSaleVarM1.Name = "picMonthSaleVarM1";
            this.picMonthSaleVarM1.Size = new System.Drawing.Size(16, 16);
            this.picMonthSaleVarM1.TabIndex = 178;
            this.picMonthSaleVarM1.TabStop = false;
            // 
            // picMonthSaleVarM4
            // 
            this.picMonthSaleVarM4.BackColor = System.Drawing.Color.Transparent;
            this.picMonthSaleVarM4.Location = new System.Drawing.Point(479, 98);
            this.picMonthSaleVarM4.Name = "picMonthSaleVarM4";
            this.picMonthSaleVarM4.Size = new System.Drawing.Size(16, 16);
            this.picMonthSaleVarM4.TabIndex = 177;
            this.picMonthSaleVarM4.TabStop = false;
            // 
            // picMonthSaleVarM3
            // 
            this.picMonthSaleVarM3.BackColor = System.Drawing.Color.Transparent;
            this.picMonthSaleVarM3.Location = new System.Drawing.Point(397, 98);
            this.picMonthSaleVarM3.Name = "picMonthSaleVarM3";
            this.picMonthSaleVarM3.Size = new System.Drawing.Size(16, 16);
            this.picMonthSaleVarM3.TabIndex = 176;
            this.picMonthSaleVarM3.TabStop = false;
            // 
            // picMonthSaleVarM2
            // 
            this.picMonthSaleVarM2.BackColor = System.Drawing.Color.Transparent;
            this.picMonthSaleVarM2.Location = new System.Drawing.Point(316, 98);
            this.picMonthSaleVarM2.Name = "picMonthSaleVarM2";
            this.picMonthSaleVarM2.Size = new System.Drawing.Size(16, 16);
            this.picMonthSaleVarM2.TabIndex = 175;
            this.picMonthSaleVarM2.TabStop = false;
            // 
            // picMonthSaleVarM0
            // 
            this.picMonthSaleVarM0.BackColor = System.Drawing.Color.Transparent;
            this.picMonthSaleVarM0.Location = new System.Drawing.Point(88, 97);
            this.picMonthSaleVarM0.Name = "picMonthSaleVarM0";
            this.picMonthSaleVarM0.Size = new System.Drawing.Size(16, 16);
            this.picMonthSaleVarM0.TabIndex = 173;
            this.picMonthSaleVarM0.TabStop = false;
            this.picMonthSaleVarM0.Visible = false;
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(14, 37);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(300, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.Navy;
            this.kryptonBorderEdge2.StateCommon.Width = 1;
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // kryptonLabel25
            // 
            this.kryptonLabel25.AutoSize = true;
            this.kryptonLabel25.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel25.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel25.Location = new System.Drawing.Point(14, 10);
            this.kryptonLabel25.Name = "kryptonLabel25";
            this.kryptonLabel25.Size = new System.Drawing.Size(242, 24);
            this.kryptonLabel25.TabIndex = 171;
            this.kryptonLabel25.Text = "Vergleich zu den Vorjahren";
            // 
            // lblMonthSaleVarM0
            // 
            this.lblMonthSaleVarM0.AutoEllipsis = true;
            this.lblMonthSaleVarM0.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleVarM0.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMonthSaleVarM0.Location = new System.Drawing.Point(109, 96);
            this.lblMonthSaleVarM0.Name = "lblMonthSaleVarM0";
            this.lblMonthSaleVarM0.Size = new System.Drawing.Size(62, 19);
            this.lblMonthSaleVarM0.TabIndex = 170;
            this.lblMonthSaleVarM0.Text = "k.A.";
            this.lblMonthSaleVarM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMonthSaleVarM0.Visible = false;
            // 
            // lblMonthSaleVarM1
            // 
            this.lblMonthSaleVarM1.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleVarM1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMonthSaleVarM1.Location = new System.Drawing.Point(171, 96);
            this.lblMonthSaleVarM1.Name = "lblMonthSaleVarM1";
            this.lblMonthSaleVarM1.Size = new System.Drawing.Size(62, 19);
            this.lblMonthSaleVarM1.TabIndex = 169;
            this.lblMonthSaleVarM1.Text = "k.A.";
            this.lblMonthSaleVarM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthSaleVarM2
            // 
            this.lblMonthSaleVarM2.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleVarM2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMonthSaleVarM2.Location = new System.Drawing.Point(252, 96);
            this.lblMonthSaleVarM2.Name = "lblMonthSaleVarM2";
            this.lblMonthSaleVarM2.Size = new System.Drawing.Size(62, 19);
            this.lblMonthSaleVarM2.TabIndex = 168;
            this.lblMonthSaleVarM2.Text = "k.A.";
            this.lblMonthSaleVarM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthSaleVarM3
            // 
            this.lblMonthSaleVarM3.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleVarM3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMonthSaleVarM3.Location = new System.Drawing.Point(335, 96);
            this.lblMonthSaleVarM3.Name = "lblMonthSaleVarM3";
            this.lblMonthSaleVarM3.Size = new System.Drawing.Size(62, 19);
            this.lblMonthSaleVarM3.TabIndex = 167;
            this.lblMonthSaleVarM3.Text = "k.A.";
            this.lblMonthSaleVarM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthSaleVarM4
            // 
            this.lblMonthSaleVarM4.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleVarM4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMonthSaleVarM4.Location = new System.Drawing.Point(416, 96);
            this.lblMonthSaleVarM4.Name = "lblMonthSaleVarM4";
            this.lblMonthSaleVarM4.Size = new System.Drawing.Size(62, 19);
            this.lblMonthSaleVarM4.TabIndex = 166;
            this.lblMonthSaleVarM4.Text = "k.A.";
            this.lblMonthSaleVarM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthSaleM4
            // 
            this.lblMonthSaleM4.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleM4.Location = new System.Drawing.Point(422, 74);
            this.lblMonthSaleM4.Name = "lblMonthSaleM4";
            this.lblMonthSaleM4.Size = new System.Drawing.Size(72, 19);
            this.lblMonthSaleM4.TabIndex = 165;
            this.lblMonthSaleM4.Text = "k.A.";
            this.lblMonthSaleM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthSaleM0
            // 
            this.lblMonthSaleM0.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleM0.Location = new System.Drawing.Point(99, 74);
            this.lblMonthSaleM0.Name = "lblMonthSaleM0";
            this.lblMonthSaleM0.Size = new System.Drawing.Size(72, 19);
            this.lblMonthSaleM0.TabIndex = 164;
            this.lblMonthSaleM0.Text = "k.A.";
            this.lblMonthSaleM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMonthSaleM0.Visible = false;
            // 
            // lblMonthSaleM1
            // 
            this.lblMonthSaleM1.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleM1.Location = new System.Drawing.Point(179, 74);
            this.lblMonthSaleM1.Name = "lblMonthSaleM1";
            this.lblMonthSaleM1.Size = new System.Drawing.Size(72, 19);
            this.lblMonthSaleM1.TabIndex = 163;
            this.lblMonthSaleM1.Text = "k.A.";
            this.lblMonthSaleM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthSaleM2
            // 
            this.lblMonthSaleM2.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleM2.Location = new System.Drawing.Point(260, 74);
            this.lblMonthSaleM2.Name = "lblMonthSaleM2";
            this.lblMonthSaleM2.Size = new System.Drawing.Size(72, 19);
            this.lblMonthSaleM2.TabIndex = 162;
            this.lblMonthSaleM2.Text = "k.A.";
            this.lblMonthSaleM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthSaleM3
            // 
            this.lblMonthSaleM3.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthSaleM3.Location = new System.Drawing.Point(341, 74);
            this.lblMonthSaleM3.Name = "lblMonthSaleM3";
            this.lblMonthSaleM3.Size = new System.Drawing.Size(72, 19);
            this.lblMonthSaleM3.TabIndex = 161;
            this.lblMonthSaleM3.Text = "k.A.";
            this.lblMonthSaleM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYearM4
            // 
            this.lblYearM4.BackColor = System.Drawing.Color.Transparent;
            this.lblYearM4.Location = new System.Drawing.Point(423, 53);
            this.lblYearM4.Name = "lblYearM4";
            this.lblYearM4.Size = new System.Drawing.Size(71, 19);
            this.lblYearM4.TabIndex = 160;
            this.lblYearM4.Text = "Keine Daten";
            this.lblYearM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYearM1
            // 
            this.lblYearM1.BackColor = System.Drawing.Color.Transparent;
            this.lblYearM1.Location = new System.Drawing.Point(180, 53);
            this.lblYearM1.Name = "lblYearM1";
            this.lblYearM1.Size = new System.Drawing.Size(71, 19);
            this.lblYearM1.TabIndex = 159;
            this.lblYearM1.Text = "Keine Daten";
            this.lblYearM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYearM2
            // 
            this.lblYearM2.BackColor = System.Drawing.Color.Transparent;
            this.lblYearM2.Location = new System.Drawing.Point(261, 53);
            this.lblYearM2.Name = "lblYearM2";
            this.lblYearM2.Size = new System.Drawing.Size(71, 19);
            this.lblYearM2.TabIndex = 158;
            this.lblYearM2.Text = "Keine Daten";
            this.lblYearM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYearM3
            // 
            this.lblYearM3.BackColor = System.Drawing.Color.Transparent;
            this.lblYearM3.Location = new System.Drawing.Point(342, 53);
            this.lblYearM3.Name = "lblYearM3";
            this.lblYearM3.Size = new System.Drawing.Size(71, 19);
            this.lblYearM3.TabIndex = 157;
            this.lblYearM3.Text = "Keine Daten";
            this.lblYearM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYearM0
            // 
            this.lblYearM0.BackColor = System.Drawing.Color.Transparent;
            this.lblYearM0.Location = new System.Drawing.Point(100, 53);
            this.lblYearM0.Name = "lblYearM0";
            this.lblYearM0.Size = new System.Drawing.Size(71, 19);
            this.lblYearM0.TabIndex = 156;
            this.lblYearM0.Text = "Keine Daten";
            this.lblYearM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblYearM0.Visible = false;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel5.Location = new System.Drawing.Point(15, 96);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(71, 19);
            this.kryptonLabel5.TabIndex = 155;
            this.kryptonLabel5.Text = "zum Vorjahr";
            this.kryptonLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCurrentMonth
            // 
            this.lblCurrentMonth.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentMonth.Location = new System.Drawing.Point(15, 74);
            this.lblCurrentMonth.Name = "lblCurrentMonth";
            this.lblCurrentMonth.Size = new System.Drawing.Size(81, 18);
            this.lblCurrentMonth.TabIndex = 154;
            this.lblCurrentMonth.Text = "k.A.";
            this.lblCurrentMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel4.Location = new System.Drawing.Point(15, 53);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(81, 19);
            this.kryptonLabel4.TabIndex = 153;
            this.kryptonLabel4.Text = "aktueller Monat";
            this.kryptonLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // krgOverview1
            // 
            this.krgOverview1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlCustom1;
            this.krgOverview1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlCustom1;
            this.krgOverview1.Location = new System.Drawing.Point(20, 20);
            this.krgOverview1.Margin = new System.Windows.Forms.Padding(0);
            this.krgOverview1.Name = "krgOverview1";
            this.krgOverview1.Panel.Controls.Add(this.lblSM0);
            this.krgOverview1.Panel.Controls.Add(this.lblSM1);
            this.krgOverview1.Panel.Controls.Add(this.lblSM2);
            this.krgOverview1.Panel.Controls.Add(this.lblSM3);
            this.krgOverview1.Panel.Controls.Add(this.lblSM4);
            this.krgOverview1.Panel.Controls.Add(this.lblPM0);
            this.krgOverview1.Panel.Controls.Add(this.lblPM1);
            this.krgOverview1.Panel.Controls.Add(this.lblPM2);
            this.krgOverview1.Panel.Controls.Add(this.lblPM3);
            this.krgOverview1.Panel.Controls.Add(this.lblPM4);
            this.krgOverview1.Panel.Controls.Add(this.lblOPM0);
            this.krgOverview1.Panel.Controls.Add(this.lblOPM1);
            this.krgOverview1.Panel.Controls.Add(this.lblOPM2);
            this.krgOverview1.Panel.Controls.Add(this.lblOPM3);
            this.krgOverview1.Panel.Controls.Add(this.lblOPM4);
            this.krgOverview1.Panel.Controls.Add(this.lblSTM0);
            this.krgOverview1.Panel.Controls.Add(this.lblSTM1);
            this.krgOverview1.Panel.Controls.Add(this.lblSTM2);
            this.krgOverview1.Panel.Controls.Add(this.lblSTM3);
            this.krgOverview1.Panel.Controls.Add(this.lblSTM4);
            this.krgOverview1.Panel.Controls.Add(this.kryptonLabel15);
            this.krgOverview1.Panel.Controls.Add(this.kryptonLabel16);
            this.krgOverview1.Panel.Controls.Add(this.kryptonLabel17);
            this.krgOverview1.Panel.Controls.Add(this.kryptonLabel18);
            this.krgOverview1.Panel.Controls.Add(this.lblMonthM0);
            this.krgOverview1.Panel.Controls.Add(this.lblMonthM3);
            this.krgOverview1.Panel.Controls.Add(this.lblMonthM2);
            this.krgOverview1.Panel.Controls.Add(this.lblMonthM1);
            this.krgOverview1.Panel.Controls.Add(this.lblMonthM4);
            this.krgOverview1.Panel.Controls.Add(this.kryptonBorderEdge1);
            this.krgOverview1.Panel.Controls.Add(this.kryptonLabel24);
            this.krgOverview1.Size = new System.Drawing.Size(511, 161);
            this.krgOverview1.TabIndex = 139;
            // 
            // pnlOverviewInfo
            // 
            this.pnlOverviewInfo.Controls.Add(this.krgInvoiceData);
            this.pnlOverviewInfo.Controls.Add(this.krgOverview1);
            this.pnlOverviewInfo.Controls.Add(this.pnlOverview2);
            this.pnlOverviewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOverviewInfo.ForeColor = System.Drawing.Color.Black;
            this.pnlOverviewInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlOverviewInfo.Name = "pnlOverviewInfo";
            this.pnlOverviewInfo.Size = new System.Drawing.Size(1021, 774);
            this.pnlOverviewInfo.TabIndex = 177;
            // 
            // lblSM0
            // 
            this.lblSM0.BackColor = System.Drawing.Color.Transparent;
            this.lblSM0.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSM0.Location = new System.Drawing.Point(98, 60);
            this.lblSM0.Name = "lblSM0";
            this.lblSM0.Size = new System.Drawing.Size(72, 19);
            this.lblSM0.TabIndex = 301;
            this.lblSM0.Text = "k.A.";
            this.lblSM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSM1
            // 
            this.lblSM1.BackColor = System.Drawing.Color.Transparent;
            this.lblSM1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSM1.Location = new System.Drawing.Point(178, 60);
            this.lblSM1.Name = "lblSM1";
            this.lblSM1.Size = new System.Drawing.Size(72, 19);
            this.lblSM1.TabIndex = 302;
            this.lblSM1.Text = "k.A.";
            this.lblSM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSM2
            // 
            this.lblSM2.BackColor = System.Drawing.Color.Transparent;
            this.lblSM2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSM2.Location = new System.Drawing.Point(259, 60);
            this.lblSM2.Name = "lblSM2";
            this.lblSM2.Size = new System.Drawing.Size(72, 19);
            this.lblSM2.TabIndex = 303;
            this.lblSM2.Text = "k.A.";
            this.lblSM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSM3
            // 
            this.lblSM3.BackColor = System.Drawing.Color.Transparent;
            this.lblSM3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSM3.Location = new System.Drawing.Point(340, 60);
            this.lblSM3.Name = "lblSM3";
            this.lblSM3.Size = new System.Drawing.Size(72, 19);
            this.lblSM3.TabIndex = 304;
            this.lblSM3.Text = "k.A.";
            this.lblSM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSM4
            // 
            this.lblSM4.BackColor = System.Drawing.Color.Transparent;
            this.lblSM4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSM4.Location = new System.Drawing.Point(421, 60);
            this.lblSM4.Name = "lblSM4";
            this.lblSM4.Size = new System.Drawing.Size(72, 19);
            this.lblSM4.TabIndex = 305;
            this.lblSM4.Text = "k.A.";
            this.lblSM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPM0
            // 
            this.lblPM0.BackColor = System.Drawing.Color.Transparent;
            this.lblPM0.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPM0.Location = new System.Drawing.Point(98, 82);
            this.lblPM0.Name = "lblPM0";
            this.lblPM0.Size = new System.Drawing.Size(72, 19);
            this.lblPM0.TabIndex = 306;
            this.lblPM0.Text = "k.A.";
            this.lblPM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPM1
            // 
            this.lblPM1.BackColor = System.Drawing.Color.Transparent;
            this.lblPM1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPM1.Location = new System.Drawing.Point(178, 82);
            this.lblPM1.Name = "lblPM1";
            this.lblPM1.Size = new System.Drawing.Size(72, 19);
            this.lblPM1.TabIndex = 307;
            this.lblPM1.Text = "k.A.";
            this.lblPM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPM2
            // 
            this.lblPM2.BackColor = System.Drawing.Color.Transparent;
            this.lblPM2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPM2.Location = new System.Drawing.Point(259, 82);
            this.lblPM2.Name = "lblPM2";
            this.lblPM2.Size = new System.Drawing.Size(72, 19);
            this.lblPM2.TabIndex = 308;
            this.lblPM2.Text = "k.A.";
            this.lblPM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPM3
            // 
            this.lblPM3.BackColor = System.Drawing.Color.Transparent;
            this.lblPM3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPM3.Location = new System.Drawing.Point(340, 82);
            this.lblPM3.Name = "lblPM3";
            this.lblPM3.Size = new System.Drawing.Size(72, 19);
            this.lblPM3.TabIndex = 309;
            this.lblPM3.Text = "k.A.";
            this.lblPM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPM4
            // 
            this.lblPM4.BackColor = System.Drawing.Color.Transparent;
            this.lblPM4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPM4.Location = new System.Drawing.Point(421, 82);
            this.lblPM4.Name = "lblPM4";
            this.lblPM4.Size = new System.Drawing.Size(72, 19);
            this.lblPM4.TabIndex = 310;
            this.lblPM4.Text = "k.A.";
            this.lblPM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOPM0
            // 
            this.lblOPM0.BackColor = System.Drawing.Color.Transparent;
            this.lblOPM0.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOPM0.Location = new System.Drawing.Point(98, 104);
            this.lblOPM0.Name = "lblOPM0";
            this.lblOPM0.Size = new System.Drawing.Size(72, 19);
            this.lblOPM0.TabIndex = 311;
            this.lblOPM0.Text = "k.A.";
            this.lblOPM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOPM1
            // 
            this.lblOPM1.BackColor = System.Drawing.Color.Transparent;
            this.lblOPM1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOPM1.Location = new System.Drawing.Point(178, 104);
            this.lblOPM1.Name = "lblOPM1";
            this.lblOPM1.Size = new System.Drawing.Size(72, 19);
            this.lblOPM1.TabIndex = 312;
            this.lblOPM1.Text = "k.A.";
            this.lblOPM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOPM2
            // 
            this.lblOPM2.BackColor = System.Drawing.Color.Transparent;
            this.lblOPM2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOPM2.Location = new System.Drawing.Point(259, 104);
            this.lblOPM2.Name = "lblOPM2";
            this.lblOPM2.Size = new System.Drawing.Size(72, 19);
            this.lblOPM2.TabIndex = 313;
            this.lblOPM2.Text = "k.A.";
            this.lblOPM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOPM3
            // 
            this.lblOPM3.BackColor = System.Drawing.Color.Transparent;
            this.lblOPM3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOPM3.Location = new System.Drawing.Point(340, 104);
            this.lblOPM3.Name = "lblOPM3";
            this.lblOPM3.Size = new System.Drawing.Size(72, 19);
            this.lblOPM3.TabIndex = 314;
            this.lblOPM3.Text = "k.A.";
            this.lblOPM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOPM4
            // 
            this.lblOPM4.BackColor = System.Drawing.Color.Transparent;
            this.lblOPM4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOPM4.Location = new System.Drawing.Point(421, 104);
            this.lblOPM4.Name = "lblOPM4";
            this.lblOPM4.Size = new System.Drawing.Size(72, 19);
            this.lblOPM4.TabIndex = 315;
            this.lblOPM4.Text = "k.A.";
            this.lblOPM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSTM0
            // 
            this.lblSTM0.BackColor = System.Drawing.Color.Transparent;
            this.lblSTM0.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSTM0.Location = new System.Drawing.Point(98, 126);
            this.lblSTM0.Name = "lblSTM0";
            this.lblSTM0.Size = new System.Drawing.Size(72, 19);
            this.lblSTM0.TabIndex = 316;
            this.lblSTM0.Text = "k.A.";
            this.lblSTM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSTM1
            // 
            this.lblSTM1.BackColor = System.Drawing.Color.Transparent;
            this.lblSTM1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSTM1.Location = new System.Drawing.Point(178, 126);
            this.lblSTM1.Name = "lblSTM1";
            this.lblSTM1.Size = new System.Drawing.Size(72, 19);
            this.lblSTM1.TabIndex = 317;
            this.lblSTM1.Text = "k.A.";
            this.lblSTM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSTM2
            // 
            this.lblSTM2.BackColor = System.Drawing.Color.Transparent;
            this.lblSTM2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSTM2.Location = new System.Drawing.Point(259, 126);
            this.lblSTM2.Name = "lblSTM2";
            this.lblSTM2.Size = new System.Drawing.Size(72, 19);
            this.lblSTM2.TabIndex = 318;
            this.lblSTM2.Text = "k.A.";
            this.lblSTM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSTM3
            // 
            this.lblSTM3.BackColor = System.Drawing.Color.Transparent;
            this.lblSTM3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSTM3.Location = new System.Drawing.Point(340, 126);
            this.lblSTM3.Name = "lblSTM3";
            this.lblSTM3.Size = new System.Drawing.Size(72, 19);
            this.lblSTM3.TabIndex = 319;
            this.lblSTM3.Text = "k.A.";
            this.lblSTM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSTM4
            // 
            this.lblSTM4.BackColor = System.Drawing.Color.Transparent;
            this.lblSTM4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSTM4.Location = new System.Drawing.Point(421, 126);
            this.lblSTM4.Name = "lblSTM4";
            this.lblSTM4.Size = new System.Drawing.Size(72, 19);
            this.lblSTM4.TabIndex = 320;
            this.lblSTM4.Text = "k.A.";
            this.lblSTM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonLabel15
            // 
            this.kryptonLabel15.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel15.Location = new System.Drawing.Point(12, 126);
            this.kryptonLabel15.Name = "kryptonLabel15";
            this.kryptonLabel15.Size = new System.Drawing.Size(48, 19);
            this.kryptonLabel15.TabIndex = 297;
            this.kryptonLabel15.Text = "Stornos";
            this.kryptonLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel16
            // 
            this.kryptonLabel16.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel16.Location = new System.Drawing.Point(13, 104);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Size = new System.Drawing.Size(38, 19);
            this.kryptonLabel16.TabIndex = 298;
            this.kryptonLabel16.Text = "Offen";
            this.kryptonLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel17
            // 
            this.kryptonLabel17.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel17.Location = new System.Drawing.Point(13, 82);
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Size = new System.Drawing.Size(56, 19);
            this.kryptonLabel17.TabIndex = 299;
            this.kryptonLabel17.Text = "Eingänge";
            this.kryptonLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // kryptonLabel18
            // 
            this.kryptonLabel18.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel18.Location = new System.Drawing.Point(13, 60);
            this.kryptonLabel18.Name = "kryptonLabel18";
            this.kryptonLabel18.Size = new System.Drawing.Size(47, 19);
            this.kryptonLabel18.TabIndex = 300;
            this.kryptonLabel18.Text = "Umsatz";
            this.kryptonLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonthM0
            // 
            this.lblMonthM0.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthM0.Location = new System.Drawing.Point(99, 41);
            this.lblMonthM0.Name = "lblMonthM0";
            this.lblMonthM0.Size = new System.Drawing.Size(72, 19);
            this.lblMonthM0.TabIndex = 292;
            this.lblMonthM0.Text = "Keine Daten";
            this.lblMonthM0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthM3
            // 
            this.lblMonthM3.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthM3.Location = new System.Drawing.Point(340, 41);
            this.lblMonthM3.Name = "lblMonthM3";
            this.lblMonthM3.Size = new System.Drawing.Size(72, 19);
            this.lblMonthM3.TabIndex = 293;
            this.lblMonthM3.Text = "Keine Daten";
            this.lblMonthM3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthM2
            // 
            this.lblMonthM2.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthM2.Location = new System.Drawing.Point(259, 41);
            this.lblMonthM2.Name = "lblMonthM2";
            this.lblMonthM2.Size = new System.Drawing.Size(72, 19);
            this.lblMonthM2.TabIndex = 294;
            this.lblMonthM2.Text = "Keine Daten";
            this.lblMonthM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthM1
            // 
            this.lblMonthM1.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthM1.Location = new System.Drawing.Point(179, 41);
            this.lblMonthM1.Name = "lblMonthM1";
            this.lblMonthM1.Size = new System.Drawing.Size(72, 19);
            this.lblMonthM1.TabIndex = 295;
            this.lblMonthM1.Text = "Keine Daten";
            this.lblMonthM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMonthM4
            // 
            this.lblMonthM4.BackColor = System.Drawing.Color.Transparent;
            this.lblMonthM4.Location = new System.Drawing.Point(421, 41);
            this.lblMonthM4.Name = "lblMonthM4";
            this.lblMonthM4.Size = new System.Drawing.Size(72, 19);
            this.lblMonthM4.TabIndex = 296;
            this.lblMonthM4.Text = "Keine Daten";
            this.lblMonthM4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(12, 36);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(300, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.Navy;
            this.kryptonBorderEdge1.StateCommon.Width = 1;
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonLabel24
            // 
            this.kryptonLabel24.AutoSize = true;
            this.kryptonLabel24.BackColor = System.Drawing.Color.Transparent;
            this.kryptonLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.kryptonLabel24.Location = new System.Drawing.Point(12, 9);
            this.kryptonLabel24.Name = "kryptonLabel24";
            this.kryptonLabel24.Size = new System.Drawing.Size(263, 24);
            this.kryptonLabel24.TabIndex = 291;
            this.kryptonLabel24.Text = "Vergleich zu den Vormonaten";
            // 
            // BusinessOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.pnlOverviewInfo);
            this.Name = "BusinessOverview";
            this.Size = new System.Drawing.Size(1021, 774);
            ((System.ComponentModel.ISupportInitialize)(this.krgInvoiceData.Panel)).EndInit();
            this.krgInvoiceData.Panel.ResumeLayout(false);
            this.krgInvoiceData.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.krgInvoiceData)).EndInit();
            this.krgInvoiceData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFPYearPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFSYearPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFPMonthPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFSMonthPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOverview2.Panel)).EndInit();
            this.pnlOverview2.Panel.ResumeLayout(false);
            this.pnlOverview2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOverview2)).EndInit();
            this.pnlOverview2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMonthSaleVarM0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.krgOverview1.Panel)).EndInit();
            this.krgOverview1.Panel.ResumeLayout(false);
            this.krgOverview1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.krgOverview1)).EndInit();
            this.krgOverview1.ResumeLayout(false);
            this.pnlOverviewInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonGroup krgOverview1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup pnlOverview2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup krgInvoiceData;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private System.Windows.Forms.Label kryptonLabel25;
        private System.Windows.Forms.Label lblMonthSaleVarM0;
        private System.Windows.Forms.Label lblMonthSaleVarM1;
        private System.Windows.Forms.Label lblMonthSaleVarM2;
        private System.Windows.Forms.Label lblMonthSaleVarM3;
        private System.Windows.Forms.Label lblMonthSaleVarM4;
        private System.Windows.Forms.Label lblMonthSaleM4;
        private System.Windows.Forms.Label lblMonthSaleM0;
        private System.Windows.Forms.Label lblMonthSaleM1;
        private System.Windows.Forms.Label lblMonthSaleM2;
        private System.Windows.Forms.Label lblMonthSaleM3;
        private System.Windows.Forms.Label lblYearM4;
        private System.Windows.Forms.Label lblYearM1;
        private System.Windows.Forms.Label lblYearM2;
        private System.Windows.Forms.Label lblYearM3;
        private System.Windows.Forms.Label lblYearM0;
        private System.Windows.Forms.Label kryptonLabel5;
        private System.Windows.Forms.Label lblCurrentMonth;
        private System.Windows.Forms.Label kryptonLabel4;
        private System.Windows.Forms.Label kryptonLabel26;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private System.Windows.Forms.Label lblFPYearPer;
        private System.Windows.Forms.Label lblFSYearPer;
        private System.Windows.Forms.Label lblFPMonthPer;
        private System.Windows.Forms.Label lblFSMonthPer;
        private System.Windows.Forms.Label lblFPYearValue;
        private System.Windows.Forms.Label lblFSYearValue;
        private System.Windows.Forms.Label lblFPMonthValue;
        private System.Windows.Forms.Label lblFSMonthValue;
        private System.Windows.Forms.Label lblForecastPaymMonth;
        private System.Windows.Forms.Label lblForecastSalesMonth;
        private System.Windows.Forms.Label kryptonLabel14;
        private System.Windows.Forms.Label kryptonLabel11;
        private System.Windows.Forms.Label kryptonLabel13;
        private System.Windows.Forms.Label kryptonLabel12;
        private System.Windows.Forms.Label lblForcastPaymYear;
        private System.Windows.Forms.Label lblForcastSalesYear;
        private System.Windows.Forms.Label kryptonLabel10;
        private System.Windows.Forms.Label kryptonLabel9;
        private System.Windows.Forms.Label kryptonLabel8;
        private System.Windows.Forms.Label kryptonLabel7;
        private System.Windows.Forms.Label kryptonLabel6;
        private System.Windows.Forms.PictureBox picMonthSaleVarM0;
        private System.Windows.Forms.PictureBox picMonthSaleVarM4;
        private System.Windows.Forms.PictureBox picMonthSaleVarM3;
        private System.Windows.Forms.PictureBox picMonthSaleVarM2;
        private System.Windows.Forms.PictureBox picMonthSaleVarM1;
        private System.Windows.Forms.PictureBox picFPYearPer;
        private System.Windows.Forms.PictureBox picFSYearPer;
        private System.Windows.Forms.PictureBox picFPMonthPer;
        private System.Windows.Forms.PictureBox picFSMonthPer;
        private System.Windows.Forms.Panel pnlOverviewInfo;
        private System.Windows.Forms.Label lblSM0;
        private System.Windows.Forms.Label lblSM1;
        private System.Windows.Forms.Label lblSM2;
        private System.Windows.Forms.Label lblSM3;
        private System.Windows.Forms.Label lblSM4;
        private System.Windows.Forms.Label lblPM0;
        private System.Windows.Forms.Label lblPM1;
        private System.Windows.Forms.Label lblPM2;
        private System.Windows.Forms.Label lblPM3;
        private System.Windows.Forms.Label lblPM4;
        private System.Windows.Forms.Label lblOPM0;
        private System.Windows.Forms.Label lblOPM1;
        private System.Windows.Forms.Label lblOPM2;
        private System.Windows.Forms.Label lblOPM3;
        private System.Windows.Forms.Label lblOPM4;
        private System.Windows.Forms.Label lblSTM0;
        private System.Windows.Forms.Label lblSTM1;
        private System.Windows.Forms.Label lblSTM2;
        private System.Windows.Forms.Label lblSTM3;
        private System.Windows.Forms.Label lblSTM4;
        private System.Windows.Forms.Label kryptonLabel15;
        private System.Windows.Forms.Label kryptonLabel16;
        private System.Windows.Forms.Label kryptonLabel17;
        private System.Windows.Forms.Label kryptonLabel18;
        private System.Windows.Forms.Label lblMonthM0;
        private System.Windows.Forms.Label lblMonthM3;
        private System.Windows.Forms.Label lblMonthM2;
        private System.Windows.Forms.Label lblMonthM1;
        private System.Windows.Forms.Label lblMonthM4;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private System.Windows.Forms.Label kryptonLabel24;
    }
}
