using System;

namespace WelleNex.BusinessLayer.Teamwork
{
    /// <summary>
    /// Eine Zeitbuchung eines Mitarbeiters zu einem Teamwork-Eintrag (Tabelle TeamworkTimePerEntry).
    /// Bill_ID -1 heißt: noch nicht verrechnet.
    /// </summary>
    public class TeamworkTimePerEntry
    {
        public TeamworkTimePerEntry()
        {
            Bill_ID = -1;
        }

        public int ID { get; set; }
        public int Entry_ID { get; set; }
        public int Employee_ID { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Dauer der Buchung (Spalte [Period]).
        /// </summary>
        public TimeSpan Peroid { get; set; }
        public string Work { get; set; }
        public bool Cleared { get; set; }
        public int Bill_ID { get; set; }
    }
}
