/*
 * Builds a fixed 640 by 400 activation-success screen: a Krypton panel filling the control holds a
 * top strip, two images, three labels and two bottom-anchored buttons, with images read from the
 * control's resources.
 */
namespace BrilaTix
{
    using ComponentFactory.Krypton.Toolkit;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MirageSuccess : UserControl
    {
        private IContainer components = null;
        private KryptonButton btnClose;
        private KryptonButton btnStartDemo;
        private KryptonPanel kryptonPanel;
        private KryptonPanel panelSchatten;
        private Label lblHeader;
        private Label lblInfo;
        private Label lblVersionModule;
        private PictureBox pictureBox;
        private PictureBox pictureBoxOK;

        public MirageSuccess()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only disposes the component container on explicit disposal, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(MirageSuccess));
            this.kryptonPanel = new KryptonPanel();
            this.pictureBoxOK = new PictureBox();
            this.lblVersionModule = new Label();
            this.btnStartDemo = new KryptonButton();
            this.lblInfo = new Label();
            this.lblHeader = new Label();
            this.btnClose = new KryptonButton();
            this.pictureBox = new PictureBox();
            this.panelSchatten = new KryptonPanel();
            ((ISupportInitialize) this.kryptonPanel).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((ISupportInitialize) this.pictureBoxOK).BeginInit();
            ((ISupportInitialize) this.pictureBox).BeginInit();
            ((ISupportInitialize) this.panelSchatten).BeginInit();
            base.SuspendLayout();
            this.kryptonPanel.Controls.Add(this.panelSchatten);
            this.kryptonPanel.Controls.Add(this.pictureBoxOK);
            this.kryptonPanel.Controls.Add(this.lblVersionModule);
            this.kryptonPanel.Controls.Add(this.btnStartDemo);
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
            this.pictureBoxOK.BackColor = Color.Transparent;
            this.pictureBoxOK.Image = (Image) manager.GetObject("pictureBoxOK.Image");
            this.pictureBoxOK.Location = new Point(40, 170);
            this.pictureBoxOK.Name = "pictureBoxOK";
            this.pictureBoxOK.Size = new Size(120, 120);
            this.pictureBoxOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxOK.TabIndex = 0x25;
            this.pictureBoxOK.TabStop = false;
            this.lblVersionModule.AutoSize = true;
            this.lblVersionModule.BackColor = Color.Transparent;
            this.lblVersionModule.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVersionModule.ForeColor = Color.Black;
            this.lblVersionModule.Location = new Point(0xf6, 140);
            this.lblVersionModule.Name = "lblVersionModule";
            this.lblVersionModule.Size = new Size(0x156, 0x18);
            this.lblVersionModule.TabIndex = 0x22;
            this.lblVersionModule.Text = "Professional mit Lagerstand und Statistik";
            this.btnStartDemo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnStartDemo.ButtonStyle = ButtonStyle.Alternate;
            this.btnStartDemo.Location = new Point(500, 0x157);
            this.btnStartDemo.Name = "btnStartDemo";
            this.btnStartDemo.Size = new Size(120, 0x2d);
            this.btnStartDemo.TabIndex = 0x21;
            this.btnStartDemo.Values.Image = (Image) manager.GetObject("btnStartDemo.Values.Image");
            this.btnStartDemo.Values.Text = "WelleNex 2012\r\nstarten";
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.ForeColor = Color.Black;
            this.lblInfo.Location = new Point(0xf7, 0x69);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(0x114, 0x1a);
            this.lblInfo.TabIndex = 0x20;
            this.lblInfo.Text = "Sie haben erfolgreich die Software WelleNex 2012 aktiviert.\r\nIhre Lizenz:";
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = Color.Transparent;
            this.lblHeader.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHeader.ForeColor = Color.Black;
            this.lblHeader.Location = new Point(0xf4, 40);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(0x11b, 0x1f);
            this.lblHeader.TabIndex = 30;
            this.lblHeader.Text = "Aktivierung erfolgreich";
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.ButtonStyle = ButtonStyle.LowProfile;
            this.btnClose.Location = new Point(12, 0x157);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 0x2d);
            this.btnClose.TabIndex = 9;
            this.btnClose.Values.Image = (Image) manager.GetObject("btnClose.Values.Image");
            this.btnClose.Values.Text = "Beenden";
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
            this.panelSchatten.TabIndex = 0x26;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.kryptonPanel);
            base.Name = "MirageSuccess";
            base.Size = new Size(640, 400);
            ((ISupportInitialize) this.kryptonPanel).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((ISupportInitialize) this.pictureBoxOK).EndInit();
            ((ISupportInitialize) this.pictureBox).EndInit();
            ((ISupportInitialize) this.panelSchatten).EndInit();
            base.ResumeLayout(false);
        }
    }
}
