using System;
using System.Windows.Forms;

namespace WelleNex.BrinoLix
{
    static class Program
    {
        /// <summary>
        /// Startet das Statistikfenster; es ist das Hauptfenster der Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            MainForm form = new MainForm();
            KingPayments.Common.FormMain = form;
            Application.Run(form);
        }
    }
}
