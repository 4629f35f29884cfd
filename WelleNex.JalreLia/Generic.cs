/*
 * Runs backup, restore and database compaction for WelleNex and its companion KingNotes, and
 * drives the progress panel of a shared MainForm. The static fields carry state shared across
 * calls: the BackupManager doing the zip, unzip and compaction work, the connection string, the
 * remembered backup folder and the current task state. Each operation builds a BackupData or a
 * pair of connection strings from the element lists and paths, hands it to BackupMan, and reads
 * its result and ErrorString. It then reports through ProgressControlsData, which sets the form
 * view via RefreshFormView. mainForm and BackupMan must be assigned before these operations run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using WelleNex.JalreLia.BusinessLayer;


namespace WelleNex.JalreLia
{
	#region Generic Class

	public static class Generic
	{
		#region public VARIABLES

		/// <summary>
		/// Performs the zip, unzip and compaction work; its ErrorString carries the last failure
		/// text and is cleared here after each reported failure.
		/// </summary>
		public static BackupManager BackupMan;
		/// <summary>
		/// Passed to PublicCode.WriteDefaultOrder when a changed backup folder is stored.
		/// </summary>
		public static string ConnectionString;

		/// <summary>
		/// Set by every ProgressControlsData call, so it reflects the last state shown on the
		/// panel; starts as finished-with-success.
		/// </summary>
		public static TaskState CurrentProgressState = TaskState.FinishedWithSuccess;
		/// <summary>
		/// The last backup folder stored; CreateBackup writes to the database only when the chosen
		/// folder differs from this value, then updates it.
		/// </summary>
		public static string DefaultBackupOrder = "";
		/// <summary>
		/// The form whose controls all progress reporting changes; the operations use it without a
		/// null check.
		/// </summary>
		public static MainForm mainForm;

		/// <summary>
		/// Backup von WelleNex Daten durchführen
		/// </summary>
		public static bool BackupWelleNexData;
		
		#endregion

		#region private METHODS

		/// <summary>
		/// Lists what to back up or restore from the named application's local folder: the first
		/// argument is the element name, the second is "Folder" or "File", and the third is the
		/// category that Recovery filters on. Any other application name yields an empty list.
		/// </summary>
		private static List<BackupElement> GetLocalElements( string Application )
		{
			List<BackupElement> localElements = new List<BackupElement>();

			if( Application == "WelleNex" )
			{
				// Elements marked "Data" can be restored on their own with Category "Data";
				// reports and templates form the "Template" category.
				localElements.Add( new BackupElement( "Database", "Folder", "Data" ) );
				localElements.Add( new BackupElement( "list", "Folder", "Data" ) );
				localElements.Add( new BackupElement( "reports", "Folder", "Template" ) );
				localElements.Add( new BackupElement( "templates", "Folder", "Template" ) );
				localElements.Add( new BackupElement( "Artikelbilder", "Folder", "Data" ) );
				localElements.Add( new BackupElement( "settings.ini", "File", "Data" ) );
			}

			if( Application == "KingNotes" )
			{
				localElements.Add( new BackupElement( "briefe", "Folder", "Data" ) );
				localElements.Add( new BackupElement( "textbausteine", "Folder", "Data" ) );
				localElements.Add( new BackupElement( "vorlagen", "Folder", "Data" ) );

				localElements.Add( new BackupElement( "briefdaten.mdb", "File", "Data" ) );
			}
			return localElements;
		}

		/// <summary>
		/// Lists the elements taken from the network share. For WelleNex this is the local list
		/// without the two Template folders and settings.ini; for KingNotes it is only
		/// briefdaten.mdb. An unknown name yields an empty list.
		/// </summary>
		private static List<BackupElement> GetNetworkElements( string Application )
		{
			List<BackupElement> networkElements = new List<BackupElement>();

			if( Application == "WelleNex" )
			{
				networkElements.Add( new BackupElement( "Database", "Folder", "Data" ) );
				networkElements.Add( new BackupElement( "list", "Folder", "Data" ) );
				networkElements.Add( new BackupElement( "Artikelbilder", "Folder", "Data" ) );
			}
			if( Application == "KingNotes" )
			{
				networkElements.Add( new BackupElement( "briefdaten.mdb", "File", "Data" ) );
			}

			return networkElements;
		}

		#endregion


		#region public METHODS


		/// <summary>
		/// Backs up WelleNex and, when requested, KingNotes into LocalBackupPath. It asks before
		/// overwriting an existing zip, stores a changed folder in the database and refuses a
		/// target inside the WelleNex folder. It then zips each application in turn; the first
		/// failure with a non-empty ErrorString ends the run on the error panel, and only a run
		/// that reaches the end shows success.
		/// </summary>
		internal static void CreateBackup( string LocalBackupPath,bool BackupKingNotesData )
		{
			// Starts as Yes so the backup goes ahead without a prompt when no existing file is
			// found; a No answer, or an empty path, ends the method without touching the form.
			DialogResult dlgResult = DialogResult.Yes;

			// SELECTION
			string messageBoxDescription = CheckIfFileAlreadyExist(LocalBackupPath, BackupKingNotesData);
			if( messageBoxDescription != "" )
			{
				dlgResult = MessageBox.Show( messageBoxDescription, "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk );
			}

			// SHOW PROGRESS CONTROLS
			if( dlgResult == DialogResult.Yes && LocalBackupPath != "" )
			{
				string ErrorString = "";
				if( LocalBackupPath != Generic.DefaultBackupOrder )
				{
					// Remembers the chosen folder; if the database write fails the backup is
					// abandoned and the failure panel shows why.
					bool DBConnectionEstablished = PublicCode.WriteDefaultOrder( LocalBackupPath, "Backup", Generic.ConnectionString );
					//ERROR//
					ErrorString = "Falsche Datenbank.";
					if(!DBConnectionEstablished)
					{
						mainForm.ManageControls( true, false, false );
						ProgressControlsData( ApplicationTask.Backup, TaskState.FinishedWithError, BackupKingNotesData, ErrorString );
						return;
					}
					// Updated only after the write succeeded, so a failed write keeps the old
					// folder remembered and the next run tries the write again.
					Generic.DefaultBackupOrder = LocalBackupPath;
				}
				mainForm.ManageControls( true, false, false );
				ProgressControlsData( ApplicationTask.Backup, TaskState.InProgress, BackupKingNotesData, "" );
				//
				// backup WelleNex 
				List<BackupElement> localElements = GetLocalElements( "WelleNex" );
				List<BackupElement> networkElements = GetNetworkElements( "WelleNex" );

				// One BackupData is reused: the KingNotes step below overwrites every field it
				// sets here, and Application as well.
				BackupData bkData = new BackupData( "WelleNex" );

				bkData.LocalSourcePath = PublicConst.WELLENEX_APP_PATH;
				bkData.NetworkSourcePath = PublicCode.MainInfo.NetworkPath;
				bkData.LocalDestinationPath = LocalBackupPath;
				bkData.ZIPFileName = PublicCode.ZIPFileName;
				bkData.LocalElement = localElements;
				bkData.NetworkElement = networkElements;

				//ANTI- DEADLOCK WHEN COLLECTING FILES
				// The target counts as inside the WelleNex folder when its full path starts with that
				// folder's full path and a separator, ignoring case as Windows paths do.
				if( ( Path.GetFullPath( bkData.LocalDestinationPath ).TrimEnd( Path.DirectorySeparatorChar ) + Path.DirectorySeparatorChar ).StartsWith(
					Path.GetFullPath( bkData.LocalSourcePath ).TrimEnd( Path.DirectorySeparatorChar ) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase ) )
				{
					// Example: with source C:\App\WelleNex, the target C:\App\WelleNex\Backup
					// becomes "C:\App\WelleNex\Backup\" and starts with "C:\App\WelleNex\", so it
					// is refused. C:\App\WelleNexAlt becomes "C:\App\WelleNexAlt\" and passes,
					// which is why a separator is appended to both sides.
					string _errMsg = "Bitte wählen Sie einen anderen Ort für Ihr Backup."
											+ "\r\n" + "Das speichern in das WelleNex Verzeichnis kann zu unerwünschten"
											+ "\r\n" + "Mehrfachspeicherungen führen.";
					ProgressControlsData( ApplicationTask.Backup, TaskState.FinishedWithError, BackupKingNotesData, _errMsg );
					return;
				}

				//RAW BACKUPDATA
				if( BackupWelleNexData )
				{
					// Only a non-empty ErrorString aborts; a false result with an empty string
					// lets the run continue to KingNotes and to the success report.
					if( !Generic.BackupMan.CreateZip( bkData ) )
					{
						ErrorString = Generic.BackupMan.ErrorString;
						if(ErrorString != "" )
						{
							ProgressControlsData( ApplicationTask.Backup, TaskState.FinishedWithError, BackupKingNotesData, ErrorString );
							// Cleared so the next operation does not show this failure again.
							BackupMan.ErrorString = "";
							return;
						}
					}
				}

				// backup KingNotes 
				if( BackupKingNotesData )
				{
					localElements = GetLocalElements( "KingNotes" );
					networkElements = GetNetworkElements( "KingNotes" );

					bkData.Application = "KingNotes";

					// Local KingNotes data lives in the Daten subfolder of the sibling KingNotes
					// folder, e.g. C:\Prog\WelleNex gives C:\Prog\KingNotes\Daten.
					bkData.LocalSourcePath = System.IO.Path.Combine(GetApplicationPath("KingNotes"), "Daten");
					bkData.NetworkSourcePath = PublicCode.MainInfo.ValneRiaNetworkPath;
					bkData.LocalDestinationPath = LocalBackupPath;
					bkData.ZIPFileName = PublicCode.ZIPFileNameValneRia;
					bkData.LocalElement = localElements;
					bkData.NetworkElement = networkElements;
					
					if( !Generic.BackupMan.CreateZip( bkData ) )
					{
						ErrorString = Generic.BackupMan.ErrorString;
						if(ErrorString != "" )
						{
							ProgressControlsData( ApplicationTask.Backup, TaskState.FinishedWithError, BackupKingNotesData, ErrorString );
							BackupMan.ErrorString = "";
							return;
						}
					}
				}

				// ErrorString may still hold the database message set above, but the Backup
				// success view builds its own text and ignores InfoMessage.
				ProgressControlsData( ApplicationTask.Backup, TaskState.FinishedWithSuccess, BackupKingNotesData, ErrorString );
			}
		}

		/// <summary>
		/// Restores from the zip at ZipRecoveryPath into the application's folder. An empty
		/// Category leaves the local list null, and NetworkCopy adds the network elements. For
		/// WelleNex a Category other than "All" keeps only elements of that category, while
		/// KingNotes uses its full local list whenever Category is non-empty. The outcome, with
		/// BackupMan's ErrorString on failure, goes to the progress panel.
		/// </summary>
		internal static void Recovery( string ZipRecoveryPath, string Application, string Category, bool NetworkCopy )
		{
			List<BackupElement> localElements = null;
			if( Category != "" )
			{
				localElements = GetLocalElements( Application );
			}

			List<BackupElement> networkElements = null;
			if( NetworkCopy )
			{
				networkElements = GetNetworkElements( Application );
			}

			// the RecoveryPath
			string LocalRecoveryPath = "";

			if( Application == "WelleNex" )
			{
				LocalRecoveryPath = PublicConst.WELLENEX_APP_PATH;

				// Example: Category "Template" keeps reports and templates; "Data" keeps Database,
				// list, Artikelbilder and settings.ini.
				if( Category != "All" && Category != "" )
				{
					List<BackupElement> categoryElements = new List<BackupElement>();
					foreach( BackupElement item in localElements )
					{
						if( item.Category == Category )
						{
							categoryElements.Add( item );
						}
					}
					localElements = categoryElements;
				}

			}
			else if( Application == "KingNotes" )
			{
				LocalRecoveryPath = System.IO.Path.Combine(GetApplicationPath("KingNotes"), "Daten");
			}

			BackupData bkData = new BackupData( Application );

			//PARAMETERS//
			bkData.LocalDestinationPath = LocalRecoveryPath;
			bkData.ZIPFileName = ZipRecoveryPath;
			bkData.LocalElement = localElements;
			bkData.NetworkElement = networkElements;

			mainForm.ManageControls( true, false, false );
			// The KingNotes flag passed here only shapes the Backup success text, so its value has
			// no effect for Recovery.
			ProgressControlsData( ApplicationTask.Recovery, TaskState.InProgress, true, "" );

			bool isSuccess = Generic.BackupMan.RecoverZip( bkData );

			string ErrorString = "";

			bool isKingNotesRecovery = ( Application == "KingNotes" );

			if( isSuccess )	// backup recovered successfully
			{
				//REVERSE OLD BUG FIXES START// 
				bool reportsRecovered = false;
				// Only reached after a successful recovery; localElements is null when
				// Category was empty (network only), then there is nothing local to check.
				for( int i = 0; localElements != null && i < localElements.Count; i++ )
				{
					// The reports element is only in the restored set for WelleNex with Category
					// "All" or "Template"; KingNotes has no such element.
					if( localElements[ i ].Category == "Template" && localElements[ i ].Name == "reports" )
					{
						reportsRecovered = true;
						break;
					}
				}
				#region REV-01

				if( reportsRecovered )
				{
					try
					{
						//GET MAIN FILE//
						string source = Path.Combine( Path.Combine( LocalRecoveryPath, "reports" ), "RptMain.lst" );
						//DESTINATIONS//
						string destinationFormat = Path.Combine( Path.Combine( "{0}", "reports" ), "{1}_RptMain_{2}.lst" );
						string destination;
						//WRITE WIN-08//
						destination = string.Format( destinationFormat, LocalRecoveryPath, Environment.MachineName, "1" );
						System.IO.File.Copy( source, destination, true );
						//WRITE WIN-XP//
						destination = string.Format( destinationFormat, LocalRecoveryPath, Environment.MachineName, "2" );
						System.IO.File.Copy( source, destination, true );
					}
					catch( Exception ex )
					{
						// A failed copy is only written to the console; the recovery is still
						// reported as successful.
						Console.WriteLine( ex.Message );
					}
				}
				#endregion
				//REVERSE OLD BUG FIXES END// 

				//RECOVERY REFRESHED//
				mainForm.ManageControls( true, false, false );
				// The Recovery success view shows its own fixed text and ignores this message.
				ErrorString = "Der Vorgang ist abgeschlossen." + ( Environment.NewLine ) + ( Environment.NewLine ) +
							"Alle Daten wurden fehlerfrei wiederhergestellt.";

				ProgressControlsData( ApplicationTask.Recovery, TaskState.FinishedWithSuccess, isKingNotesRecovery, ErrorString );
			}
			else  // backup not recovered successfully
			{
				// BackupMan's message is appended after a blank line and then cleared below, so
				// the next operation does not repeat it.
				ErrorString = "Beim Wiederherstellen der Daten ist ein Fehler aufgetreten." + ( Environment.NewLine ) + ( Environment.NewLine ) + Generic.BackupMan.ErrorString;
				mainForm.ManageControls( true, false, false );
				ProgressControlsData( ApplicationTask.Recovery, TaskState.FinishedWithError, isKingNotesRecovery, ErrorString );
				BackupMan.ErrorString = "";
			}
		}


		/// <summary>
		/// Compacts each existing Jet database of WelleNex, and of KingNotes when KingNotesExist is
		/// set, both locally and on the configured network paths. Each found file is compacted into
		/// a temporary copy on a pool thread while the UI thread pumps messages, and DeleteTempDb
		/// then receives the result. On success the message lists the databases that were
		/// compacted.
		/// </summary>
		public static void OptimizeDatabase( bool KingNotesExist )
		{
			ProgressControlsData( ApplicationTask.Optimize, TaskState.InProgress, KingNotesExist, "" );

			// Maps a display name to a database path. The keys are fixed and distinct, so Add
			// cannot collide; Hashtable iteration order is unspecified, so neither the processing
			// order nor the order in the message is fixed.
			Hashtable hash_db_opt = new Hashtable();

			// A template whose {0} takes an install or network root, e.g. C:\App gives
			// C:\App\Database\main.mdb.
			string currentDBPath = Path.Combine( Path.Combine( "{0}", "Database" ), "main.mdb" );
			// localPath
			string currentLocalDB = String.Format( currentDBPath, PublicConst.WELLENEX_APP_PATH );
			if( File.Exists( currentLocalDB ) )
			{
				hash_db_opt.Add( "WelleNex - Datenbank", currentLocalDB );
			}
			// networkPath
			if( PublicCode.MainInfo.NetworkPath != "" )
			{
				currentLocalDB = String.Format( currentDBPath, PublicCode.MainInfo.NetworkPath );
				if( File.Exists( currentLocalDB ) )
				{
					hash_db_opt.Add( "WelleNex - Datenbank (Netzwerk)", currentLocalDB );
				}
			}


			#region kingNotes
			string currentDBPath_KingNote = Path.Combine( Path.Combine( "{0}", "Daten" ), "briefdaten.mdb" );
			string _kingNotesPath;
			if( KingNotesExist )
			{
				string currentLocalDB_KingNote;
				//LOCAL PATH
				_kingNotesPath = PublicConst.WELLENEX_APP_PATH.Substring( 0, PublicConst.WELLENEX_APP_PATH.LastIndexOf( Path.DirectorySeparatorChar ) );
				_kingNotesPath += Path.DirectorySeparatorChar + "KingNotes";
				currentLocalDB_KingNote = String.Format( currentDBPath_KingNote, _kingNotesPath );
				if( File.Exists( currentLocalDB_KingNote ) )
				{
					hash_db_opt.Add( "KingNotes - Datenbank", currentLocalDB_KingNote );
				}
				//NETWORK PATH (the network database lies in the network folder itself, as backup and recovery use it)
				if( !string.IsNullOrEmpty( PublicCode.MainInfo.ValneRiaNetworkPath ) )
				{
					currentLocalDB_KingNote = Path.Combine( PublicCode.MainInfo.ValneRiaNetworkPath, "briefdaten.mdb" );
					if( File.Exists( currentLocalDB_KingNote ) )
					{
						hash_db_opt.Add( "KingNotes - Datenbank (Netzwerk)", currentLocalDB_KingNote );
					}
				}
			}
			#endregion


			#region DATABASE OPTIMIZATION
			List<string> optimizedDB = new List<string>();

			Cursor.Current = Cursors.WaitCursor;
			foreach( System.Collections.DictionaryEntry item in hash_db_opt )
			{
				string DBPath = item.Value.ToString();

				string _sourceConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBPath;
				// Compaction target sits beside the source, e.g. C:\App\Database\main.mdb becomes
				// C:\App\Database\main_temp.mdb, the name DeleteTempDb expects.
				string _destiConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + BackupManager.TempDbName( DBPath );

				#region Multithreading without cross-thread inf
				string[] ConnectionStr = new string[ 2 ] { _sourceConnection, _destiConnection };

				// Optimize runs on a pool thread with the two connection strings as its state,
				// while the loop keeps the form responsive with Application.DoEvents until
				// BackupMan raises OptFlag.
				ThreadPool.QueueUserWorkItem( new WaitCallback( BackupMan.Optimize ), ConnectionStr );

				do
				{
					Application.DoEvents();

				} while( !BackupMan.OptFlag );
				// Reset before the next database; otherwise the next wait loop would end at once
				// and read the previous result.
				BackupMan.OptFlag = false;

				bool optimizedSuccess = BackupMan.OptSuccess;
				BackupMan.DeleteTempDb( optimizedSuccess, DBPath );
				if( optimizedSuccess )
				{
					optimizedDB.Add( item.Key.ToString() );
				}
				#endregion
			}
			Cursor.Current = Cursors.Default;
			#endregion

			// WRITE MESSAGE
			string ErrorString = BackupMan.ErrorString;

			if( ErrorString == "" )
			{
				mainForm.ManageControls( true, false, false );
                
				// Example: the local and network WelleNex databases are found, but only the local
				// one compacts and ErrorString stays empty, so the message lists just "-> WelleNex
				// - Datenbank". If none are found or compacted, the no-database text is shown as
				// an error.
				if( optimizedDB.Count > 0 )
				{
					ErrorString = "Folgende Datenbanken wurden optimiert:" + ( Environment.NewLine );
					
					for( int i=0 ; i<optimizedDB.Count ; i++)
					{
						ErrorString += ( Environment.NewLine ) + "-> " + optimizedDB[i];
					}
					ProgressControlsData( ApplicationTask.Optimize, TaskState.FinishedWithSuccess, KingNotesExist, ErrorString );
				}
				else
				{
					ErrorString = "Es wurde keine Datenbank gefunden!" + ( Environment.NewLine ) + ( Environment.NewLine ) +
										"Überprüfen Sie bitte die Datenbanken";
					ProgressControlsData( ApplicationTask.Optimize, TaskState.FinishedWithError, KingNotesExist, ErrorString );
				}	
			}
			else
			{
				mainForm.ManageControls( true, false, false );
				ProgressControlsData( ApplicationTask.Optimize, TaskState.FinishedWithError, KingNotesExist, ErrorString );
				BackupMan.ErrorString = "";
			}
		}


		
		/// <summary>
		/// Puts the form's progress panel into the view for State and fills its header and info
		/// text for Task. InProgress shows only the running indicator; a finished state shows the
		/// result picture, the info label and the close button. InfoMessage is shown for errors and
		/// for Optimize success, while Backup and Recovery success build their own text.
		/// </summary>
		internal static void ProgressControlsData( ApplicationTask Task, TaskState State, bool BackupKingNotesData, string InfoMessage )
		{
			CurrentProgressState = State;
			
			string InfoText="";
			if( State == TaskState.InProgress )
			{
				RefreshFormView( false, false, true );
				switch( Task )
				{
					case ApplicationTask.Backup:
						mainForm.lblProgressHeader.Text = "Sicherung wird angelegt";
						break;
					case ApplicationTask.Optimize:
						mainForm.lblProgressHeader.Text = "Datenbanken werden optimiert";
						break;
					case ApplicationTask.Recovery:
						mainForm.lblProgressHeader.Text = "Daten werden wiederhergestellt";
						break;
					default:
						mainForm.lblProgressHeader.Text = "";
						break;
				}
			}

			if( State == TaskState.FinishedWithSuccess )
			{
				RefreshFormView( true, false, false );

				switch( Task )
				{
					case ApplicationTask.Backup:
						mainForm.lblProgressHeader.Text = "Backup durchgeführt";
						InfoText = "Folgende Sicherungen wurden angelegt:" + ( Environment.NewLine );

						// Example: with BackupWelleNexData set, NetworkPath empty, KingNotes
						// requested and ValneRiaNetworkPath set, the lines are WelleNex LOKAL,
						// KingNotes LOKAL and KingNotes NETZWERK; the network lines depend only on
						// the configured paths.
						if( Generic.BackupWelleNexData )
						{
							//WELLENEX-BACKUP
							InfoText += Environment.NewLine + "--> WelleNex-Sicherung LOKAL";
							if( PublicCode.MainInfo.NetworkPath != "" )
							{
								InfoText += Environment.NewLine + "--> WelleNex-Sicherung NETZWERK";
							}
							//KINGNOTES-BACKUP
							if( BackupKingNotesData )
							{
								InfoText += Environment.NewLine + "--> KingNotes-Sicherung LOKAL";

								if( PublicCode.MainInfo.ValneRiaNetworkPath != "" )
								{
									InfoText += Environment.NewLine + "--> KingNotes-Sicherung NETZWERK";
								}
							}
						}
						else
						{
							//KINGNOTES-BACKUP
							InfoText += Environment.NewLine + "--> KingNotes-Sicherung LOKAL";
							if( PublicCode.MainInfo.ValneRiaNetworkPath != "" )
							{
								InfoText += Environment.NewLine + "--> KingNotes-Sicherung NETZWERK";
							}
						}

						break;
					case ApplicationTask.Recovery:
						mainForm.lblProgressHeader.Text = "Wiederherstellung durchgeführt";
						InfoText = "Die Wiederherstellung wurde " + ( Environment.NewLine ) + "erfolgreich abgeschlossen!";
						break;
					case ApplicationTask.Optimize:
						mainForm.lblProgressHeader.Text = "Datenbankoptimierung durchgeführt";
						InfoText = InfoMessage;
						break;
					default:
						break;
				}
			}

			if( State == TaskState.FinishedWithError )
			{
				RefreshFormView( false, true, false );
				mainForm.lblProgressHeader.Text = "Aktion nicht erfolgreich";
				InfoText = "Hinweis:" + ( Environment.NewLine ) + ( Environment.NewLine ) + InfoMessage;
			}

			// INFO FIELD

			mainForm.lblProgressInfo.Text = InfoText;
			// Restores the default cursor after every report.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The close button and info label appear whenever either result picture is shown, and the
		/// progress indicator is started or stopped to match its visibility.
		/// </summary>
		private static void RefreshFormView( bool ShowPicSuccess, bool ShowPicFailure, bool ShowProgressIndicator )
		{
			mainForm.btnCloseAll.Visible = ( ShowPicSuccess || ShowPicFailure );

			mainForm.lblProgressInfo.Visible = ( ShowPicSuccess || ShowPicFailure );
			mainForm.picFailure.Visible = ShowPicFailure;
			mainForm.picSuccess.Visible = ShowPicSuccess;
			mainForm.progressIndicator1.Visible = ShowProgressIndicator;

			if( ShowProgressIndicator )
			{
				mainForm.progressIndicator1.Start();
			}
			else
			{
				mainForm.progressIndicator1.Stop();
			}
		}


		/// <summary>
		/// Backup Verzeichnis auf Existenz des Backup Files prüfen
		/// </summary>
		/// <param name="LocalBackupPath">Lokales Backup Verzeichnis</param>
		/// <returns>Hinweistext, leer wenn keine Datei vorhanden ist</returns>
		private static string CheckIfFileAlreadyExist( string LocalBackupPath, bool BackupKingNotesData )
		{
			#region CHECK FILE//
			// Template for the overwrite prompt: {0} takes the file name or names, {1} the verb
			// "ist" or "sind", and {2} the plural ending, so "Datei{2}" becomes "Dateien" for two
			// files.
			string _messageTextDescription = "Die Datei '{0}'" + ( Environment.NewLine ) + "{1} in diesem Ordner bereits vorhanden!"
							+ ( Environment.NewLine ) + ( Environment.NewLine ) + "Wollen Sie die vorhandene Datei{2} überschreiben?      ";
            string messageBoxDescription = "";
            // Without KingNotes only the WelleNex zip is checked; otherwise both are checked and
            // the names that are found are joined.
            if ( BackupKingNotesData == false )
            {
                //CHECK WELLENEX//
				if(System.IO.File.Exists(System.IO.Path.Combine(LocalBackupPath,PublicCode.ZIPFileName)))
				{
					messageBoxDescription = String.Format( _messageTextDescription, PublicCode.ZIPFileName, "ist", "" );
                
				}
			}
			else
            {
                int _found_files = 0;
                string _file_desc = "";
                //CHECK WELLENEX//
				if(System.IO.File.Exists(System.IO.Path.Combine(LocalBackupPath,PublicCode.ZIPFileName)))
                {
                    _found_files++;
                    _file_desc = PublicCode.ZIPFileName;
                }
                //CHECK KINGNOTES//
				if(System.IO.File.Exists(System.IO.Path.Combine(LocalBackupPath,PublicCode.ZIPFileNameValneRia)))
                {
                    if (_found_files == 0)
                    {
                        _file_desc = PublicCode.ZIPFileNameValneRia; 
                    }
                    else
                    {
                        // Example: when both zips exist, _file_desc becomes "A'" + newline + "und
                        // 'B", and the template's quotes around {0} turn this into 'A' and 'B' on
                        // two lines.
                        _file_desc = _file_desc + "'" + Environment.NewLine + "und '" + PublicCode.ZIPFileNameValneRia; 
                    }
                    _found_files++;
                }
                //FORMAT//
                if (_found_files == 1)
                {
                    messageBoxDescription = String.Format( _messageTextDescription, _file_desc, "ist","");
                }
                else if (_found_files == 2)
                {
                    messageBoxDescription = String.Format( _messageTextDescription, _file_desc, "sind","en");
                }
            }
			#endregion
			// An empty string means no existing file was found, and CreateBackup then skips the
			// prompt.
			return ( messageBoxDescription );
		}

		/// <summary>
		/// Installationsverzeichnis der Anwendung ermitteln
		/// </summary>
		public static string GetApplicationPath( string Application )
		{
			// Unknown names return an empty string.
			string appPath = "";
			if( Application == "WelleNex" )
			{
				appPath = PublicConst.WELLENEX_APP_PATH;
			}
			else if( Application == "KingNotes" )
			{
				// KingNotes is taken as a sibling of the WelleNex folder. A path with no separator
				// makes LastIndexOf return -1, and Substring then throws.
				appPath = PublicConst.WELLENEX_APP_PATH.Substring( 0, PublicConst.WELLENEX_APP_PATH.LastIndexOf( Path.DirectorySeparatorChar ) ) + Path.DirectorySeparatorChar + "KingNotes";
			}
			return appPath;
		}

		#endregion
	}

	#endregion
}
