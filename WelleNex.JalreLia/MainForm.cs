/*
 * Sets up the shared state on Generic once the window loads: the form itself, a backup manager,
 * the database connection string and the default backup folder. Each start button then passes the
 * user's choices to a Generic task. ManageControls switches between the task tabs and the progress
 * panel. The closing handler refuses to close while Generic reports a task in progress.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WelleNex.JalreLia.BusinessLayer;

namespace WelleNex.JalreLia
{
	/// <summary>
	/// Hauptfenster: Datensicherung, Wiederherstellung und Optimierung der Datenbanken;
	/// die Aufgaben selbst führt Generic aus, der Fortschrittsbereich zeigt ihr Ergebnis.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Der Startparameter wird angenommen, hat aber keine Bedeutung.
		/// </summary>
		public MainForm( string Param )
		{
			InitializeComponent();
		}

		private void MainForm_Load( object sender, EventArgs e )
		{
			PublicCode.SetApplicationInfos( new string[] { "KingNotes" } );

			Generic.mainForm = this;
			Generic.BackupMan = new BackupManager();
			// The provider template receives the full path of the database file, built from the
			// configured database folder.
			Generic.ConnectionString = string.Format( PublicConst.WELLENEX_DB_PROVIDER, Path.Combine( PublicCode.MainInfo.WelleNexDatabasePath, PublicConst.WELLENEX_DATABASE ) );
			// This must come after the connection string is set, because that string is passed in
			// here.
			Generic.DefaultBackupOrder = PublicCode.GetDefaultOrder( "Backup", Generic.ConnectionString );
			Generic.BackupWelleNexData = true;

			txtBackupPath.Text = Generic.DefaultBackupOrder;
			// The KingNotes backup option is offered only when that application's folder exists.
			chkBackupKingNotes.Enabled = KingNotesExist();
			SetRecoveryNetwork();
			ManageControls( false, true, true );
		}

		/// <summary>
		/// Umschalten zwischen Aufgabenauswahl und Fortschrittsbereich
		/// </summary>
		/// <param name="ShowProgress">Fortschrittsbereich anzeigen</param>
		/// <param name="ShowTasks">Aufgabenauswahl anzeigen</param>
		/// <param name="EnableExit">Beenden erlauben</param>
		public void ManageControls( bool ShowProgress, bool ShowTasks, bool EnableExit )
		{
			pnlProgress.Visible = ShowProgress;
			tabTasks.Visible = ShowTasks;
			btnExit.Enabled = EnableExit;
			// Processing pending messages here lets the visibility changes paint before the caller
			// continues, for example before optimization starts right after.
			Application.DoEvents();
		}

		private static bool KingNotesExist()
		{
			return Directory.Exists( Generic.GetApplicationPath( "KingNotes" ) );
		}

		private void SetRecoveryNetwork()
		{
			if( rbRecoveryKingNotes.Checked )
			{
				// For KingNotes, network recovery is offered only when a network path is
				// configured; an empty path disables it.
				chkRecoveryNetwork.Enabled = ( PublicCode.MainInfo.ValneRiaNetworkPath != "" );
			}
			else
			{
				chkRecoveryNetwork.Enabled = PublicCode.MainInfo.UseNetwork;
			}
			// The tick always follows availability, so switching the application discards any
			// earlier manual choice.
			chkRecoveryNetwork.Checked = chkRecoveryNetwork.Enabled;
		}

		#region Datensicherung

		private void btnBackupBrowse_Click( object sender, EventArgs e )
		{
			using( FolderBrowserDialog dlg = new FolderBrowserDialog() )
			{
				dlg.Description = "Ordner für die Datensicherung wählen";
				dlg.SelectedPath = txtBackupPath.Text;
				if( dlg.ShowDialog( this ) == DialogResult.OK )
				{
					txtBackupPath.Text = dlg.SelectedPath;
				}
			}
		}

		private void btnStartBackup_Click( object sender, EventArgs e )
		{
			// A box that is ticked but disabled does not count, so KingNotes is never backed up
			// when its folder is missing.
			Generic.CreateBackup( txtBackupPath.Text.Trim(), chkBackupKingNotes.Enabled && chkBackupKingNotes.Checked );
		}

		#endregion

		#region Wiederherstellung

		private void btnRecoveryBrowse_Click( object sender, EventArgs e )
		{
			using( OpenFileDialog dlg = new OpenFileDialog() )
			{
				dlg.Title = "Sicherungsdatei wählen";
				dlg.Filter = "Sicherungen (*.zip)|*.zip|Alle Dateien (*.*)|*.*";
				// The default folder is used only if it is set and still exists; otherwise the
				// dialog picks its own start folder.
				if( Generic.DefaultBackupOrder != "" && Directory.Exists( Generic.DefaultBackupOrder ) )
				{
					dlg.InitialDirectory = Generic.DefaultBackupOrder;
				}
				if( dlg.ShowDialog( this ) == DialogResult.OK )
				{
					txtRecoveryFile.Text = dlg.FileName;
				}
			}
		}

		private void rbRecoveryApplication_CheckedChanged( object sender, EventArgs e )
		{
			SetRecoveryNetwork();
		}

		private void btnStartRecovery_Click( object sender, EventArgs e )
		{
			// Any choice other than the KingNotes option means WelleNex.
			string Application = rbRecoveryKingNotes.Checked ? "KingNotes" : "WelleNex";
			// If no category option is checked, an empty category is passed on.
			string Category = "";
			if( rbCategoryAll.Checked )
			{
				Category = "All";
			}
			else if( rbCategoryData.Checked )
			{
				Category = "Data";
			}
			else if( rbCategoryTemplate.Checked )
			{
				Category = "Template";
			}
			Generic.Recovery( txtRecoveryFile.Text.Trim(), Application, Category, chkRecoveryNetwork.Enabled && chkRecoveryNetwork.Checked );
		}

		#endregion

		#region Optimierung

		private void btnStartOptimize_Click( object sender, EventArgs e )
		{
			// The tasks are hidden and exiting is blocked before optimization begins.
			ManageControls( true, false, false );
			Generic.OptimizeDatabase( KingNotesExist() );
		}

		#endregion

		private void btnCloseAll_Click( object sender, EventArgs e )
		{
			ManageControls( false, true, true );
		}

		private void btnExit_Click( object sender, EventArgs e )
		{
			Close();
		}

		private void MainForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Keine Unterbrechung einer laufenden Aufgabe
			if( Generic.CurrentProgressState == TaskState.InProgress )
			{
				// This also stops closing by the title bar or keyboard, which the disabled exit
				// button alone would not prevent.
				e.Cancel = true;
			}
		}
	}
}
