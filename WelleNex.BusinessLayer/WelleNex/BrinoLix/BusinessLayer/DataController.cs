using System;

namespace WelleNex.BrinoLix.BusinessLayer
{
    /// <summary>
    /// Builds the statistics data access over one data source for the report pages.
    /// </summary>
    public class DataController
    {
        private IStatisticData _StatisticMan;

        public IStatisticData StatisticMan { get { return _StatisticMan; } set { _StatisticMan = value; } }

        /// <summary>
        /// dataSource is the full path of the main.mdb. Only "Default" creates a data object.
        /// </summary>
        public DataController(String dataAccessComponent, String dataSource)
        {
            if (dataAccessComponent == "Default")
                _StatisticMan = new StatisticDataDefaultImpl(string.Format(AppInfo.WELLENEX_DB_PROVIDER, dataSource));
        }
    }
}
