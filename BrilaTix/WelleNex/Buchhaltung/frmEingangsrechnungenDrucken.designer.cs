namespace WelleNex.Buchhaltung
{
	public partial class frmEingangsrechnungenDrucken : System.Windows.Forms.Form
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEingangsrechnungenDrucken));
			this.panelHintergrund = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnPrint = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.dtpDatumVon = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
			this.dtpDatumBis = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
			this.pictureBoxHeadline = new System.Windows.Forms.PictureBox();
			this.chkDatumFilter = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.lblBis = new System.Windows.Forms.Label();
			this.lblVon = new System.Windows.Forms.Label();
			this.cboGruppe = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.chkGruppeFilter = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.radioZahlungen = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.radioOffene = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.radioAlle = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			((System.ComponentModel.ISupportInitialize)(this.panelHintergrund)).BeginInit();
			this.panelHintergrund.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboGruppe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeadline)).BeginInit();
			this.SuspendLayout();
			// 
			// panelHintergrund
			// 
			this.panelHintergrund.Controls.Add(this.radioZahlungen);
			this.panelHintergrund.Controls.Add(this.radioOffene);
			this.panelHintergrund.Controls.Add(this.radioAlle);
			this.panelHintergrund.Controls.Add(this.chkGruppeFilter);
			this.panelHintergrund.Controls.Add(this.cboGruppe);
			this.panelHintergrund.Controls.Add(this.lblBis);
			this.panelHintergrund.Controls.Add(this.lblVon);
			this.panelHintergrund.Controls.Add(this.chkDatumFilter);
			this.panelHintergrund.Controls.Add(this.pictureBoxHeadline);
			this.panelHintergrund.Controls.Add(this.dtpDatumVon);
			this.panelHintergrund.Controls.Add(this.dtpDatumBis);
			this.panelHintergrund.Controls.Add(this.btnPrint);
			this.panelHintergrund.Controls.Add(this.btnCancel);
			this.panelHintergrund.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHintergrund.Location = new System.Drawing.Point(0, 0);
			this.panelHintergrund.Name = "panelHintergrund";
			this.panelHintergrund.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.panelHintergrund.Size = new System.Drawing.Size(594, 340);
			this.panelHintergrund.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
			this.btnCancel.Location = new System.Drawing.Point(50, 246);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 45);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Values.Image")));
			this.btnCancel.Values.Text = "Abbrechen";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
			this.btnPrint.Location = new System.Drawing.Point(419, 246);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(120, 45);
			this.btnPrint.TabIndex = 13;
			this.btnPrint.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Values.Image")));
			this.btnPrint.Values.Text = "Drucken";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// dtpDatumVon
			// 
			this.dtpDatumVon.Checked = false;
			this.dtpDatumVon.Enabled = false;
			this.dtpDatumVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatumVon.Location = new System.Drawing.Point(367, 131);
			this.dtpDatumVon.Name = "dtpDatumVon";
			this.dtpDatumVon.Size = new System.Drawing.Size(83, 18);
			this.dtpDatumVon.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
			this.dtpDatumVon.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.dtpDatumVon.StateCommon.Border.Rounding = 0;
			this.dtpDatumVon.StateCommon.Border.Width = 1;
			this.dtpDatumVon.StateCommon.Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpDatumVon.TabIndex = 461;
			// 
			// dtpDatumBis
			// 
			this.dtpDatumBis.Checked = false;
			this.dtpDatumBis.Enabled = false;
			this.dtpDatumBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatumBis.Location = new System.Drawing.Point(456, 131);
			this.dtpDatumBis.Name = "dtpDatumBis";
			this.dtpDatumBis.Size = new System.Drawing.Size(83, 18);
			this.dtpDatumBis.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
			this.dtpDatumBis.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.dtpDatumBis.StateCommon.Border.Rounding = 0;
			this.dtpDatumBis.StateCommon.Border.Width = 1;
			this.dtpDatumBis.StateCommon.Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtpDatumBis.TabIndex = 462;
			// 
			// pictureBoxHeadline
			// 
			this.pictureBoxHeadline.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxHeadline.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeadline.Image")));
			this.pictureBoxHeadline.Location = new System.Drawing.Point(50, 47);
			this.pictureBoxHeadline.Name = "pictureBoxHeadline";
			this.pictureBoxHeadline.Size = new System.Drawing.Size(366, 36);
			this.pictureBoxHeadline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxHeadline.TabIndex = 490;
			this.pictureBoxHeadline.TabStop = false;
			// 
			// chkDatumFilter
			// 
			this.chkDatumFilter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.chkDatumFilter.Location = new System.Drawing.Point(266, 131);
			this.chkDatumFilter.Name = "chkDatumFilter";
			this.chkDatumFilter.Size = new System.Drawing.Size(95, 20);
			this.chkDatumFilter.TabIndex = 491;
			this.chkDatumFilter.Text = "Datum filtern";
			this.chkDatumFilter.Values.Text = "Datum filtern";
			this.chkDatumFilter.CheckedChanged += new System.EventHandler(this.chkDatumFilter_CheckedChanged);
			// 
			// lblBis
			// 
			this.lblBis.AutoSize = true;
			this.lblBis.BackColor = System.Drawing.Color.Transparent;
			this.lblBis.ForeColor = System.Drawing.Color.Black;
			this.lblBis.Location = new System.Drawing.Point(453, 115);
			this.lblBis.Name = "lblBis";
			this.lblBis.Size = new System.Drawing.Size(21, 13);
			this.lblBis.TabIndex = 493;
			this.lblBis.Text = "Bis";
			// 
			// lblVon
			// 
			this.lblVon.AutoSize = true;
			this.lblVon.BackColor = System.Drawing.Color.Transparent;
			this.lblVon.ForeColor = System.Drawing.Color.Black;
			this.lblVon.Location = new System.Drawing.Point(364, 115);
			this.lblVon.Name = "lblVon";
			this.lblVon.Size = new System.Drawing.Size(26, 13);
			this.lblVon.TabIndex = 492;
			this.lblVon.Text = "Von";
			// 
			// cboGruppe
			// 
			this.cboGruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboGruppe.DropDownWidth = 73;
			this.cboGruppe.Enabled = false;
			this.cboGruppe.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Custom1;
			this.cboGruppe.Location = new System.Drawing.Point(367, 152);
			this.cboGruppe.Name = "cboGruppe";
			this.cboGruppe.Size = new System.Drawing.Size(172, 21);
			this.cboGruppe.StateCommon.ComboBox.Border.Color1 = System.Drawing.Color.DimGray;
			this.cboGruppe.StateCommon.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.cboGruppe.TabIndex = 494;
			// 
			// chkGruppeFilter
			// 
			this.chkGruppeFilter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.chkGruppeFilter.Location = new System.Drawing.Point(266, 153);
			this.chkGruppeFilter.Name = "chkGruppeFilter";
			this.chkGruppeFilter.Size = new System.Drawing.Size(99, 20);
			this.chkGruppeFilter.TabIndex = 495;
			this.chkGruppeFilter.Text = "Gruppe filtern";
			this.chkGruppeFilter.Values.Text = "Gruppe filtern";
			this.chkGruppeFilter.CheckedChanged += new System.EventHandler(this.chkGruppeFilter_CheckedChanged);
			// 
			// radioZahlungen
			// 
			this.radioZahlungen.Location = new System.Drawing.Point(50, 185);
			this.radioZahlungen.Name = "radioZahlungen";
			this.radioZahlungen.Size = new System.Drawing.Size(189, 36);
			this.radioZahlungen.TabIndex = 498;
			this.radioZahlungen.Values.Text = "Zahlungen\r\nz.B. für Einnahmen / Ausgaben";
			// 
			// radioOffene
			// 
			this.radioOffene.Location = new System.Drawing.Point(50, 150);
			this.radioOffene.Name = "radioOffene";
			this.radioOffene.Size = new System.Drawing.Size(168, 36);
			this.radioOffene.TabIndex = 497;
			this.radioOffene.Values.Text = "nur Offene\r\nz.B. für Überweisungslisten";
			// 
			// radioAlle
			// 
			this.radioAlle.Checked = true;
			this.radioAlle.Location = new System.Drawing.Point(50, 115);
			this.radioAlle.Name = "radioAlle";
			this.radioAlle.Size = new System.Drawing.Size(184, 36);
			this.radioAlle.TabIndex = 496;
			this.radioAlle.Values.Text = "Alle Eingangsrechnungen\r\nz.B. für doppelte Buchhaltung";
			// 
			// frmEingangsrechnungenDrucken
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 340);
			this.Controls.Add(this.panelHintergrund);
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEingangsrechnungenDrucken";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " Eingangsrechnungen drucken";
			((System.ComponentModel.ISupportInitialize)(this.panelHintergrund)).EndInit();
			this.panelHintergrund.ResumeLayout(false);
			this.panelHintergrund.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboGruppe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeadline)).EndInit();
			this.ResumeLayout(false);
		}

		private ComponentFactory.Krypton.Toolkit.KryptonPanel panelHintergrund;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnPrint;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpDatumVon;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpDatumBis;
		private System.Windows.Forms.PictureBox pictureBoxHeadline;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkDatumFilter;
		private System.Windows.Forms.Label lblBis;
		private System.Windows.Forms.Label lblVon;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox cboGruppe;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkGruppeFilter;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioZahlungen;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioOffene;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioAlle;
	}
}
