using System;
using System.Globalization;

namespace WelleNex.BusinessLayer
{
    public static class Extensions
    {
        /// <summary>
        /// Text für ein '...'-Literal in SQL: ' wird verdoppelt, null wird "".
        /// </summary>
        public static string CleanSql(this string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Jet-Datumsliteral mit Uhrzeit, z.B. #03/07/2021 14:05:00#.
        /// </summary>
        public static string ToSQLDateLong(this DateTime value)
        {
            return value.ToString("'#'MM'/'dd'/'yyyy HH':'mm':'ss'#'", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Zeitspanne als [t.]hh:mm:ss (lesbar mit TimeSpan.Parse).
        /// </summary>
        public static string to_timeSpan_string(this TimeSpan value)
        {
            return value.ToString(value.Days != 0 ? @"d\.hh\:mm\:ss" : @"hh\:mm\:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "" für null und DBNull, sonst der Text des Werts.
        /// </summary>
        public static string DBNullStr(this object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>
        /// 0 für null und DBNull, sonst der Wert.
        /// </summary>
        public static object DBNullValue(this object value)
        {
            return value == null || value == DBNull.Value ? 0 : value;
        }

        /// <summary>
        /// Die Zahl im Text; 0 wenn der Text keine ganze Zahl ist.
        /// </summary>
        public static int ToInteger(this string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }

        /// <summary>
        /// Zahl als SQL-Text mit Dezimalpunkt.
        /// </summary>
        public static string FixDecimalPoint(this decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// MwSt-Satz für Texte, z.B. "19" oder "7,5".
        /// </summary>
        public static string ToFormatFormula(decimal vat)
        {
            return vat.ToString("0.##");
        }

        /// <summary>
        /// Text für den Druck: jeder Zeilenumbruch "\r\n" wird ein "\n"; null bleibt null.
        /// </summary>
        public static string ForLL(this string value)
        {
            return value == null ? null : value.Replace("\r\n", "\n");
        }
    }
}
