using System;
using System.IO;
using System.Windows.Forms;

namespace WelleNex.ExceptionHandler
{
    /// <summary>
    /// Schreibt Fehler in die Protokolldatei LogFiles/meldungen.txt im Programmordner.
    /// </summary>
    public static class Handler
    {
        /// <summary>
        /// Hängt eine Zeile "Version | Zeit | Meldung | Fehler" an; mit showMessage wird die
        /// Meldung zusätzlich angezeigt. Wirft nie.
        /// </summary>
        public static void HandleException(string message, Exception ex, bool showMessage)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, WelleNex.BusinessLayer.PublicConst.WELLENEX_LOGFILES_FOLDER);
            string line = string.Format("{0} | {1} | {2} | {3}", Application.ProductVersion, DateTime.Now, message, ex);
            try
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, WelleNex.BusinessLayer.PublicConst.MAIN_LOG_FILE), line.Replace(Environment.NewLine, " ") + Environment.NewLine);
            }
            catch (Exception)
            {
            }
            if (showMessage)
                MessageBox.Show(message + Environment.NewLine + ex.Message, WelleNex.BusinessLayer.PublicConst.FULL_APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
