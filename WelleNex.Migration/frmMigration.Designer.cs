namespace WelleNex.Migration
{
    partial class frmMigration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMigration));
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnMigrate = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.radKB09 = new System.Windows.Forms.RadioButton();
            this.radKB4 = new System.Windows.Forms.RadioButton();
            this.radKB08 = new System.Windows.Forms.RadioButton();
            this.lblSelected = new System.Windows.Forms.Label();
            this.lblAndere = new System.Windows.Forms.Label();
            this.linie1 = new System.Windows.Forms.Panel();
            this.panelMandanten = new System.Windows.Forms.Panel();
            this.lblMandantSelectedTo = new System.Windows.Forms.Label();
            this.lblMandantAnleitung = new System.Windows.Forms.Label();
            this.lblMandantNach = new System.Windows.Forms.Label();
            this.lblMandantVon = new System.Windows.Forms.Label();
            this.btnMandantTo = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDesigner = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDesigner = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSchlusstext = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.radKB10 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radKB11 = new System.Windows.Forms.RadioButton();
            this.panelMandanten.SuspendLayout();
            this.pnlDesigner.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpen.Location = new System.Drawing.Point(66, 46);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnOpen.Size = new System.Drawing.Size(77, 28);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "Öffnen";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnMigrate
            // 
            this.btnMigrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMigrate.Image = ((System.Drawing.Image)(resources.GetObject("btnMigrate.Image")));
            this.btnMigrate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMigrate.Location = new System.Drawing.Point(17, 329);
            this.btnMigrate.Name = "btnMigrate";
            this.btnMigrate.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnMigrate.Size = new System.Drawing.Size(225, 42);
            this.btnMigrate.TabIndex = 4;
            this.btnMigrate.Text = "Datenübernahme starten";
            this.btnMigrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMigrate.UseVisualStyleBackColor = true;
            this.btnMigrate.Click += new System.EventHandler(this.btnMigrate_Click);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(17, 377);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(548, 50);
            this.txtLog.TabIndex = 7;
            this.txtLog.Visible = false;
            // 
            // radKB09
            // 
            this.radKB09.AutoSize = true;
            this.radKB09.BackColor = System.Drawing.Color.Transparent;
            this.radKB09.Enabled = false;
            this.radKB09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radKB09.Location = new System.Drawing.Point(6, 71);
            this.radKB09.Name = "radKB09";
            this.radKB09.Size = new System.Drawing.Size(126, 20);
            this.radKB09.TabIndex = 8;
            this.radKB09.TabStop = true;
            this.radKB09.Text = "von WelleNex 2009";
            this.radKB09.UseVisualStyleBackColor = false;
            this.radKB09.CheckedChanged += new System.EventHandler(this.radKB09_CheckedChanged);
            // 
            // radKB4
            // 
            this.radKB4.AutoSize = true;
            this.radKB4.BackColor = System.Drawing.Color.Transparent;
            this.radKB4.Enabled = false;
            this.radKB4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radKB4.Location = new System.Drawing.Point(6, 117);
            this.radKB4.Name = "radKB4";
            this.radKB4.Size = new System.Drawing.Size(105, 20);
            this.radKB4.TabIndex = 9;
            this.radKB4.TabStop = true;
            this.radKB4.Text = "von WelleNex 4";
            this.radKB4.UseVisualStyleBackColor = false;
            this.radKB4.CheckedChanged += new System.EventHandler(this.radKB4_CheckedChanged);
            // 
            // radKB08
            // 
            this.radKB08.AutoSize = true;
            this.radKB08.BackColor = System.Drawing.Color.Transparent;
            this.radKB08.Enabled = false;
            this.radKB08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radKB08.Location = new System.Drawing.Point(6, 94);
            this.radKB08.Name = "radKB08";
            this.radKB08.Size = new System.Drawing.Size(126, 20);
            this.radKB08.TabIndex = 10;
            this.radKB08.TabStop = true;
            this.radKB08.Text = "von WelleNex 2008";
            this.radKB08.UseVisualStyleBackColor = false;
            this.radKB08.CheckedChanged += new System.EventHandler(this.radKB08_CheckedChanged);
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.BackColor = System.Drawing.Color.Transparent;
            this.lblSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelected.ForeColor = System.Drawing.Color.White;
            this.lblSelected.Location = new System.Drawing.Point(17, 280);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(131, 16);
            this.lblSelected.TabIndex = 12;
            this.lblSelected.Text = "C:\\\\WelleNex GmbH";
            // 
            // lblAndere
            // 
            this.lblAndere.AutoSize = true;
            this.lblAndere.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAndere.ForeColor = System.Drawing.Color.White;
            this.lblAndere.Location = new System.Drawing.Point(149, 53);
            this.lblAndere.Name = "lblAndere";
            this.lblAndere.Size = new System.Drawing.Size(131, 16);
            this.lblAndere.TabIndex = 16;
            this.lblAndere.Text = "C:\\\\WelleNex GmbH";
            // 
            // linie1
            // 
            this.linie1.BackColor = System.Drawing.Color.Black;
            this.linie1.Location = new System.Drawing.Point(17, 268);
            this.linie1.Name = "linie1";
            this.linie1.Size = new System.Drawing.Size(548, 1);
            this.linie1.TabIndex = 23;
            // 
            // panelMandanten
            // 
            this.panelMandanten.BackColor = System.Drawing.Color.Transparent;
            this.panelMandanten.Controls.Add(this.lblMandantSelectedTo);
            this.panelMandanten.Controls.Add(this.lblMandantAnleitung);
            this.panelMandanten.Controls.Add(this.lblMandantNach);
            this.panelMandanten.Controls.Add(this.lblMandantVon);
            this.panelMandanten.Controls.Add(this.btnMandantTo);
            this.panelMandanten.Controls.Add(this.button2);
            this.panelMandanten.Controls.Add(this.btnOpen);
            this.panelMandanten.Controls.Add(this.lblAndere);
            this.panelMandanten.Location = new System.Drawing.Point(325, 110);
            this.panelMandanten.Name = "panelMandanten";
            this.panelMandanten.Size = new System.Drawing.Size(520, 156);
            this.panelMandanten.TabIndex = 25;
            this.panelMandanten.Visible = false;
            // 
            // lblMandantSelectedTo
            // 
            this.lblMandantSelectedTo.AutoSize = true;
            this.lblMandantSelectedTo.BackColor = System.Drawing.Color.Transparent;
            this.lblMandantSelectedTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandantSelectedTo.ForeColor = System.Drawing.Color.White;
            this.lblMandantSelectedTo.Location = new System.Drawing.Point(149, 86);
            this.lblMandantSelectedTo.Name = "lblMandantSelectedTo";
            this.lblMandantSelectedTo.Size = new System.Drawing.Size(131, 16);
            this.lblMandantSelectedTo.TabIndex = 46;
            this.lblMandantSelectedTo.Text = "C:\\\\WelleNex GmbH";
            // 
            // lblMandantAnleitung
            // 
            this.lblMandantAnleitung.AutoSize = true;
            this.lblMandantAnleitung.BackColor = System.Drawing.Color.Transparent;
            this.lblMandantAnleitung.ForeColor = System.Drawing.Color.Black;
            this.lblMandantAnleitung.Location = new System.Drawing.Point(17, 18);
            this.lblMandantAnleitung.Name = "lblMandantAnleitung";
            this.lblMandantAnleitung.Size = new System.Drawing.Size(341, 13);
            this.lblMandantAnleitung.TabIndex = 44;
            this.lblMandantAnleitung.Text = "Bitte wählen Sie jeweils den Programm Ordner aus, z.B. \"WelleNex 2010\"";
            // 
            // lblMandantNach
            // 
            this.lblMandantNach.AutoSize = true;
            this.lblMandantNach.BackColor = System.Drawing.Color.Transparent;
            this.lblMandantNach.ForeColor = System.Drawing.Color.Black;
            this.lblMandantNach.Location = new System.Drawing.Point(17, 88);
            this.lblMandantNach.Name = "lblMandantNach";
            this.lblMandantNach.Size = new System.Drawing.Size(43, 13);
            this.lblMandantNach.TabIndex = 43;
            this.lblMandantNach.Text = "nach ...";
            // 
            // lblMandantVon
            // 
            this.lblMandantVon.AutoSize = true;
            this.lblMandantVon.BackColor = System.Drawing.Color.Transparent;
            this.lblMandantVon.ForeColor = System.Drawing.Color.Black;
            this.lblMandantVon.Location = new System.Drawing.Point(17, 54);
            this.lblMandantVon.Name = "lblMandantVon";
            this.lblMandantVon.Size = new System.Drawing.Size(37, 13);
            this.lblMandantVon.TabIndex = 42;
            this.lblMandantVon.Text = "von ...";
            // 
            // btnMandantTo
            // 
            this.btnMandantTo.BackColor = System.Drawing.SystemColors.Control;
            this.btnMandantTo.Image = ((System.Drawing.Image)(resources.GetObject("btnMandantTo.Image")));
            this.btnMandantTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMandantTo.Location = new System.Drawing.Point(66, 80);
            this.btnMandantTo.Name = "btnMandantTo";
            this.btnMandantTo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnMandantTo.Size = new System.Drawing.Size(77, 28);
            this.btnMandantTo.TabIndex = 40;
            this.btnMandantTo.Text = "Öffnen";
            this.btnMandantTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMandantTo.UseVisualStyleBackColor = false;
            this.btnMandantTo.Click += new System.EventHandler(this.btnMandantTo_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(20, 124);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(89, 28);
            this.button2.TabIndex = 27;
            this.button2.Text = "Abbrechen";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(280, 174);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(141, 28);
            this.button1.TabIndex = 26;
            this.button1.Text = "Mandanten updaten";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnDesigner
            // 
            this.btnDesigner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnDesigner.Image = ((System.Drawing.Image)(resources.GetObject("btnDesigner.Image")));
            this.btnDesigner.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDesigner.Location = new System.Drawing.Point(24, 324);
            this.btnDesigner.Name = "btnDesigner";
            this.btnDesigner.Size = new System.Drawing.Size(260, 42);
            this.btnDesigner.TabIndex = 28;
            this.btnDesigner.Text = "Designer starten und speichern";
            this.btnDesigner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesigner.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(277, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "oder:";
            // 
            // pnlDesigner
            // 
            this.pnlDesigner.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDesigner.BackgroundImage")));
            this.pnlDesigner.Controls.Add(this.label3);
            this.pnlDesigner.Controls.Add(this.lblSchlusstext);
            this.pnlDesigner.Controls.Add(this.btnDesigner);
            this.pnlDesigner.Location = new System.Drawing.Point(325, 280);
            this.pnlDesigner.Name = "pnlDesigner";
            this.pnlDesigner.Size = new System.Drawing.Size(503, 401);
            this.pnlDesigner.TabIndex = 31;
            this.pnlDesigner.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(21, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(238, 31);
            this.label3.TabIndex = 30;
            this.label3.Text = "Wichtiger Hinweis:";
            // 
            // lblSchlusstext
            // 
            this.lblSchlusstext.AutoSize = true;
            this.lblSchlusstext.BackColor = System.Drawing.Color.Transparent;
            this.lblSchlusstext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchlusstext.Location = new System.Drawing.Point(24, 146);
            this.lblSchlusstext.Name = "lblSchlusstext";
            this.lblSchlusstext.Size = new System.Drawing.Size(336, 144);
            this.lblSchlusstext.TabIndex = 29;
            this.lblSchlusstext.Text = resources.GetString("lblSchlusstext.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "Ihre Auswahl: ";
            // 
            // radKB10
            // 
            this.radKB10.AutoSize = true;
            this.radKB10.BackColor = System.Drawing.Color.Transparent;
            this.radKB10.Enabled = false;
            this.radKB10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radKB10.Location = new System.Drawing.Point(6, 48);
            this.radKB10.Name = "radKB10";
            this.radKB10.Size = new System.Drawing.Size(126, 20);
            this.radKB10.TabIndex = 33;
            this.radKB10.TabStop = true;
            this.radKB10.Text = "von WelleNex 2010";
            this.radKB10.UseVisualStyleBackColor = false;
            this.radKB10.CheckedChanged += new System.EventHandler(this.radKB10_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.radKB11);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.radKB09);
            this.panel1.Controls.Add(this.radKB10);
            this.panel1.Controls.Add(this.radKB4);
            this.panel1.Controls.Add(this.radKB08);
            this.panel1.Location = new System.Drawing.Point(12, 111);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 155);
            this.panel1.TabIndex = 35;
            // 
            // radKB11
            // 
            this.radKB11.AutoSize = true;
            this.radKB11.BackColor = System.Drawing.Color.Transparent;
            this.radKB11.Enabled = false;
            this.radKB11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radKB11.Location = new System.Drawing.Point(6, 25);
            this.radKB11.Name = "radKB11";
            this.radKB11.Size = new System.Drawing.Size(126, 20);
            this.radKB11.TabIndex = 35;
            this.radKB11.TabStop = true;
            this.radKB11.Text = "von WelleNex 2011";
            this.radKB11.UseVisualStyleBackColor = false;
            this.radKB11.CheckedChanged += new System.EventHandler(this.radKB11_CheckedChanged);
            // 
            // frmMigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(581, 386);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlDesigner);
            this.Controls.Add(this.panelMandanten);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.linie1);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.btnMigrate);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMigration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datenübernahme aus Vorgängerversionen";
            this.panelMandanten.ResumeLayout(false);
            this.panelMandanten.PerformLayout();
            this.pnlDesigner.ResumeLayout(false);
            this.pnlDesigner.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnMigrate;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.RadioButton radKB09;
        private System.Windows.Forms.RadioButton radKB4;
        private System.Windows.Forms.RadioButton radKB08;
        private System.Windows.Forms.Label lblSelected;
        private System.Windows.Forms.Label lblAndere;
        private System.Windows.Forms.Panel linie1;
        private System.Windows.Forms.Panel panelMandanten;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnDesigner;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlDesigner;
        private System.Windows.Forms.Label lblSchlusstext;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radKB10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radKB11;
        private System.Windows.Forms.Label lblMandantSelectedTo;
        private System.Windows.Forms.Label lblMandantAnleitung;
        private System.Windows.Forms.Label lblMandantNach;
        private System.Windows.Forms.Label lblMandantVon;
        private System.Windows.Forms.Button btnMandantTo;

    }
}
