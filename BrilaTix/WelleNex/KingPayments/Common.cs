using System.Windows.Forms;
using WelleNex.BrinoLix;

namespace WelleNex.KingPayments
{
    /// <summary>
    /// Contains common functionality for WelleNex.
    /// </summary>
    public static class Common
    {
        static MainForm _FormMain = null;
        /// <summary>
        /// Each set replaces the shared main window reference; null is accepted and stored
        /// unchanged.
        /// </summary>
        public static MainForm FormMain
        {
            set { _FormMain = value; }
        }
    }

}
