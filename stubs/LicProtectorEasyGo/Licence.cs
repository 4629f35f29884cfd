// Stand-in for the licence server component LicProtectorEasyGo, which has a serial number checked
// by the licence server. That server can't be had here, so every serial number is refused: no
// number, key, setting or date passes the check.
namespace LicProtectorEasyGo
{
    public class Licence
    {
        /// <summary>
        /// Asks the licence server to activate the serial number; true when it was accepted.
        /// </summary>
        public bool ActivateSerial(string serialNumber)
        {
            return false;
        }
    }
}
