namespace WelleNex.BusinessLayer.Teamwork
{
    /// <summary>
    /// Verknüpfung eines Teamwork-Eintrags mit einem Kunden, Artikel, Lieferanten oder einer ihrer
    /// Gruppen (Tabelle TeamworkZuordnung). Value hält das beim Lesen geladene Objekt.
    /// </summary>
    public class TeamworkZuordnung
    {
        public int ID { get; set; }
        public int Entry_ID { get; set; }
        public int Community_ID { get; set; }
        public Communitys Token { get; set; }
        public object Value { get; set; }
    }
}
