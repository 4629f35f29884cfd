/*
 * Carries a data-access error together with the query text it concerns, and puts that query ahead
 * of the usual exception text when printed.
 */
using System;

namespace WelleNex.DataAccessLayer
{
    public class GenericDalException : ApplicationException
    {
        /// <summary>
        /// Stays null when one of the first two constructors is used; ToString then shows an empty
        /// query section.
        /// </summary>
        public string QueryCode;

        public GenericDalException()
        {
        }

        public GenericDalException(string message) : base(message)
        {
        }

        public GenericDalException(string message, string queryCode) : base(message)
        {
            QueryCode = queryCode;
        }

        public GenericDalException(string message, Exception innerException, string queryCode) : base(message, innerException)
        {
            QueryCode = queryCode;
        }

        public override string ToString()
        {
            // Query text first, then a blank line, then the base text with type, message, inner
            // exception and stack trace.
            String s = "Betroffene Abfrage:\n" + QueryCode + "\n\n";
            s += base.ToString();
            return s;
        }
    }
}
