/*
 * Shows a panel saying the trial period has ended, offering three actions that act through the
 * hosting form: closing it with a No result, opening a shop page in the browser, or asking the
 * host to load a serial number. The control must sit on a frmMirage.
 */
namespace BrilaTix
{
    using ComponentFactory.Krypton.Toolkit;
    using BrilaTix.CommonForms;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class MirageAbgelaufen : UserControl
    {
        private IContainer components = null;
        private KryptonButton btnClose;
        private KryptonButton btnSeriennummerEingeben;
        private KryptonButton btnShop;
        private KryptonPanel kryptonPanel;
        private KryptonPanel panelSchatten;
        private Label label1;
        private Label lblHeader;
        private Label lblInfo;
        private PictureBox pictureBox;

        public MirageAbgelaufen()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on the parent form closes it when it is shown modally, and No
            // tells the caller the user quit. This throws if the control has no parent form.
            this.ParentForm.DialogResult = DialogResult.No;
        }

        private void btnShop_Click(object sender, EventArgs e)
        {
            // Any failure to open the shop page is swallowed, so the dialog stays open.
            try
            {
                Process.Start("https://shop.example/");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The cast throws if the parent form is another type, and the call throws if the control
        /// has no parent form.
        /// </summary>
        private void btnSeriennummerEingeben_Click(object sender, EventArgs e)
        {
            ((frmMirage) this.ParentForm).LoadSeriennummer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until every child is added and placed, so positions apply in one
        /// pass; images come from this control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(MirageAbgelaufen));
            this.kryptonPanel = new KryptonPanel();
            this.btnSeriennummerEingeben = new KryptonButton();
            this.label1 = new Label();
            this.btnShop = new KryptonButton();
            this.lblInfo = new Label();
            this.lblHeader = new Label();
            this.btnClose = new KryptonButton();
            this.pictureBox = new PictureBox();
            this.panelSchatten = new KryptonPanel();
            ((ISupportInitialize) this.kryptonPanel).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((ISupportInitialize) this.pictureBox).BeginInit();
            ((ISupportInitialize) this.panelSchatten).BeginInit();
            base.SuspendLayout();
            this.kryptonPanel.Controls.Add(this.panelSchatten);
            this.kryptonPanel.Controls.Add(this.btnSeriennummerEingeben);
            this.kryptonPanel.Controls.Add(this.label1);
            this.kryptonPanel.Controls.Add(this.btnShop);
            this.kryptonPanel.Controls.Add(this.lblInfo);
            this.kryptonPanel.Controls.Add(this.lblHeader);
            this.kryptonPanel.Controls.Add(this.btnClose);
            this.kryptonPanel.Controls.Add(this.pictureBox);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.PanelBackStyle = PaletteBackStyle.InputControlApplication;
            this.kryptonPanel.Size = new Size(640, 400);
            this.kryptonPanel.TabIndex = 4;
            this.btnSeriennummerEingeben.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSeriennummerEingeben.ButtonStyle = ButtonStyle.Alternate;
            this.btnSeriennummerEingeben.Location = new Point(250, 0x120);
            this.btnSeriennummerEingeben.Name = "btnSeriennummerEingeben";
            this.btnSeriennummerEingeben.Size = new Size(0xb5, 0x24);
            this.btnSeriennummerEingeben.TabIndex = 0x2b;
            this.btnSeriennummerEingeben.Values.Image = (Image) manager.GetObject("btnSeriennummerEingeben.Values.Image");
            this.btnSeriennummerEingeben.Values.Text = "Seriennummer eingeben";
            this.btnSeriennummerEingeben.Click += new EventHandler(this.btnSeriennummerEingeben_Click);
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0xf7, 0xf5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xfe, 0x1a);
            this.label1.TabIndex = 0x2a;
            this.label1.Text = "Wenn Sie schon eine Seriennummer gekauft haben,\r\ndann können Sie diese hier aktivieren.";
            this.btnShop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnShop.ButtonStyle = ButtonStyle.Alternate;
            this.btnShop.Location = new Point(250, 0xb7);
            this.btnShop.Name = "btnShop";
            this.btnShop.Size = new Size(0xb5, 0x24);
            this.btnShop.TabIndex = 0x29;
            this.btnShop.Values.Image = (Image) manager.GetObject("btnShop.Values.Image");
            this.btnShop.Values.Text = "Seriennummer kaufen";
            this.btnShop.Click += new EventHandler(this.btnShop_Click);
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.ForeColor = Color.Black;
            this.lblInfo.Location = new Point(0xf7, 0x69);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(0xf9, 0x41);
            this.lblInfo.TabIndex = 40;
            this.lblInfo.Text = "Der 30 Tage Testzeitraum ist leider vorüber.\r\nAlle Daten und Einstellungen sind noch vorhanden.\r\n\r\nUm weiter mit der Software arbeiten zu können, \r\nmüssen Sie eine Seriennummer kaufen.";
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = Color.Transparent;
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHeader.ForeColor = Color.Black;
            this.lblHeader.Location = new Point(0xf4, 40);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(0x139, 0x1f);
            this.lblHeader.TabIndex = 0x27;
            this.lblHeader.Text = "Testzeitraum abgelaufen";
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.ButtonStyle = ButtonStyle.Alternate;
            this.btnClose.Location = new Point(12, 0x157);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 0x2d);
            this.btnClose.TabIndex = 9;
            this.btnClose.Values.Image = (Image) manager.GetObject("btnClose.Values.Image");
            this.btnClose.Values.Text = "Beenden";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pictureBox.BackColor = Color.Transparent;
            this.pictureBox.Image = (Image) manager.GetObject("pictureBox.Image");
            this.pictureBox.Location = new Point(40, 40);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(180, 0x7c);
            this.pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.panelSchatten.Dock = DockStyle.Top;
            this.panelSchatten.Location = new Point(0, 0);
            this.panelSchatten.Name = "panelSchatten";
            this.panelSchatten.PanelBackStyle = PaletteBackStyle.InputControlGroupBackground;
            this.panelSchatten.Size = new Size(640, 15);
            this.panelSchatten.TabIndex = 0x2c;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.kryptonPanel);
            base.Name = "MirageAbgelaufen";
            base.Size = new Size(640, 400);
            ((ISupportInitialize) this.kryptonPanel).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((ISupportInitialize) this.pictureBox).EndInit();
            ((ISupportInitialize) this.panelSchatten).EndInit();
            base.ResumeLayout(false);
        }
    }
}
