/*
 * Starts the Windows Forms application with visual styles and opens MainForm, passing the first
 * command-line argument, or an empty string when none is given.
 */
using System;
using System.Windows.Forms;

namespace WelleNex.JalreLia
{
	/// <summary>
	/// Programm Hauptklasse
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Anwendungshaupteintrittspunkt.
		/// </summary>
		[STAThread]
		static void Main( string[] args )
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );
			string sParam="";
			if(args.Length>0)
			{
				sParam=args[0];
			}
			Application.Run( new MainForm(sParam) );
		}
	}
}
