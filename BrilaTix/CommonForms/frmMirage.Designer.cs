namespace BrilaTix.CommonForms
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmMirage
    {
        private IContainer components = null;
        private KryptonPanel panelSeriennummer;
        private KryptonPanel panelSchatten;
        private Label lblHeader;
        private Label lblInfo;
        private TextBox txtSeriennummer;
        private KryptonButton btnAktivieren;
        private Label lblMeldung;
        private KryptonButton btnZurueck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelSeriennummer = new KryptonPanel();
            this.panelSchatten = new KryptonPanel();
            this.lblHeader = new Label();
            this.lblInfo = new Label();
            this.txtSeriennummer = new TextBox();
            this.btnAktivieren = new KryptonButton();
            this.lblMeldung = new Label();
            this.btnZurueck = new KryptonButton();
            ((ISupportInitialize) this.panelSeriennummer).BeginInit();
            this.panelSeriennummer.SuspendLayout();
            ((ISupportInitialize) this.panelSchatten).BeginInit();
            base.SuspendLayout();
            this.panelSeriennummer.Controls.Add(this.panelSchatten);
            this.panelSeriennummer.Controls.Add(this.lblHeader);
            this.panelSeriennummer.Controls.Add(this.lblInfo);
            this.panelSeriennummer.Controls.Add(this.txtSeriennummer);
            this.panelSeriennummer.Controls.Add(this.btnAktivieren);
            this.panelSeriennummer.Controls.Add(this.lblMeldung);
            this.panelSeriennummer.Controls.Add(this.btnZurueck);
            this.panelSeriennummer.Dock = DockStyle.Fill;
            this.panelSeriennummer.Location = new Point(0, 0);
            this.panelSeriennummer.Name = "panelSeriennummer";
            this.panelSeriennummer.PanelBackStyle = PaletteBackStyle.InputControlApplication;
            this.panelSeriennummer.Size = new Size(640, 400);
            this.panelSeriennummer.TabIndex = 0;
            this.panelSeriennummer.Visible = false;
            this.panelSchatten.Dock = DockStyle.Top;
            this.panelSchatten.Location = new Point(0, 0);
            this.panelSchatten.Name = "panelSchatten";
            this.panelSchatten.PanelBackStyle = PaletteBackStyle.InputControlGroupBackground;
            this.panelSchatten.Size = new Size(640, 15);
            this.panelSchatten.TabIndex = 5;
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = Color.Transparent;
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHeader.ForeColor = Color.Black;
            this.lblHeader.Location = new Point(0xf4, 40);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.TabIndex = 4;
            this.lblHeader.Text = "Seriennummer eingeben";
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.ForeColor = Color.Black;
            this.lblInfo.Location = new Point(0xf7, 0x69);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Text = "Bitte geben Sie Ihre Seriennummer ein:";
            this.txtSeriennummer.Location = new Point(250, 0x87);
            this.txtSeriennummer.Name = "txtSeriennummer";
            this.txtSeriennummer.Size = new Size(0x140, 20);
            this.txtSeriennummer.TabIndex = 0;
            this.btnAktivieren.ButtonStyle = ButtonStyle.Alternate;
            this.btnAktivieren.Location = new Point(250, 0xb7);
            this.btnAktivieren.Name = "btnAktivieren";
            this.btnAktivieren.Size = new Size(0xb5, 0x24);
            this.btnAktivieren.TabIndex = 1;
            this.btnAktivieren.Values.Text = "Aktivieren";
            this.btnAktivieren.Click += new EventHandler(this.btnAktivieren_Click);
            this.lblMeldung.AutoSize = true;
            this.lblMeldung.BackColor = Color.Transparent;
            this.lblMeldung.ForeColor = Color.Red;
            this.lblMeldung.Location = new Point(0xf7, 0xf5);
            this.lblMeldung.Name = "lblMeldung";
            this.lblMeldung.TabIndex = 6;
            this.btnZurueck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnZurueck.ButtonStyle = ButtonStyle.Alternate;
            this.btnZurueck.Location = new Point(12, 0x157);
            this.btnZurueck.Name = "btnZurueck";
            this.btnZurueck.Size = new Size(100, 0x2d);
            this.btnZurueck.TabIndex = 2;
            this.btnZurueck.Values.Text = "Zurück";
            this.btnZurueck.Click += new EventHandler(this.btnZurueck_Click);
            base.AcceptButton = this.btnAktivieren;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(640, 400);
            base.Controls.Add(this.panelSeriennummer);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmMirage";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WelleNex 2012";
            ((ISupportInitialize) this.panelSeriennummer).EndInit();
            this.panelSeriennummer.ResumeLayout(false);
            this.panelSeriennummer.PerformLayout();
            ((ISupportInitialize) this.panelSchatten).EndInit();
            base.ResumeLayout(false);
        }
    }
}
