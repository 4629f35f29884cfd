/*
 * Runs the migration window as a Windows Forms application on an STA thread, enabling visual
 * styles before the form is shown.
 */
using System;
using System.Windows.Forms;

namespace WelleNex.Migration
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMigration());
        }
    }
}
