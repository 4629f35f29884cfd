namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Ein Textbaustein (Tabelle StandardTexts): Kategorie (StandardTextsManager.Categorys), Name
    /// (Key) und Text (Val).
    /// </summary>
    public class StandardTexts
    {
        public int ID { get; set; }
        public string Category { get; set; }
        public string Key { get; set; }
        public string Val { get; set; }
    }
}
