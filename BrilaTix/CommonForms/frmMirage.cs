namespace BrilaTix.CommonForms
{
    using ComponentFactory.Krypton.Toolkit;
    using LicProtectorEasyGo;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Fenster der Lizenz-Panels: zeigt "Testzeitraum abgelaufen" (MirageAbgelaufen), auf Wunsch die
    /// Eingabe der Seriennummer und nach einer angenommenen Seriennummer "Aktivierung erfolgreich"
    /// (MirageSuccess). "Beenden" im Panel schließt das Fenster mit DialogResult.No.
    /// </summary>
    public partial class frmMirage : KryptonForm
    {
        private MirageAbgelaufen panelAbgelaufen;

        public frmMirage()
        {
            this.InitializeComponent();
            this.panelAbgelaufen = new MirageAbgelaufen();
            this.ShowPanel(this.panelAbgelaufen);
        }

        /// <summary>
        /// Zeigt die Eingabe der Seriennummer (Knopf "Seriennummer eingeben" im Panel).
        /// </summary>
        public void LoadSeriennummer()
        {
            this.txtSeriennummer.Text = "";
            this.lblMeldung.Text = "";
            this.ShowPanel(this.panelSeriennummer);
            this.txtSeriennummer.Focus();
        }

        /// <summary>
        /// Zeigt eines der Panels; die anderen bleiben im Fenster, unsichtbar.
        /// </summary>
        private void ShowPanel(Control panel)
        {
            if (!base.Controls.Contains(panel))
            {
                panel.Dock = DockStyle.Fill;
                base.Controls.Add(panel);
            }
            foreach (Control control in base.Controls)
                control.Visible = control == panel;
        }

        private void btnAktivieren_Click(object sender, EventArgs e)
        {
            // Die Seriennummer prüft der Lizenzserver.
            if (new Licence().ActivateSerial(this.txtSeriennummer.Text.Trim()))
                this.ShowPanel(new MirageSuccess());
            else
                this.lblMeldung.Text = "Die Seriennummer wurde nicht akzeptiert.\r\nBitte überprüfen Sie Ihre Eingabe.";
        }

        private void btnZurueck_Click(object sender, EventArgs e)
        {
            this.ShowPanel(this.panelAbgelaufen);
        }
    }
}
