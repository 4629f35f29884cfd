/*
 * Defines the BusinessPage named "Eingang". The constructor stores the given info table and data
 * controller, then sets Properties to an empty list and Fields to an empty DataTable, because
 * neither builder method adds anything.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace WelleNex.BrinoLix.BusinessLayer
{
    public class Muster : BusinessPage
    {
        public Muster(Hashtable info, DataController datController)
        {
            Name = "Eingang";
            Info = info;
            DatController = datController;
            Properties = GetProperties();
            Fields = GetFields();
        }

        #region GetProperties
        private List<BusinessPageData> GetProperties()
        {
            var props = new List<BusinessPageData>();
            
            return props;
        }
        #endregion

        #region GetFields

        private DataTable GetFields()
        {
            var fields = new DataTable();
            
            return fields;
        }
        #endregion 
    }
}
