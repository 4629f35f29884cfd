/*
 * Base for page factories: CreateBusinessPage only forwards type and info to the abstract
 * InitPage, which each subclass implements to build the page. DataAccessType and DataSource are
 * public fields not read here.
 */
using System.Collections;

namespace WelleNex.BrinoLix.BusinessLayer
{
    public abstract class PageMaker
    {
        #region Variablen
        
        public string DataAccessType;
        public string DataSource;

        #endregion
        
        #region CreateBusinessPage

        public BusinessPage CreateBusinessPage(string type, Hashtable info)
        {
            var businessPage = InitPage(type, info);
            return businessPage;
        }

        public abstract BusinessPage InitPage(string type, Hashtable info);
        #endregion

    }
}
