using System;
using System.Linq;

namespace WelleNex.BusinessLayer.Helpers
{
    public static class VersionExtensions
    {
        /// <summary>
        /// Versionsnummer für die Anzeige ohne Revision, z.B. "7.0.1.0" wird "7.0.1".
        /// </summary>
        public static string ToFormatVersion(this string version)
        {
            return string.Join(".", version.Split('.').Take(3));
        }
    }
}
