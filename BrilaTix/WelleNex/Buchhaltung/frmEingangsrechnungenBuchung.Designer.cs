namespace WelleNex.Buchhaltung
{
	public partial class frmEingangsrechnungenBuchung
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEingangsrechnungenBuchung));
			this.panelHintergrund = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tlpEingabefelder = new System.Windows.Forms.TableLayoutPanel();
			this.lblVorlage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cboVorlage = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.btnVorlage = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblRechnungssteller = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cboRechnungssteller = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.lblRechnungsart = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cboRechnungsart = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.lblBuchungssnummer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtBuchungssnummer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblRechnungsnummer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtRechnungsnummer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblDatumPosteingang = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dtpDatumPosteingang = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
			this.lblDatumRechnung = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dtpDatumRechnung = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
			this.lblLeistungszeitraum = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtLeistungszeitraum = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblKostenstelle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtKostenstelle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblKostentraeger = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtKostentraeger = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblGruppe = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cboGruppe = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.btnGruppe = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblKommentar = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtKommentar = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblBetragBrutto = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtBetragBrutto = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblUStBetrag = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtMwStBetrag = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblUStProzentsatz = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.cboUStProzentsatz = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.lblDatumFaelligkeit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.dtpDatumFaelligkeit = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
			this.lblVerwendungszweck = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtVerwendungszweck = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblBlz = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtBlz = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.lblKonto = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.txtKonto = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.btnSaveNext = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblPositionen = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.gridPositionen = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.colPositionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPositionEingangsrechnungsID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPositionBeschreibung = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPositionBrutto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPositionMwSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPositionNetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblBetragOK = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblBetragNotOK = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblZahlungen = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.gridZahlungen = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.colZahlungDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colZahlungKonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colZahlungBetrag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colZahlungMwSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblSkonti = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.gridSkonto = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.colSkontoDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSkontoProzentsatz = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSkontoWert = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelHintergrund)).BeginInit();
			this.panelHintergrund.SuspendLayout();
			this.tlpEingabefelder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboVorlage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRechnungssteller)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRechnungsart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboGruppe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboUStProzentsatz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPositionen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridZahlungen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSkonto)).BeginInit();
			this.SuspendLayout();
			// 
			// panelHintergrund
			// 
			this.panelHintergrund.Controls.Add(this.tlpEingabefelder);
			this.panelHintergrund.Controls.Add(this.lblPositionen);
			this.panelHintergrund.Controls.Add(this.gridPositionen);
			this.panelHintergrund.Controls.Add(this.lblBetragOK);
			this.panelHintergrund.Controls.Add(this.lblBetragNotOK);
			this.panelHintergrund.Controls.Add(this.lblZahlungen);
			this.panelHintergrund.Controls.Add(this.gridZahlungen);
			this.panelHintergrund.Controls.Add(this.lblSkonti);
			this.panelHintergrund.Controls.Add(this.gridSkonto);
			this.panelHintergrund.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHintergrund.Location = new System.Drawing.Point(0, 0);
			this.panelHintergrund.Name = "panelHintergrund";
			this.panelHintergrund.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.panelHintergrund.Size = new System.Drawing.Size(1004, 681);
			this.panelHintergrund.TabIndex = 0;
			// 
			// tlpEingabefelder
			// 
			this.tlpEingabefelder.BackColor = System.Drawing.Color.Transparent;
			this.tlpEingabefelder.ColumnCount = 3;
			this.tlpEingabefelder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
			this.tlpEingabefelder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.tlpEingabefelder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tlpEingabefelder.Controls.Add(this.lblVorlage, 0, 0);
			this.tlpEingabefelder.Controls.Add(this.cboVorlage, 1, 0);
			this.tlpEingabefelder.Controls.Add(this.btnVorlage, 2, 0);
			this.tlpEingabefelder.Controls.Add(this.lblRechnungssteller, 0, 1);
			this.tlpEingabefelder.Controls.Add(this.cboRechnungssteller, 1, 1);
			this.tlpEingabefelder.Controls.Add(this.lblRechnungsart, 0, 2);
			this.tlpEingabefelder.Controls.Add(this.cboRechnungsart, 1, 2);
			this.tlpEingabefelder.Controls.Add(this.lblBuchungssnummer, 0, 3);
			this.tlpEingabefelder.Controls.Add(this.txtBuchungssnummer, 1, 3);
			this.tlpEingabefelder.Controls.Add(this.lblRechnungsnummer, 0, 4);
			this.tlpEingabefelder.Controls.Add(this.txtRechnungsnummer, 1, 4);
			this.tlpEingabefelder.Controls.Add(this.lblDatumPosteingang, 0, 5);
			this.tlpEingabefelder.Controls.Add(this.dtpDatumPosteingang, 1, 5);
			this.tlpEingabefelder.Controls.Add(this.lblDatumRechnung, 0, 6);
			this.tlpEingabefelder.Controls.Add(this.dtpDatumRechnung, 1, 6);
			this.tlpEingabefelder.Controls.Add(this.lblLeistungszeitraum, 0, 7);
			this.tlpEingabefelder.Controls.Add(this.txtLeistungszeitraum, 1, 7);
			this.tlpEingabefelder.Controls.Add(this.lblKostenstelle, 0, 8);
			this.tlpEingabefelder.Controls.Add(this.txtKostenstelle, 1, 8);
			this.tlpEingabefelder.Controls.Add(this.lblKostentraeger, 0, 9);
			this.tlpEingabefelder.Controls.Add(this.txtKostentraeger, 1, 9);
			this.tlpEingabefelder.Controls.Add(this.lblGruppe, 0, 10);
			this.tlpEingabefelder.Controls.Add(this.cboGruppe, 1, 10);
			this.tlpEingabefelder.Controls.Add(this.btnGruppe, 2, 10);
			this.tlpEingabefelder.Controls.Add(this.lblKommentar, 0, 11);
			this.tlpEingabefelder.Controls.Add(this.txtKommentar, 1, 11);
			this.tlpEingabefelder.Controls.Add(this.lblBetragBrutto, 0, 12);
			this.tlpEingabefelder.Controls.Add(this.txtBetragBrutto, 1, 12);
			this.tlpEingabefelder.Controls.Add(this.lblUStBetrag, 0, 13);
			this.tlpEingabefelder.Controls.Add(this.txtMwStBetrag, 1, 13);
			this.tlpEingabefelder.Controls.Add(this.lblUStProzentsatz, 0, 14);
			this.tlpEingabefelder.Controls.Add(this.cboUStProzentsatz, 1, 14);
			this.tlpEingabefelder.Controls.Add(this.lblDatumFaelligkeit, 0, 15);
			this.tlpEingabefelder.Controls.Add(this.dtpDatumFaelligkeit, 1, 15);
			this.tlpEingabefelder.Controls.Add(this.lblVerwendungszweck, 0, 16);
			this.tlpEingabefelder.Controls.Add(this.txtVerwendungszweck, 1, 16);
			this.tlpEingabefelder.Controls.Add(this.lblBlz, 0, 17);
			this.tlpEingabefelder.Controls.Add(this.txtBlz, 1, 17);
			this.tlpEingabefelder.Controls.Add(this.lblKonto, 0, 18);
			this.tlpEingabefelder.Controls.Add(this.txtKonto, 1, 18);
			this.tlpEingabefelder.Controls.Add(this.btnSaveNext, 1, 19);
			this.tlpEingabefelder.Location = new System.Drawing.Point(12, 12);
			this.tlpEingabefelder.Name = "tlpEingabefelder";
			this.tlpEingabefelder.RowCount = 20;
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpEingabefelder.Size = new System.Drawing.Size(430, 657);
			this.tlpEingabefelder.TabIndex = 0;
			// 
			// lblVorlage
			// 
			this.lblVorlage.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblVorlage.Name = "lblVorlage";
			this.lblVorlage.TabIndex = 100;
			this.lblVorlage.Values.Text = "Vorlage";
			// 
			// cboVorlage
			// 
			this.cboVorlage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboVorlage.Name = "cboVorlage";
			this.cboVorlage.TabIndex = 1;
			// 
			// btnVorlage
			// 
			this.btnVorlage.Enabled = false;
			this.btnVorlage.Name = "btnVorlage";
			this.btnVorlage.Size = new System.Drawing.Size(30, 25);
			this.btnVorlage.TabIndex = 200;
			this.btnVorlage.Values.Text = "...";
			// 
			// lblRechnungssteller
			// 
			this.lblRechnungssteller.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblRechnungssteller.Name = "lblRechnungssteller";
			this.lblRechnungssteller.TabIndex = 101;
			this.lblRechnungssteller.Values.Text = "Rechnungssteller";
			// 
			// cboRechnungssteller
			// 
			this.cboRechnungssteller.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboRechnungssteller.FormattingEnabled = true;
			this.cboRechnungssteller.Name = "cboRechnungssteller";
			this.cboRechnungssteller.TabIndex = 2;
			this.cboRechnungssteller.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cboRechnungssteller_Format);
			// 
			// lblRechnungsart
			// 
			this.lblRechnungsart.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblRechnungsart.Name = "lblRechnungsart";
			this.lblRechnungsart.TabIndex = 102;
			this.lblRechnungsart.Values.Text = "Rechnungsart";
			// 
			// cboRechnungsart
			// 
			this.cboRechnungsart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboRechnungsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRechnungsart.Name = "cboRechnungsart";
			this.cboRechnungsart.TabIndex = 3;
			// 
			// lblBuchungssnummer
			// 
			this.lblBuchungssnummer.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBuchungssnummer.Name = "lblBuchungssnummer";
			this.lblBuchungssnummer.TabIndex = 103;
			this.lblBuchungssnummer.Values.Text = "Buchungsnummer";
			// 
			// txtBuchungssnummer
			// 
			this.txtBuchungssnummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBuchungssnummer.Name = "txtBuchungssnummer";
			this.txtBuchungssnummer.TabIndex = 4;
			// 
			// lblRechnungsnummer
			// 
			this.lblRechnungsnummer.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblRechnungsnummer.Name = "lblRechnungsnummer";
			this.lblRechnungsnummer.TabIndex = 104;
			this.lblRechnungsnummer.Values.Text = "Rechnungsnummer";
			// 
			// txtRechnungsnummer
			// 
			this.txtRechnungsnummer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtRechnungsnummer.Name = "txtRechnungsnummer";
			this.txtRechnungsnummer.TabIndex = 5;
			// 
			// lblDatumPosteingang
			// 
			this.lblDatumPosteingang.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDatumPosteingang.Name = "lblDatumPosteingang";
			this.lblDatumPosteingang.TabIndex = 105;
			this.lblDatumPosteingang.Values.Text = "Datum Posteingang";
			// 
			// dtpDatumPosteingang
			// 
			this.dtpDatumPosteingang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDatumPosteingang.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatumPosteingang.Name = "dtpDatumPosteingang";
			this.dtpDatumPosteingang.TabIndex = 6;
			// 
			// lblDatumRechnung
			// 
			this.lblDatumRechnung.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDatumRechnung.Name = "lblDatumRechnung";
			this.lblDatumRechnung.TabIndex = 106;
			this.lblDatumRechnung.Values.Text = "Datum der Rechnung";
			// 
			// dtpDatumRechnung
			// 
			this.dtpDatumRechnung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDatumRechnung.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatumRechnung.Name = "dtpDatumRechnung";
			this.dtpDatumRechnung.TabIndex = 7;
			// 
			// lblLeistungszeitraum
			// 
			this.lblLeistungszeitraum.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblLeistungszeitraum.Name = "lblLeistungszeitraum";
			this.lblLeistungszeitraum.TabIndex = 107;
			this.lblLeistungszeitraum.Values.Text = "Leistungszeitraum";
			// 
			// txtLeistungszeitraum
			// 
			this.txtLeistungszeitraum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtLeistungszeitraum.Name = "txtLeistungszeitraum";
			this.txtLeistungszeitraum.TabIndex = 8;
			// 
			// lblKostenstelle
			// 
			this.lblKostenstelle.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblKostenstelle.Name = "lblKostenstelle";
			this.lblKostenstelle.TabIndex = 108;
			this.lblKostenstelle.Values.Text = "Kostenstelle";
			// 
			// txtKostenstelle
			// 
			this.txtKostenstelle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtKostenstelle.Name = "txtKostenstelle";
			this.txtKostenstelle.TabIndex = 9;
			// 
			// lblKostentraeger
			// 
			this.lblKostentraeger.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblKostentraeger.Name = "lblKostentraeger";
			this.lblKostentraeger.TabIndex = 109;
			this.lblKostentraeger.Values.Text = "Kostenträger";
			// 
			// txtKostentraeger
			// 
			this.txtKostentraeger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtKostentraeger.Name = "txtKostentraeger";
			this.txtKostentraeger.TabIndex = 10;
			// 
			// lblGruppe
			// 
			this.lblGruppe.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblGruppe.Name = "lblGruppe";
			this.lblGruppe.TabIndex = 110;
			this.lblGruppe.Values.Text = "Gruppe";
			// 
			// cboGruppe
			// 
			this.cboGruppe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboGruppe.Name = "cboGruppe";
			this.cboGruppe.TabIndex = 11;
			// 
			// btnGruppe
			// 
			this.btnGruppe.Enabled = false;
			this.btnGruppe.Name = "btnGruppe";
			this.btnGruppe.Size = new System.Drawing.Size(30, 25);
			this.btnGruppe.TabIndex = 210;
			this.btnGruppe.Values.Text = "...";
			// 
			// lblKommentar
			// 
			this.lblKommentar.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblKommentar.Name = "lblKommentar";
			this.lblKommentar.TabIndex = 111;
			this.lblKommentar.Values.Text = "Kommentar";
			// 
			// txtKommentar
			// 
			this.txtKommentar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtKommentar.Name = "txtKommentar";
			this.txtKommentar.TabIndex = 12;
			// 
			// lblBetragBrutto
			// 
			this.lblBetragBrutto.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBetragBrutto.Name = "lblBetragBrutto";
			this.lblBetragBrutto.TabIndex = 112;
			this.lblBetragBrutto.Values.Text = "Betrag Brutto";
			// 
			// txtBetragBrutto
			// 
			this.txtBetragBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBetragBrutto.Name = "txtBetragBrutto";
			this.txtBetragBrutto.TabIndex = 13;
			// 
			// lblUStBetrag
			// 
			this.lblUStBetrag.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblUStBetrag.Name = "lblUStBetrag";
			this.lblUStBetrag.TabIndex = 113;
			this.lblUStBetrag.Values.Text = "MwSt Betrag";
			// 
			// txtMwStBetrag
			// 
			this.txtMwStBetrag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMwStBetrag.Name = "txtMwStBetrag";
			this.txtMwStBetrag.TabIndex = 14;
			// 
			// lblUStProzentsatz
			// 
			this.lblUStProzentsatz.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblUStProzentsatz.Name = "lblUStProzentsatz";
			this.lblUStProzentsatz.TabIndex = 114;
			this.lblUStProzentsatz.Values.Text = "MwSt Prozentsatz";
			// 
			// cboUStProzentsatz
			// 
			this.cboUStProzentsatz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cboUStProzentsatz.Name = "cboUStProzentsatz";
			this.cboUStProzentsatz.TabIndex = 15;
			// 
			// lblDatumFaelligkeit
			// 
			this.lblDatumFaelligkeit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDatumFaelligkeit.Name = "lblDatumFaelligkeit";
			this.lblDatumFaelligkeit.TabIndex = 115;
			this.lblDatumFaelligkeit.Values.Text = "Fälligkeitsdatum";
			// 
			// dtpDatumFaelligkeit
			// 
			this.dtpDatumFaelligkeit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.dtpDatumFaelligkeit.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatumFaelligkeit.Name = "dtpDatumFaelligkeit";
			this.dtpDatumFaelligkeit.TabIndex = 16;
			// 
			// lblVerwendungszweck
			// 
			this.lblVerwendungszweck.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblVerwendungszweck.Name = "lblVerwendungszweck";
			this.lblVerwendungszweck.TabIndex = 116;
			this.lblVerwendungszweck.Values.Text = "Verwendungszweck";
			// 
			// txtVerwendungszweck
			// 
			this.txtVerwendungszweck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtVerwendungszweck.Name = "txtVerwendungszweck";
			this.txtVerwendungszweck.TabIndex = 17;
			// 
			// lblBlz
			// 
			this.lblBlz.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBlz.Name = "lblBlz";
			this.lblBlz.TabIndex = 117;
			this.lblBlz.Values.Text = "Blz / BIC";
			// 
			// txtBlz
			// 
			this.txtBlz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtBlz.Name = "txtBlz";
			this.txtBlz.TabIndex = 18;
			// 
			// lblKonto
			// 
			this.lblKonto.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblKonto.Name = "lblKonto";
			this.lblKonto.TabIndex = 118;
			this.lblKonto.Values.Text = "Kto / IBAN";
			// 
			// txtKonto
			// 
			this.txtKonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtKonto.Name = "txtKonto";
			this.txtKonto.TabIndex = 19;
			// 
			// btnSaveNext
			// 
			this.btnSaveNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSaveNext.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
			this.btnSaveNext.Enabled = false;
			this.btnSaveNext.Name = "btnSaveNext";
			this.btnSaveNext.Size = new System.Drawing.Size(254, 40);
			this.btnSaveNext.TabIndex = 100;
			this.btnSaveNext.Values.Text = "Speichern und nächste Rechnung";
			this.btnSaveNext.Click += new System.EventHandler(this.btnSaveNext_Click);
			// 
			// lblPositionen
			// 
			this.lblPositionen.Location = new System.Drawing.Point(450, 12);
			this.lblPositionen.Name = "lblPositionen";
			this.lblPositionen.Values.Text = "Positionen";
			// 
			// gridPositionen
			// 
			this.gridPositionen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridPositionen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridPositionen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colPositionID,
			this.colPositionEingangsrechnungsID,
			this.colPositionBeschreibung,
			this.colPositionBrutto,
			this.colPositionMwSt,
			this.colPositionNetto});
			this.gridPositionen.Location = new System.Drawing.Point(450, 34);
			this.gridPositionen.Name = "gridPositionen";
			this.gridPositionen.RowHeadersWidth = 24;
			this.gridPositionen.Size = new System.Drawing.Size(540, 220);
			this.gridPositionen.TabIndex = 30;
			// 
			// colPositionID
			// 
			this.colPositionID.HeaderText = "ID";
			this.colPositionID.Name = "colPositionID";
			this.colPositionID.Visible = false;
			// 
			// colPositionEingangsrechnungsID
			// 
			this.colPositionEingangsrechnungsID.HeaderText = "EingangsrechnungsID";
			this.colPositionEingangsrechnungsID.Name = "colPositionEingangsrechnungsID";
			this.colPositionEingangsrechnungsID.Visible = false;
			// 
			// colPositionBeschreibung
			// 
			this.colPositionBeschreibung.HeaderText = "Beschreibung";
			this.colPositionBeschreibung.Name = "colPositionBeschreibung";
			this.colPositionBeschreibung.FillWeight = 200F;
			// 
			// colPositionBrutto
			// 
			this.colPositionBrutto.HeaderText = "Brutto";
			this.colPositionBrutto.Name = "colPositionBrutto";
			this.colPositionBrutto.ReadOnly = true;
			// 
			// colPositionMwSt
			// 
			this.colPositionMwSt.HeaderText = "MwSt %";
			this.colPositionMwSt.Name = "colPositionMwSt";
			// 
			// colPositionNetto
			// 
			this.colPositionNetto.HeaderText = "Netto";
			this.colPositionNetto.Name = "colPositionNetto";
			// 
			// lblBetragOK
			// 
			this.lblBetragOK.ForeColor = System.Drawing.Color.Green;
			this.lblBetragOK.Location = new System.Drawing.Point(450, 258);
			this.lblBetragOK.Name = "lblBetragOK";
			this.lblBetragOK.Values.Text = "Die Summe der Positionen stimmt mit dem Bruttobetrag überein.";
			this.lblBetragOK.Visible = false;
			// 
			// lblBetragNotOK
			// 
			this.lblBetragNotOK.ForeColor = System.Drawing.Color.Red;
			this.lblBetragNotOK.Location = new System.Drawing.Point(450, 258);
			this.lblBetragNotOK.Name = "lblBetragNotOK";
			this.lblBetragNotOK.Values.Text = "Die Summe der Positionen stimmt nicht mit dem Bruttobetrag überein!";
			this.lblBetragNotOK.Visible = false;
			// 
			// lblZahlungen
			// 
			this.lblZahlungen.Location = new System.Drawing.Point(450, 290);
			this.lblZahlungen.Name = "lblZahlungen";
			this.lblZahlungen.Values.Text = "Zahlungen";
			// 
			// gridZahlungen
			// 
			this.gridZahlungen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridZahlungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridZahlungen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colZahlungDatum,
			this.colZahlungKonto,
			this.colZahlungBetrag,
			this.colZahlungMwSt});
			this.gridZahlungen.Location = new System.Drawing.Point(450, 312);
			this.gridZahlungen.Name = "gridZahlungen";
			this.gridZahlungen.RowHeadersWidth = 24;
			this.gridZahlungen.Size = new System.Drawing.Size(540, 170);
			this.gridZahlungen.TabIndex = 31;
			// 
			// colZahlungDatum
			// 
			this.colZahlungDatum.HeaderText = "Datum";
			this.colZahlungDatum.Name = "colZahlungDatum";
			// 
			// colZahlungKonto
			// 
			this.colZahlungKonto.HeaderText = "Konto";
			this.colZahlungKonto.Name = "colZahlungKonto";
			this.colZahlungKonto.FillWeight = 150F;
			// 
			// colZahlungBetrag
			// 
			this.colZahlungBetrag.HeaderText = "Betrag";
			this.colZahlungBetrag.Name = "colZahlungBetrag";
			// 
			// colZahlungMwSt
			// 
			this.colZahlungMwSt.HeaderText = "MwSt %";
			this.colZahlungMwSt.Name = "colZahlungMwSt";
			// 
			// lblSkonti
			// 
			this.lblSkonti.Location = new System.Drawing.Point(450, 494);
			this.lblSkonti.Name = "lblSkonti";
			this.lblSkonti.Values.Text = "Skonti";
			// 
			// gridSkonto
			// 
			this.gridSkonto.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridSkonto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridSkonto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colSkontoDatum,
			this.colSkontoProzentsatz,
			this.colSkontoWert});
			this.gridSkonto.Location = new System.Drawing.Point(450, 516);
			this.gridSkonto.Name = "gridSkonto";
			this.gridSkonto.RowHeadersWidth = 24;
			this.gridSkonto.Size = new System.Drawing.Size(540, 150);
			this.gridSkonto.TabIndex = 32;
			// 
			// colSkontoDatum
			// 
			this.colSkontoDatum.HeaderText = "Datum";
			this.colSkontoDatum.Name = "colSkontoDatum";
			// 
			// colSkontoProzentsatz
			// 
			this.colSkontoProzentsatz.HeaderText = "Prozentsatz";
			this.colSkontoProzentsatz.Name = "colSkontoProzentsatz";
			// 
			// colSkontoWert
			// 
			this.colSkontoWert.HeaderText = "Wert";
			this.colSkontoWert.Name = "colSkontoWert";
			// 
			// frmEingangsrechnungenBuchung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1004, 681);
			this.Controls.Add(this.panelHintergrund);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEingangsrechnungenBuchung";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Eingangsrechnung buchen";
			((System.ComponentModel.ISupportInitialize)(this.panelHintergrund)).EndInit();
			this.panelHintergrund.ResumeLayout(false);
			this.panelHintergrund.PerformLayout();
			this.tlpEingabefelder.ResumeLayout(false);
			this.tlpEingabefelder.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboVorlage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRechnungssteller)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboRechnungsart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboGruppe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboUStProzentsatz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPositionen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridZahlungen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSkonto)).EndInit();
			this.ResumeLayout(false);
		}

		private ComponentFactory.Krypton.Toolkit.KryptonPanel panelHintergrund;
		private System.Windows.Forms.TableLayoutPanel tlpEingabefelder;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblVorlage;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboVorlage;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnVorlage;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRechnungssteller;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboRechnungssteller;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRechnungsart;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboRechnungsart;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBuchungssnummer;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBuchungssnummer;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRechnungsnummer;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtRechnungsnummer;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDatumPosteingang;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpDatumPosteingang;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDatumRechnung;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpDatumRechnung;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeistungszeitraum;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtLeistungszeitraum;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblKostenstelle;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtKostenstelle;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblKostentraeger;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtKostentraeger;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblGruppe;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboGruppe;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnGruppe;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblKommentar;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtKommentar;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBetragBrutto;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBetragBrutto;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblUStBetrag;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtMwStBetrag;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblUStProzentsatz;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboUStProzentsatz;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDatumFaelligkeit;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpDatumFaelligkeit;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblVerwendungszweck;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtVerwendungszweck;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBlz;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBlz;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblKonto;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtKonto;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnSaveNext;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPositionen;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridPositionen;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPositionID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPositionEingangsrechnungsID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPositionBeschreibung;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPositionBrutto;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPositionMwSt;
		private System.Windows.Forms.DataGridViewTextBoxColumn colPositionNetto;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBetragOK;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBetragNotOK;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblZahlungen;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridZahlungen;
		private System.Windows.Forms.DataGridViewTextBoxColumn colZahlungDatum;
		private System.Windows.Forms.DataGridViewTextBoxColumn colZahlungKonto;
		private System.Windows.Forms.DataGridViewTextBoxColumn colZahlungBetrag;
		private System.Windows.Forms.DataGridViewTextBoxColumn colZahlungMwSt;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSkonti;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridSkonto;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSkontoDatum;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSkontoProzentsatz;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSkontoWert;
	}
}
