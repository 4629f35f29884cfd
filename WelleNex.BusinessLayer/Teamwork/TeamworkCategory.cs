/*
 * Plain property holder for one category record, with no logic of its own; every property can be
 * read and set freely.
 */
namespace WelleNex.BusinessLayer.Teamwork
{
    /// <summary>
    /// Eine Teamwork-Kategorie (Tabelle TeamworkCategory).
    /// </summary>
    public class TeamworkCategory
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
        public TeamworkIcon Icon { get; set; }
    }
}
