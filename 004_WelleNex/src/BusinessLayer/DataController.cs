namespace WelleNex.BusinessLayer
{
    /// <summary>
    /// Hält den GenericManager für freie Abfragen auf einer main.mdb.
    /// </summary>
    public class DataController
    {
        private const string CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False";

        public GenericManager GenericMan { get; private set; }

        /// <summary>
        /// mdbPath ist der volle Pfad der Datenbankdatei.
        /// </summary>
        public void InitGenericManager(string mdbPath)
        {
            GenericMan = new GenericManager(string.Format(CONNECTION_STRING, mdbPath));
        }
    }
}
