/*
 * Reads and writes TeamworkCategory records in a Jet (Access) database table through the
 * OleDbDataAccess base class, building SQL text with String.Format. Each public method opens its
 * own connection and closes it in a finally block. Writes run inside a transaction that is rolled
 * back before the exception is rethrown. Inserts first create the table if it does not exist.
 * Reads turn rows into objects through the private get(DataTable), which logs and skips rows that
 * fail to convert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Xml.Serialization;


namespace WelleNex.BusinessLayer.Teamwork
{
    public class TeamworkCategoryAccess : WelleNex.DataAccessLayer.OleDbDataAccess
    {
        /// <summary>
        /// Used by delete, check_table and the existence check in save; the other SQL strings spell
        /// the table name out literally, so a rename must touch them too.
        /// </summary>
        const string TABLE_NAME = "TeamworkCategory";
        /// <summary>
        /// Only builds a Jet 4.0 OLE DB connection string for the given file path; no connection is
        /// opened until a method runs.
        /// </summary>
        public TeamworkCategoryAccess(string db_path)
        {
            string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;" +
                                                "Data Source={0};" +
                                                "Persist Security Info=False", db_path);
            ConnString = connString;
        }

        public int save(TeamworkCategory category)
        {
            return save(category, false);
        }

        public int save_get_identity(TeamworkCategory category)
        {
            return save(category, true);
        }

        public int update(TeamworkCategory category)
        {
            int result = -1;
            try
            {
                OpenConnection();
                // Name goes through CleanSql before being quoted. Index, the Icon cast to int, and
                // ID go in as bare numbers. Index is bracketed because INDEX is a reserved word in
                // Jet SQL.
                string sql = String.Format("update TeamworkCategory set Name='{0}',[Index]={1},Icon_ID={2} where ID={3}",
                                            category.Name.CleanSql(),
                                            category.Index,
                                            (int)category.Icon,
                                            category.ID);
                BeginTrans();
                result = ExecuteTransactionNonQuery(sql);
                CommitTrans();
            }
            catch
            {
                // Rollback runs before the rethrow, and the finally block still closes the
                // connection afterwards.
                Rollback();
                throw;
            }
            finally
            {
                CloseConnection();
            }
            return result;
        }

        /// <summary>
        /// Tries update first. If it reports zero or fewer rows (for example, ID 7 does not exist
        /// yet), it inserts instead and returns save's result. The insert ignores category.ID,
        /// because the database assigns a new counter value.
        /// </summary>
        public int try_update_save(TeamworkCategory category)
        {
            int result = -1;
            result = update(category);
            if (result > 0)
                return result;
            else
            {
                result = save(category);
                return result;
            }
        }

        public int delete(int id)
        {
            int result = -1;
            try
            {
                // id is an int, so formatting it into the SQL only ever inserts digits.
                string sql = String.Format("delete from {0} where ID ={1}", TABLE_NAME, id);
                OpenConnection();
                BeginTrans();
                result = ExecuteTransactionNonQuery(sql);
                CommitTrans();
            }
            catch
            {
                Rollback();
                throw;
            }
            finally
            {
                CloseConnection();
            }
            return result;
        }

        public TeamworkCategory get(int id)
        {
            TeamworkCategory result = null;
            try
            {
                string sql = string.Format("select * from TeamworkCategory where ID={0}", id);
                OpenConnection();
                DataTable table = this.GetDataTable(sql);

                List<TeamworkCategory> list = get(table);
                // When no row matches, this returns a fresh default TeamworkCategory instead of
                // null, so a miss cannot be detected by a null check.
                result = list.Count > 0 ? list[0] : new TeamworkCategory();
            }
            catch
            {
                throw;
            }
            finally
            {
                CloseConnection();
            }

            return result;
        }

        public List<TeamworkCategory> get()
        {
            List<TeamworkCategory> result = null;
            try
            {
                string sql = "select * from TeamworkCategory";
                OpenConnection();
                DataTable table = this.GetDataTable(sql);
                // If the table is empty, this is an empty list; rows that fail conversion are left
                // out.
                result = get(table);
            }
            catch
            {
                throw;
            }
            finally
            {
                CloseConnection();
            }
            return result;
        }

        public DataTable get_table()
        {
            DataTable result = null;
            try
            {
                string sql = "select * from TeamworkCategory";
                OpenConnection();
                // Returns the raw rows without mapping them and without skipping bad rows.
                result = this.GetDataTable(sql);
            }
            catch
            {
                throw;
            }
            finally
            {
                CloseConnection();
            }
            return result;
        }

        public void create_table()
        {
            // COUNTER makes ID an auto-increment primary key. Jet's long is a 32-bit integer,
            // which matches the int casts in get(DataTable).
            string cmd = "create table TeamworkCategory (" +
                "ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY" +
                ",Name text(255)" +
                ",[Index] long" +
                ",Icon_ID long" +
                ")";

            try
            {
                OpenConnection();
                BeginTrans();
                ExecuteTransactionNonQuery(cmd);
                CommitTrans();
            }
            catch
            {
                Rollback();
                throw;
            }
            finally
            {
                CloseConnection();
            }
        }

        public void check_table()
        {
            try
            {
                // This is the same check save performs; calling it up front only creates the table
                // early.
                bool exist = table_exist(TABLE_NAME);
                if (!exist)
                    create_table();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// result_flag chooses the return value. With false, it returns
        /// ExecuteTransactionNonQuery's result. With true, it returns
        /// InsertTransactionDataAndGetIdentity's result, which is the path save_get_identity uses.
        /// </summary>
        private int save(TeamworkCategory category, bool result_flag)
        {
            int result = -1;
            try
            {
                // This runs before OpenConnection, outside the insert transaction. A missing table
                // is therefore created and committed on its own, and a later rollback of the
                // insert does not remove it.
                bool exist = table_exist(TABLE_NAME);
                if (!exist)
                    create_table();
            }
            catch
            {
                throw;
            }

            try
            {
                OpenConnection();
                string sql = String.Format("insert into TeamworkCategory " +
                                      "(Name,[Index],Icon_ID)" +
                                      " values " +
                                      "('{0}',{1},{2})", category.Name.CleanSql(), category.Index, (int)category.Icon);
                BeginTrans();
                if (!result_flag)
                    result = ExecuteTransactionNonQuery(sql);
                else
                    result = InsertTransactionDataAndGetIdentity(sql);
                CommitTrans();
            }
            catch
            {
                Rollback();
                throw;
            }
            finally
            {
                CloseConnection();
            }
            return result;
        }


        /// <summary>
        /// Converts each row with direct casts. A DBNull in Name or Index, for example, throws
        /// InvalidCastException. That exception is logged with the table name and the ID read so
        /// far, and the row is skipped instead of aborting the whole read.
        /// </summary>
        private List<TeamworkCategory> get(DataTable table)
        {
            List<TeamworkCategory> list = new List<TeamworkCategory>();
            try
            {
                foreach (DataRow row in table.Rows)
                {
                    TeamworkCategory item = new TeamworkCategory();
                    try
                    {
                        item.ID = (int)row["ID"];
                        item.Index = (int)row["Index"];
                        item.Name = (string)row["Name"];
                        item.Icon = (TeamworkIcon)row["Icon_ID"];
                    }
                    catch (Exception ex)
                    {
                        string msg = String.Format("Fehler in table '{0}' mit der ID={1}",
                                                        TABLE_NAME,
                                                        item.ID);

                        WelleNex.ExceptionHandler.Handler.HandleException(msg, ex, false);
                        continue;

                    }
                    list.Add(item);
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
