namespace WelleNex.JalreLia
{
	partial class MainForm
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.tabTasks = new System.Windows.Forms.TabControl();
			this.tabBackup = new System.Windows.Forms.TabPage();
			this.tabRecovery = new System.Windows.Forms.TabPage();
			this.tabOptimize = new System.Windows.Forms.TabPage();
			this.lblBackupInfo = new System.Windows.Forms.Label();
			this.lblBackupPath = new System.Windows.Forms.Label();
			this.txtBackupPath = new System.Windows.Forms.TextBox();
			this.btnBackupBrowse = new System.Windows.Forms.Button();
			this.chkBackupKingNotes = new System.Windows.Forms.CheckBox();
			this.btnStartBackup = new System.Windows.Forms.Button();
			this.lblRecoveryFile = new System.Windows.Forms.Label();
			this.txtRecoveryFile = new System.Windows.Forms.TextBox();
			this.btnRecoveryBrowse = new System.Windows.Forms.Button();
			this.grpRecoveryApplication = new System.Windows.Forms.GroupBox();
			this.rbRecoveryWelleNex = new System.Windows.Forms.RadioButton();
			this.rbRecoveryKingNotes = new System.Windows.Forms.RadioButton();
			this.grpRecoveryCategory = new System.Windows.Forms.GroupBox();
			this.rbCategoryAll = new System.Windows.Forms.RadioButton();
			this.rbCategoryData = new System.Windows.Forms.RadioButton();
			this.rbCategoryTemplate = new System.Windows.Forms.RadioButton();
			this.rbCategoryNone = new System.Windows.Forms.RadioButton();
			this.chkRecoveryNetwork = new System.Windows.Forms.CheckBox();
			this.btnStartRecovery = new System.Windows.Forms.Button();
			this.lblOptimizeInfo = new System.Windows.Forms.Label();
			this.btnStartOptimize = new System.Windows.Forms.Button();
			this.pnlProgress = new System.Windows.Forms.Panel();
			this.lblProgressHeader = new System.Windows.Forms.Label();
			this.progressIndicator1 = new WelleNex.JalreLia.ProgressIndicator();
			this.picSuccess = new System.Windows.Forms.PictureBox();
			this.picFailure = new System.Windows.Forms.PictureBox();
			this.lblProgressInfo = new System.Windows.Forms.Label();
			this.btnCloseAll = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.tabTasks.SuspendLayout();
			this.tabBackup.SuspendLayout();
			this.tabRecovery.SuspendLayout();
			this.tabOptimize.SuspendLayout();
			this.grpRecoveryApplication.SuspendLayout();
			this.grpRecoveryCategory.SuspendLayout();
			this.pnlProgress.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSuccess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFailure)).BeginInit();
			this.SuspendLayout();
			// 
			// tabTasks
			// 
			this.tabTasks.Controls.Add(this.tabBackup);
			this.tabTasks.Controls.Add(this.tabRecovery);
			this.tabTasks.Controls.Add(this.tabOptimize);
			this.tabTasks.Location = new System.Drawing.Point(12, 12);
			this.tabTasks.Name = "tabTasks";
			this.tabTasks.SelectedIndex = 0;
			this.tabTasks.Size = new System.Drawing.Size(536, 330);
			this.tabTasks.TabIndex = 0;
			// 
			// tabBackup
			// 
			this.tabBackup.Controls.Add(this.lblBackupInfo);
			this.tabBackup.Controls.Add(this.lblBackupPath);
			this.tabBackup.Controls.Add(this.txtBackupPath);
			this.tabBackup.Controls.Add(this.btnBackupBrowse);
			this.tabBackup.Controls.Add(this.chkBackupKingNotes);
			this.tabBackup.Controls.Add(this.btnStartBackup);
			this.tabBackup.Location = new System.Drawing.Point(4, 22);
			this.tabBackup.Name = "tabBackup";
			this.tabBackup.Padding = new System.Windows.Forms.Padding(3);
			this.tabBackup.Size = new System.Drawing.Size(528, 304);
			this.tabBackup.TabIndex = 0;
			this.tabBackup.Text = "Datensicherung";
			this.tabBackup.UseVisualStyleBackColor = true;
			// 
			// tabRecovery
			// 
			this.tabRecovery.Controls.Add(this.lblRecoveryFile);
			this.tabRecovery.Controls.Add(this.txtRecoveryFile);
			this.tabRecovery.Controls.Add(this.btnRecoveryBrowse);
			this.tabRecovery.Controls.Add(this.grpRecoveryApplication);
			this.tabRecovery.Controls.Add(this.grpRecoveryCategory);
			this.tabRecovery.Controls.Add(this.chkRecoveryNetwork);
			this.tabRecovery.Controls.Add(this.btnStartRecovery);
			this.tabRecovery.Location = new System.Drawing.Point(4, 22);
			this.tabRecovery.Name = "tabRecovery";
			this.tabRecovery.Padding = new System.Windows.Forms.Padding(3);
			this.tabRecovery.Size = new System.Drawing.Size(528, 304);
			this.tabRecovery.TabIndex = 1;
			this.tabRecovery.Text = "Wiederherstellung";
			this.tabRecovery.UseVisualStyleBackColor = true;
			// 
			// tabOptimize
			// 
			this.tabOptimize.Controls.Add(this.lblOptimizeInfo);
			this.tabOptimize.Controls.Add(this.btnStartOptimize);
			this.tabOptimize.Location = new System.Drawing.Point(4, 22);
			this.tabOptimize.Name = "tabOptimize";
			this.tabOptimize.Padding = new System.Windows.Forms.Padding(3);
			this.tabOptimize.Size = new System.Drawing.Size(528, 304);
			this.tabOptimize.TabIndex = 2;
			this.tabOptimize.Text = "Optimierung";
			this.tabOptimize.UseVisualStyleBackColor = true;
			// 
			// lblBackupInfo
			// 
			this.lblBackupInfo.Location = new System.Drawing.Point(12, 12);
			this.lblBackupInfo.Name = "lblBackupInfo";
			this.lblBackupInfo.Size = new System.Drawing.Size(500, 32);
			this.lblBackupInfo.TabIndex = 0;
			this.lblBackupInfo.Text = "Die WelleNex-Daten (lokal und im Netzwerk) werden in eine Zip-Datei im gewählten Ordner gesichert.";
			// 
			// lblBackupPath
			// 
			this.lblBackupPath.Location = new System.Drawing.Point(12, 56);
			this.lblBackupPath.Name = "lblBackupPath";
			this.lblBackupPath.Size = new System.Drawing.Size(200, 18);
			this.lblBackupPath.TabIndex = 1;
			this.lblBackupPath.Text = "Zielordner:";
			// 
			// txtBackupPath
			// 
			this.txtBackupPath.Location = new System.Drawing.Point(12, 76);
			this.txtBackupPath.Name = "txtBackupPath";
			this.txtBackupPath.Size = new System.Drawing.Size(410, 20);
			this.txtBackupPath.TabIndex = 2;
			// 
			// btnBackupBrowse
			// 
			this.btnBackupBrowse.Location = new System.Drawing.Point(430, 74);
			this.btnBackupBrowse.Name = "btnBackupBrowse";
			this.btnBackupBrowse.Size = new System.Drawing.Size(85, 24);
			this.btnBackupBrowse.TabIndex = 3;
			this.btnBackupBrowse.Text = "Durchsuchen";
			this.btnBackupBrowse.UseVisualStyleBackColor = true;
			this.btnBackupBrowse.Click += new System.EventHandler(this.btnBackupBrowse_Click);
			// 
			// chkBackupKingNotes
			// 
			this.chkBackupKingNotes.Location = new System.Drawing.Point(12, 112);
			this.chkBackupKingNotes.Name = "chkBackupKingNotes";
			this.chkBackupKingNotes.Size = new System.Drawing.Size(300, 24);
			this.chkBackupKingNotes.TabIndex = 4;
			this.chkBackupKingNotes.Text = "KingNotes-Daten mitsichern";
			this.chkBackupKingNotes.UseVisualStyleBackColor = true;
			// 
			// btnStartBackup
			// 
			this.btnStartBackup.Location = new System.Drawing.Point(12, 262);
			this.btnStartBackup.Name = "btnStartBackup";
			this.btnStartBackup.Size = new System.Drawing.Size(170, 30);
			this.btnStartBackup.TabIndex = 5;
			this.btnStartBackup.Text = "Sicherung starten";
			this.btnStartBackup.UseVisualStyleBackColor = true;
			this.btnStartBackup.Click += new System.EventHandler(this.btnStartBackup_Click);
			// 
			// lblRecoveryFile
			// 
			this.lblRecoveryFile.Location = new System.Drawing.Point(12, 12);
			this.lblRecoveryFile.Name = "lblRecoveryFile";
			this.lblRecoveryFile.Size = new System.Drawing.Size(200, 18);
			this.lblRecoveryFile.TabIndex = 0;
			this.lblRecoveryFile.Text = "Sicherungsdatei:";
			// 
			// txtRecoveryFile
			// 
			this.txtRecoveryFile.Location = new System.Drawing.Point(12, 32);
			this.txtRecoveryFile.Name = "txtRecoveryFile";
			this.txtRecoveryFile.Size = new System.Drawing.Size(410, 20);
			this.txtRecoveryFile.TabIndex = 1;
			// 
			// btnRecoveryBrowse
			// 
			this.btnRecoveryBrowse.Location = new System.Drawing.Point(430, 30);
			this.btnRecoveryBrowse.Name = "btnRecoveryBrowse";
			this.btnRecoveryBrowse.Size = new System.Drawing.Size(85, 24);
			this.btnRecoveryBrowse.TabIndex = 2;
			this.btnRecoveryBrowse.Text = "Durchsuchen";
			this.btnRecoveryBrowse.UseVisualStyleBackColor = true;
			this.btnRecoveryBrowse.Click += new System.EventHandler(this.btnRecoveryBrowse_Click);
			// 
			// grpRecoveryApplication
			// 
			this.grpRecoveryApplication.Controls.Add(this.rbRecoveryWelleNex);
			this.grpRecoveryApplication.Controls.Add(this.rbRecoveryKingNotes);
			this.grpRecoveryApplication.Location = new System.Drawing.Point(12, 66);
			this.grpRecoveryApplication.Name = "grpRecoveryApplication";
			this.grpRecoveryApplication.Size = new System.Drawing.Size(200, 80);
			this.grpRecoveryApplication.TabIndex = 3;
			this.grpRecoveryApplication.TabStop = false;
			this.grpRecoveryApplication.Text = "Anwendung";
			// 
			// rbRecoveryWelleNex
			// 
			this.rbRecoveryWelleNex.Checked = true;
			this.rbRecoveryWelleNex.Location = new System.Drawing.Point(12, 22);
			this.rbRecoveryWelleNex.Name = "rbRecoveryWelleNex";
			this.rbRecoveryWelleNex.Size = new System.Drawing.Size(170, 22);
			this.rbRecoveryWelleNex.TabIndex = 0;
			this.rbRecoveryWelleNex.TabStop = true;
			this.rbRecoveryWelleNex.Text = "WelleNex";
			this.rbRecoveryWelleNex.UseVisualStyleBackColor = true;
			this.rbRecoveryWelleNex.CheckedChanged += new System.EventHandler(this.rbRecoveryApplication_CheckedChanged);
			// 
			// rbRecoveryKingNotes
			// 
			this.rbRecoveryKingNotes.Location = new System.Drawing.Point(12, 46);
			this.rbRecoveryKingNotes.Name = "rbRecoveryKingNotes";
			this.rbRecoveryKingNotes.Size = new System.Drawing.Size(170, 22);
			this.rbRecoveryKingNotes.TabIndex = 1;
			this.rbRecoveryKingNotes.Text = "KingNotes";
			this.rbRecoveryKingNotes.UseVisualStyleBackColor = true;
			this.rbRecoveryKingNotes.CheckedChanged += new System.EventHandler(this.rbRecoveryApplication_CheckedChanged);
			// 
			// grpRecoveryCategory
			// 
			this.grpRecoveryCategory.Controls.Add(this.rbCategoryAll);
			this.grpRecoveryCategory.Controls.Add(this.rbCategoryData);
			this.grpRecoveryCategory.Controls.Add(this.rbCategoryTemplate);
			this.grpRecoveryCategory.Controls.Add(this.rbCategoryNone);
			this.grpRecoveryCategory.Location = new System.Drawing.Point(224, 66);
			this.grpRecoveryCategory.Name = "grpRecoveryCategory";
			this.grpRecoveryCategory.Size = new System.Drawing.Size(291, 128);
			this.grpRecoveryCategory.TabIndex = 4;
			this.grpRecoveryCategory.TabStop = false;
			this.grpRecoveryCategory.Text = "Lokale Daten";
			// 
			// rbCategoryAll
			// 
			this.rbCategoryAll.Checked = true;
			this.rbCategoryAll.Location = new System.Drawing.Point(12, 22);
			this.rbCategoryAll.Name = "rbCategoryAll";
			this.rbCategoryAll.Size = new System.Drawing.Size(270, 22);
			this.rbCategoryAll.TabIndex = 0;
			this.rbCategoryAll.TabStop = true;
			this.rbCategoryAll.Text = "Alle Daten";
			this.rbCategoryAll.UseVisualStyleBackColor = true;
			// 
			// rbCategoryData
			// 
			this.rbCategoryData.Location = new System.Drawing.Point(12, 46);
			this.rbCategoryData.Name = "rbCategoryData";
			this.rbCategoryData.Size = new System.Drawing.Size(270, 22);
			this.rbCategoryData.TabIndex = 1;
			this.rbCategoryData.Text = "Nur Daten";
			this.rbCategoryData.UseVisualStyleBackColor = true;
			// 
			// rbCategoryTemplate
			// 
			this.rbCategoryTemplate.Location = new System.Drawing.Point(12, 70);
			this.rbCategoryTemplate.Name = "rbCategoryTemplate";
			this.rbCategoryTemplate.Size = new System.Drawing.Size(270, 22);
			this.rbCategoryTemplate.TabIndex = 2;
			this.rbCategoryTemplate.Text = "Nur Vorlagen";
			this.rbCategoryTemplate.UseVisualStyleBackColor = true;
			// 
			// rbCategoryNone
			// 
			this.rbCategoryNone.Location = new System.Drawing.Point(12, 94);
			this.rbCategoryNone.Name = "rbCategoryNone";
			this.rbCategoryNone.Size = new System.Drawing.Size(270, 22);
			this.rbCategoryNone.TabIndex = 3;
			this.rbCategoryNone.Text = "Keine lokalen Daten";
			this.rbCategoryNone.UseVisualStyleBackColor = true;
			// 
			// chkRecoveryNetwork
			// 
			this.chkRecoveryNetwork.Location = new System.Drawing.Point(12, 206);
			this.chkRecoveryNetwork.Name = "chkRecoveryNetwork";
			this.chkRecoveryNetwork.Size = new System.Drawing.Size(300, 24);
			this.chkRecoveryNetwork.TabIndex = 5;
			this.chkRecoveryNetwork.Text = "Netzwerkdaten wiederherstellen";
			this.chkRecoveryNetwork.UseVisualStyleBackColor = true;
			// 
			// btnStartRecovery
			// 
			this.btnStartRecovery.Location = new System.Drawing.Point(12, 262);
			this.btnStartRecovery.Name = "btnStartRecovery";
			this.btnStartRecovery.Size = new System.Drawing.Size(170, 30);
			this.btnStartRecovery.TabIndex = 6;
			this.btnStartRecovery.Text = "Wiederherstellung starten";
			this.btnStartRecovery.UseVisualStyleBackColor = true;
			this.btnStartRecovery.Click += new System.EventHandler(this.btnStartRecovery_Click);
			// 
			// lblOptimizeInfo
			// 
			this.lblOptimizeInfo.Location = new System.Drawing.Point(12, 12);
			this.lblOptimizeInfo.Name = "lblOptimizeInfo";
			this.lblOptimizeInfo.Size = new System.Drawing.Size(500, 60);
			this.lblOptimizeInfo.TabIndex = 0;
			this.lblOptimizeInfo.Text = "Die WelleNex-Datenbanken und, falls vorhanden, die KingNotes-Datenbanken werden verdichtet und repariert. Bitte schließen Sie vorher alle Programme, die mit diesen Datenbanken arbeiten.";
			// 
			// btnStartOptimize
			// 
			this.btnStartOptimize.Location = new System.Drawing.Point(12, 262);
			this.btnStartOptimize.Name = "btnStartOptimize";
			this.btnStartOptimize.Size = new System.Drawing.Size(170, 30);
			this.btnStartOptimize.TabIndex = 1;
			this.btnStartOptimize.Text = "Optimierung starten";
			this.btnStartOptimize.UseVisualStyleBackColor = true;
			this.btnStartOptimize.Click += new System.EventHandler(this.btnStartOptimize_Click);
			// 
			// pnlProgress
			// 
			this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlProgress.Controls.Add(this.lblProgressHeader);
			this.pnlProgress.Controls.Add(this.progressIndicator1);
			this.pnlProgress.Controls.Add(this.picSuccess);
			this.pnlProgress.Controls.Add(this.picFailure);
			this.pnlProgress.Controls.Add(this.lblProgressInfo);
			this.pnlProgress.Controls.Add(this.btnCloseAll);
			this.pnlProgress.Location = new System.Drawing.Point(12, 12);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(536, 330);
			this.pnlProgress.TabIndex = 1;
			this.pnlProgress.Visible = false;
			// 
			// lblProgressHeader
			// 
			this.lblProgressHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProgressHeader.Location = new System.Drawing.Point(16, 16);
			this.lblProgressHeader.Name = "lblProgressHeader";
			this.lblProgressHeader.Size = new System.Drawing.Size(500, 26);
			this.lblProgressHeader.TabIndex = 0;
			this.lblProgressHeader.Text = "";
			// 
			// progressIndicator1
			// 
			this.progressIndicator1.Location = new System.Drawing.Point(16, 60);
			this.progressIndicator1.Name = "progressIndicator1";
			this.progressIndicator1.Size = new System.Drawing.Size(500, 20);
			this.progressIndicator1.TabIndex = 1;
			// 
			// picSuccess
			// 
			this.picSuccess.Image = ((System.Drawing.Image)(resources.GetObject("picSuccess.Image")));
			this.picSuccess.Location = new System.Drawing.Point(16, 60);
			this.picSuccess.Name = "picSuccess";
			this.picSuccess.Size = new System.Drawing.Size(48, 48);
			this.picSuccess.TabIndex = 2;
			this.picSuccess.TabStop = false;
			this.picSuccess.Visible = false;
			// 
			// picFailure
			// 
			this.picFailure.Image = ((System.Drawing.Image)(resources.GetObject("picFailure.Image")));
			this.picFailure.Location = new System.Drawing.Point(16, 60);
			this.picFailure.Name = "picFailure";
			this.picFailure.Size = new System.Drawing.Size(48, 48);
			this.picFailure.TabIndex = 3;
			this.picFailure.TabStop = false;
			this.picFailure.Visible = false;
			// 
			// lblProgressInfo
			// 
			this.lblProgressInfo.Location = new System.Drawing.Point(80, 60);
			this.lblProgressInfo.Name = "lblProgressInfo";
			this.lblProgressInfo.Size = new System.Drawing.Size(436, 220);
			this.lblProgressInfo.TabIndex = 4;
			this.lblProgressInfo.Text = "";
			this.lblProgressInfo.Visible = false;
			// 
			// btnCloseAll
			// 
			this.btnCloseAll.Location = new System.Drawing.Point(416, 288);
			this.btnCloseAll.Name = "btnCloseAll";
			this.btnCloseAll.Size = new System.Drawing.Size(100, 28);
			this.btnCloseAll.TabIndex = 5;
			this.btnCloseAll.Text = "Schließen";
			this.btnCloseAll.UseVisualStyleBackColor = true;
			this.btnCloseAll.Click += new System.EventHandler(this.btnCloseAll_Click);
			this.btnCloseAll.Visible = false;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(448, 354);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(100, 28);
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "Beenden";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 394);
			this.Controls.Add(this.pnlProgress);
			this.Controls.Add(this.tabTasks);
			this.Controls.Add(this.btnExit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "JalreLia - Datensicherung";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.tabTasks.ResumeLayout(false);
			this.tabBackup.ResumeLayout(false);
			this.tabBackup.PerformLayout();
			this.tabRecovery.ResumeLayout(false);
			this.tabRecovery.PerformLayout();
			this.tabOptimize.ResumeLayout(false);
			this.tabOptimize.PerformLayout();
			this.grpRecoveryApplication.ResumeLayout(false);
			this.grpRecoveryApplication.PerformLayout();
			this.grpRecoveryCategory.ResumeLayout(false);
			this.grpRecoveryCategory.PerformLayout();
			this.pnlProgress.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picSuccess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFailure)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabTasks;
		private System.Windows.Forms.TabPage tabBackup;
		private System.Windows.Forms.TabPage tabRecovery;
		private System.Windows.Forms.TabPage tabOptimize;
		private System.Windows.Forms.Label lblBackupInfo;
		private System.Windows.Forms.Label lblBackupPath;
		private System.Windows.Forms.TextBox txtBackupPath;
		private System.Windows.Forms.Button btnBackupBrowse;
		private System.Windows.Forms.CheckBox chkBackupKingNotes;
		private System.Windows.Forms.Button btnStartBackup;
		private System.Windows.Forms.Label lblRecoveryFile;
		private System.Windows.Forms.TextBox txtRecoveryFile;
		private System.Windows.Forms.Button btnRecoveryBrowse;
		private System.Windows.Forms.GroupBox grpRecoveryApplication;
		private System.Windows.Forms.RadioButton rbRecoveryWelleNex;
		private System.Windows.Forms.RadioButton rbRecoveryKingNotes;
		private System.Windows.Forms.GroupBox grpRecoveryCategory;
		private System.Windows.Forms.RadioButton rbCategoryAll;
		private System.Windows.Forms.RadioButton rbCategoryData;
		private System.Windows.Forms.RadioButton rbCategoryTemplate;
		private System.Windows.Forms.RadioButton rbCategoryNone;
		private System.Windows.Forms.CheckBox chkRecoveryNetwork;
		private System.Windows.Forms.Button btnStartRecovery;
		private System.Windows.Forms.Label lblOptimizeInfo;
		private System.Windows.Forms.Button btnStartOptimize;
		private System.Windows.Forms.Panel pnlProgress;
		internal System.Windows.Forms.Label lblProgressHeader;
		internal WelleNex.JalreLia.ProgressIndicator progressIndicator1;
		internal System.Windows.Forms.PictureBox picSuccess;
		internal System.Windows.Forms.PictureBox picFailure;
		internal System.Windows.Forms.Label lblProgressInfo;
		internal System.Windows.Forms.Button btnCloseAll;
		private System.Windows.Forms.Button btnExit;
	}
}
