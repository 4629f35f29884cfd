/*
 * Stores goods receipts and their product lines in two tables of a Jet database reached over OLE
 * DB, and maps rows back into Wareneingang and WareneingangProdukt objects. Each public method
 * opens the inherited connection and wraps writes in a transaction. On error it rolls back and
 * rethrows, and it closes the connection in finally. The private helpers GetProdukte,
 * Update_Product and Save_product open nothing themselves: they run on the connection and
 * transaction their caller already holds, so they belong inside such a block. Lines point to their
 * header through Wareneingang_ID, and save fills that link from the new header ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using WelleNex;
using WelleNex.DataAccessLayer;
using System.Data;
using WelleNex.ExceptionHandler;

namespace WelleNex.BusinessLayer
{
    public class WareneingangDal : OleDbDataAccess
    {
        private const string WARENEINGANG_TABLE_NAME = "Wareneingang";
        private const string WProdukte_TABLE_NAME = "WareneingangProdukte";
        public string WareneingangTablename 
        { 
            get { 
                return WARENEINGANG_TABLE_NAME;
            } 
        }
        public string WProdukteTablename
        {
            get
            {
                return WProdukte_TABLE_NAME;
            }
        }

        /// <summary>
        /// Only sets the connection string, with db_path inserted as is into the Data Source part.
        /// No connection opens until a method calls OpenConnection.
        /// </summary>
        public WareneingangDal(string db_path)
        {
            string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", db_path);
            this.ConnString = connString;
        }

        #region Tabellen create:
        public void create_table_wprodukte()
        {
            // COUNTER makes ID an auto-number key. decimal(9,4) keeps four decimal places and at
            // most five digits before the point, so 99999.9999 is the largest quantity.
            string sql = "create table WareneingangProdukte (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Wareneingang_ID long,Produkt_ID long,Menge decimal(9,4))";
            try
            {
                base.OpenConnection();
                base.BeginTrans();
                base.ExecuteTransactionNonQuery(sql);
                base.CommitTrans();

            }
            catch
            {
                // Rolling back and then rethrowing leaves the failure to the caller, and finally
                // still closes the connection.
                base.Rollback();
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
        }

        public void create_table_wareneingang()
        {
            // Datum defaults to NOW() when an insert leaves it out. Kommentar and Lieferant hold
            // up to 255 characters.
            string sql = "create table Wareneingang (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Bestellung_ID long,Datum DATETIME NOT NULL DEFAULT NOW(),[Kommentar] text(255),[Lieferant] text(255))";
            try
            {
                base.OpenConnection();
                base.BeginTrans();
                base.ExecuteTransactionNonQuery(sql);
                base.CommitTrans();

            }
            catch
            {
                base.Rollback();
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
        }

        /// <summary>
        /// Creates whichever of the two tables is missing, each in its own connection and
        /// transaction, so one can be created while the other already exists.
        /// </summary>
        public void check_table()
        {
            try
            {
                bool exist_wareneingang = base.table_exist(WARENEINGANG_TABLE_NAME);
                bool exist_produkte = base.table_exist(WProdukte_TABLE_NAME);

                if (!exist_wareneingang) create_table_wareneingang();
                if (!exist_produkte) create_table_wprodukte();
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Select
        /// <summary>
        /// Loads all headers, then runs one more query per header for its lines on the same open
        /// connection. An empty table gives an empty list.
        /// </summary>
        public List<Wareneingang> GetAll()
        {
            List<Wareneingang> l = null;
            try
            {
                string sql = string.Format("select * from Wareneingang");
                base.OpenConnection();
                DataTable table = base.GetDataTable(sql);
                l = get_wareneingang(table);
                foreach(Wareneingang w in l)
                {
                    w.Produkte = GetProdukte(w.ID);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
            return l; 
        }

        public Wareneingang Get(int id)
        {
            Wareneingang l = null;
            try
            {
                string sql = string.Format("select * from Wareneingang where ID={0}", id);
                base.OpenConnection();
                DataTable table = base.GetDataTable(sql);
                List<Wareneingang> list = get_wareneingang(table);
                // An unknown ID returns null at once, and the finally block still closes the
                // connection.
                if (list.Count > 0) l = list[0]; else return null;
                l.Produkte = GetProdukte(id);
            }
            catch
            {
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
            return l;
        }

        /// <summary>
        /// Runs on the connection the caller opened and closes nothing, so it only works inside
        /// GetAll or Get.
        /// </summary>
        private List<WareneingangProdukt> GetProdukte(int wid)
        {
            string sql = string.Format("select * from WareneingangProdukte where Wareneingang_ID={0}", wid);
            DataTable table = base.GetDataTable(sql);
            return get_produkt(table);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Returns the value that ExecuteTransactionNonQuery gives for the delete. The start value
        /// of -1 is never returned, because every failure rethrows.
        /// </summary>
        public int delete_product(int id)
        {
            int ret = -1;
            try
            {
                string sql = string.Format("delete from {0} where ID ={1}", WProdukte_TABLE_NAME, id);
                base.OpenConnection();
                base.BeginTrans();
                ret = base.ExecuteTransactionNonQuery(sql);
                base.CommitTrans();
            }
            catch
            {
                base.Rollback();
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
            return ret;
        }

        /// <summary>
        /// Removes every line of one delivery by its Wareneingang_ID and leaves the header row in
        /// place.
        /// </summary>
        public int delete_all_products(int wid)
        {
            int ret = -1;
            try
            {
                string sql = string.Format("delete from {0} where Wareneingang_ID={1}", WProdukte_TABLE_NAME, wid);
                base.OpenConnection();
                base.BeginTrans();
                ret = base.ExecuteTransactionNonQuery(sql);
                base.CommitTrans();
            }
            catch
            {
                base.Rollback();
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
            return ret;
        }

        /// <summary>
        /// With products false, only the header row is deleted, and its lines keep their
        /// Wareneingang_ID.
        /// </summary>
        public int delete_wareneingang(int id, bool products = false)
        {
            int ret = -1;
            try
            {
                string sql = string.Format("delete from {0} where ID ={1}", WARENEINGANG_TABLE_NAME, id);
                // The product lines are deleted and committed in their own transaction and
                // connection before the delivery row. If the delivery delete then fails, the
                // rollback does not bring the lines back.
                if (products) delete_all_products(id);
                base.OpenConnection();
                base.BeginTrans();
                ret = base.ExecuteTransactionNonQuery(sql);
                base.CommitTrans();
            }
            catch
            {
                base.Rollback();
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
            return ret;
        }
        #endregion

        #region Update:

        /// <summary>
        /// Runs inside the caller's transaction. Menge uses the invariant culture, so 2.5 is
        /// written as 2.5 and not as 2,5, which the SQL would read as two values.
        /// </summary>
        private int Update_Product(WareneingangProdukt pro)
        {
            string sql = string.Format("UPDATE WareneingangProdukte SET [Wareneingang_ID]={0},[Produkt_ID]={1},[Menge]={2} WHERE [ID]={3}",
                pro.Wareneingang_ID, pro.Produkt_ID, pro.Menge.ToString(System.Globalization.CultureInfo.InvariantCulture), pro.ID);
            return base.ExecuteTransactionNonQuery(sql);
        }

        /// <summary>
        /// The header and all lines change in one transaction, so a failing line undoes the header
        /// update too. Only rows whose ID matches a line are changed; nothing is inserted or
        /// deleted here. The returned count covers the header update alone.
        /// </summary>
        public int Update(Wareneingang war)
        {
            int ret = -1;
            try
            {
                base.OpenConnection();
                string sql = string.Format("UPDATE Wareneingang SET [Bestellung_ID]={0},[Datum]={1},[Kommentar]='{2}',[Lieferant]='{3}' WHERE [ID]={4}",
                    war.Bestellung_ID, war.Datum.ToSQLDateLong(), war.Kommentar.CleanSql(), war.Lieferant.CleanSql(), war.ID);

                base.BeginTrans();
                ret = base.ExecuteTransactionNonQuery(sql);

                foreach (var p in war.Produkte)
                {
                    Update_Product(p);
                }
                
                base.CommitTrans();
            }
            catch
            {
                base.Rollback();
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
            return ret;
        }
        #endregion

        #region save
        private int Save_product(WareneingangProdukt pro)
        {
            // Menge is formatted with the invariant culture for the same reason as in
            // Update_Product.
            string sql = string.Format("INSERT INTO WareneingangProdukte ([Wareneingang_ID],[Produkt_ID],[Menge]) VALUES ({0},'{1}',{2});",
                pro.Wareneingang_ID, pro.Produkt_ID, pro.Menge.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return base.ExecuteTransactionNonQuery(sql);
        }
        /// <summary>
        /// check_table runs first and opens and closes its own connection, so it must finish before
        /// this method opens the connection it uses for the inserts.
        /// </summary>
        public int save(Wareneingang war)
        {
            int ret = -1;
            this.check_table();
            try
            {
                base.OpenConnection();
                string sql = string.Format("INSERT INTO Wareneingang ([Bestellung_ID],[Datum],[Kommentar],[Lieferant]) VALUES ({0},{1},'{2}','{3}');",
                    war.Bestellung_ID, war.Datum.ToSQLDateLong(), war.Kommentar.CleanSql(), war.Lieferant.CleanSql());

                base.BeginTrans();
                // The new auto-number ID is read inside the same transaction and becomes the
                // return value.
                ret = base.InsertTransactionDataAndGetIdentity(sql);
                war.ID = ret;

                foreach (var p in war.Produkte)
                {
                    // Each line is linked to the new header before it is inserted, overwriting any
                    // Wareneingang_ID it carried. The caller's objects keep these IDs afterwards.
                    p.Wareneingang_ID = war.ID;
                    Save_product(p);
                }

                base.CommitTrans();
            }
            catch
            {
                base.Rollback();
                throw;
            }
            finally
            {
                base.CloseConnection();
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Maps each row to a Wareneingang with direct casts. A row whose cast fails, for example
        /// on a DBNull in Kommentar, is reported through Handler.HandleException and left out, so
        /// the list can be shorter than the table.
        /// </summary>
        private List<Wareneingang> get_wareneingang(DataTable table)
        {
            List<Wareneingang> list = new List<Wareneingang>();
            try
            {
                foreach (DataRow row in table.Rows)
                {
                    Wareneingang wareneingang = new Wareneingang();
                    try
                    {
                        wareneingang.ID = (int)row["ID"];
                        wareneingang.Bestellung_ID = (int)row["Bestellung_ID"];
                        wareneingang.Datum = (DateTime)row["Datum"];
                        wareneingang.Kommentar = (string)row["Kommentar"];
                        wareneingang.Lieferant = (string)row["Lieferant"];
                    }
                    catch (Exception ex)
                    {
                        // The ID in the message is whatever was set before the failing cast, so a
                        // failure on ID itself shows the object's unset value.
                        string msg = string.Format("Fehler in table '{0}' mit der ID={1}", WARENEINGANG_TABLE_NAME, wareneingang.ID);
                        Handler.HandleException(msg, ex, false);  
                        continue;
                    }

                    list.Add(wareneingang);
                }
            }
            catch
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Product lines follow the same mapping rule: ID fields must come back as int and Menge as
        /// decimal, otherwise the row is reported and skipped.
        /// </summary>
        private List<WareneingangProdukt> get_produkt(DataTable table)
        {
            List<WareneingangProdukt> list = new List<WareneingangProdukt>();
            try
            {
                foreach (DataRow row in table.Rows)
                {
                    WareneingangProdukt produkt = new WareneingangProdukt();
                    try
                    {
                        produkt.ID = (int)row["ID"];
                        produkt.Wareneingang_ID = (int)row["Wareneingang_ID"];
                        produkt.Produkt_ID = (int)row["Produkt_ID"];
                        produkt.Menge = (decimal)row["Menge"];
                    }
                    catch (Exception ex)
                    {
                        string msg = string.Format("Fehler in table '{0}' mit der ID={1}", WProdukte_TABLE_NAME, produkt.ID);
                        Handler.HandleException(msg, ex, false);
                        continue;
                    }

                    list.Add(produkt);
                }
            }
            catch
            {
                throw;
            }
            return list;
        }
    }
}
