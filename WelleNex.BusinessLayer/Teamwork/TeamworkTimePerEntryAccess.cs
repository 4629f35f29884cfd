/*
 * Reads and writes rows of the TeamworkTimePerEntry table in a Jet database through the
 * OleDbDataAccess base, mapping them to and from TeamworkTimePerEntry objects. The constructor
 * sets the connection string and creates the table if table_exist reports it absent, and save and
 * the two bill-ID updates repeat that check. The insert, update, delete, create and read methods
 * each open the connection and close it in finally. Writes run inside a transaction that is rolled
 * back, with the error rethrown, on failure. List reads go through the private get(DataTable),
 * which adds Bill_ID to older tables before mapping rows and skips rows that fail to convert.
 */
using System;
using System.Data;
using System.Collections.Generic;
using WelleNex.DataAccessLayer;
using WelleNex.ExceptionHandler;

namespace WelleNex.BusinessLayer.Teamwork
{
    public class TeamworkTimePerEntryAccess : OleDbDataAccess
    {
        /// <summary>
        /// Used by some statements, but update, get(int), get_table, create_table,
        /// EnsureBillIdColumn and the insert write the table name out literally, so a rename must
        /// change both.
        /// </summary>
        private const string TABLE_NAME = "TeamworkTimePerEntry";

        //Properties
        public string Tablename
        {
            get { return TABLE_NAME; }
        }

        //Methods
        public TeamworkTimePerEntryAccess(string db_path)
        {
            string ConString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False", db_path);
            ConnString = ConString;
            // Runs inside the constructor, so errors from the existence check or from creating the
            // table propagate out of construction.
            check_table();
        }

        public int save(TeamworkTimePerEntry time)
        {
            return save(time, false);
        }

        public int save_get_identity(TeamworkTimePerEntry time)
        {
            return save(time, true);       
        }

        /// <summary>
        /// Matches on time.ID and overwrites the seven other columns, using the same date, period
        /// and text conversions as the insert; unlike save it does not call check_table first.
        /// </summary>
        public int update(TeamworkTimePerEntry time)
        {
            int result = -1;
            try
            {
                OpenConnection();
                string sql = string.Format("update TeamworkTimePerEntry set [Employee_ID]={0},[Date]={1},[Period]='{2}',[Work]='{3}',[Cleared]={4},[Entry_ID]={5},[Bill_ID]={6} where ID={7}", 
                    time.Employee_ID, time.Date.ToSQLDateLong(), time.Peroid.to_timeSpan_string() , time.Work.CleanSql(), time.Cleared, time.Entry_ID, time.Bill_ID, time.ID);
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

        /// <summary>
        /// billId is the value matched, not the one written: every row whose Bill_ID equals it is
        /// set to -1, the value EnsureBillIdColumn gives old rows. Example: updateBillId(42) turns
        /// all rows with Bill_ID 42 into -1 and leaves Cleared unchanged.
        /// </summary>
        public int updateBillId(int billId) {
            int result = -1;
            check_table();
            try {
                OpenConnection();
                string sql = string.Format("update {0} set [Bill_ID]={1} where Bill_ID={2}", TABLE_NAME, -1, billId);
                BeginTrans();
                result = ExecuteTransactionNonQuery(sql);
                CommitTrans();
            }
            catch {
                Rollback();
                throw;
            }
            finally {
                CloseConnection();
            }
            return result;
        }

        /// <summary>
        /// Same match and reset as updateBillId, and it also writes Cleared, which string.Format
        /// renders as the text False.
        /// </summary>
        public int updateBillIdAndCleared(int billId) {
            int result = -1;
            check_table();
            try {
                OpenConnection();
                string sql = string.Format("update {0} set [Cleared]={1}, [Bill_ID]={2} where Bill_ID={3}", TABLE_NAME, false, -1, billId);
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

        /// <summary>
        /// Tries the update by ID first and inserts only when the update's result is not above 0.
        /// An inserted row gets a new COUNTER value as its ID, not time.ID, because the insert
        /// leaves ID out.
        /// </summary>
        public int try_update_save(TeamworkTimePerEntry time)
        {
            int result= -1;

            result = update(time);

            if (result > 0)
            {
                return result;
            }

            result = save(time);

            return result;
        }

        public int delete(int id)
        {
            int result = -1;
            try 
	        {	        
                string sql = string.Format("delete from {0} where ID ={1}", TABLE_NAME, id);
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

        /// <summary>
        /// Returns null when no row has the ID, and also when that row fails to convert, because
        /// get(DataTable) then skips it.
        /// </summary>
        public TeamworkTimePerEntry get(int id)
        {
            TeamworkTimePerEntry time = null;
            
            try {
                string sql = string.Format("select * from TeamworkTimePerEntry where ID={0}", id);
                OpenConnection();
                DataTable table = GetDataTable(sql);
                List<TeamworkTimePerEntry> data = get(table);
                if(data.Count > 0)
                    time = data[0];
            }
            catch {
                throw;
            }
            finally {
                CloseConnection();
            }
            return time;
        }




        /// <summary>
        /// Returns an empty list rather than null when nothing matches, because get(DataTable)
        /// always creates a list; get_entry_times_employee works the same way on Employee_ID.
        /// </summary>
        public List<TeamworkTimePerEntry> get_entry_times(int entry_id)
        {
            List<TeamworkTimePerEntry> TimeList = null;

            try
            {
                string sql = string.Format("select * from {0} where Entry_ID={1}", TABLE_NAME, entry_id);
                OpenConnection();
                DataTable table = GetDataTable(sql);
                TimeList = get(table);
            }
            catch
            {
                throw;
            }
            finally
            {
                CloseConnection();
            }
            return TimeList;
        }

        public List<TeamworkTimePerEntry> get_entry_times_employee(int employee_id)
        {
            List<TeamworkTimePerEntry> TimeList = null;

            try
            {
                string sql = string.Format("select * from {0} where Employee_ID={1}", TABLE_NAME, employee_id);
                OpenConnection();
                DataTable table = GetDataTable(sql);
                TimeList = get(table);
            }
            catch
            {
                throw;
            }
            finally
            {
                CloseConnection();
            }
            return TimeList;
        }



        /// <summary>
        /// Returns every row unmapped, without the Bill_ID column check that the list methods
        /// apply.
        /// </summary>
        public DataTable get_table()
        {
            DataTable table = null;

            try
            {
                string sql = string.Format("select * from TeamworkTimePerEntry");
                OpenConnection();
                table = GetDataTable(sql);
            }
            catch
            {
                throw;
            }
            finally
            {
                CloseConnection();
            }
            return table;
        }

        /// <summary>
        /// ID is an auto-numbering COUNTER primary key and Date is the only NOT NULL column. Period
        /// holds up to 15 characters and Work up to 255, and Bill_ID is part of the table, so new
        /// tables never need EnsureBillIdColumn.
        /// </summary>
        public void create_table()
        {
            string sql = "create table TeamworkTimePerEntry (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Entry_ID long,Employee_ID long,[Date] DATETIME NOT NULL,[Period] text(15),[Work] text(255),[Cleared] YESNO,[Bill_ID] long)";

            try
            {
                OpenConnection();
                BeginTrans();
                ExecuteTransactionNonQuery(sql);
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

        /// <summary>
        /// Leaves an existing table and its rows untouched and creates the table only when
        /// table_exist reports it absent.
        /// </summary>
        public void check_table()
        {
            try
            {
                bool exist = table_exist(TABLE_NAME);
                if (!exist)
                {
                    create_table();
                }
            }
            catch
            {
                throw;
            }
        }


        //Helper Methods

        private List<TeamworkTimePerEntry> get(DataTable table)
        {
            // This method converts rows one at a time, and a row that fails is logged and skipped
            // rather than failing the whole read.
            List<TeamworkTimePerEntry> TimeList = new List<TeamworkTimePerEntry>();

            //Datenbank anpassung:
            try
            {
                // Must come before the loop: without it, row["Bill_ID"] would throw for every row
                // of an older table, and each row would be logged and skipped.
                EnsureBillIdColumn(table);

                foreach (DataRow row in table.Rows)
                {
                    TeamworkTimePerEntry time = new TeamworkTimePerEntry();
                    try
                    {
                        // Direct casts need the stored values to be int and DateTime; a NULL in
                        // any of these columns makes the cast throw, and the row is skipped.
                        time.ID = (int)row["ID"];
                        time.Entry_ID = (int)row["Entry_ID"];
                        time.Employee_ID = (int)row["Employee_ID"];
                        time.Date = (System.DateTime)row["Date"];
                        // The Period text must parse with TimeSpan.Parse, e.g. "01:30:00" for 90
                        // minutes; Cleared must be True or False text for bool.Parse, in any case,
                        // or the row goes to the catch.
                        time.Peroid = TimeSpan.Parse(row["Period"].DBNullStr());
                        time.Work = (string)row["Work"];
                        time.Cleared = bool.Parse(row["Cleared"].DBNullStr());
                        time.Bill_ID = (int)row["Bill_ID"];
                    }
                    catch(Exception ex)
                    {
                        string message = string.Format("Fehler in table '{0}' mit der ID={1}", TABLE_NAME, time.ID);
                        Handler.HandleException(message, ex, false);
                        // The row is left out, so callers get a list shorter than the table with
                        // no exception.
                        continue;
                    }

                    TimeList.Add(time);
                }
            }
            catch
            {
                throw;
            }

            return TimeList;
        }

        /// <summary>
        /// Decides from the DataTable's columns, not the database schema; every caller here reads
        /// with select *, so those columns match the stored table.
        /// </summary>
        private void EnsureBillIdColumn(DataTable table) {
            if (!Utility.ColumnExistsInTable(table, "Bill_ID")) {
                try {
                    OpenConnection();
                    BeginTrans();

                    // Both statements run before the single CommitTrans; the update gives every
                    // existing row Bill_ID -1, and any failure calls Rollback and rethrows.
                    String sqlQuery = "ALTER TABLE TeamworkTimePerEntry ADD COLUMN [Bill_ID] long NOT NULL";
                    ExecuteTransactionNonQuery(sqlQuery);
                    sqlQuery = "update TeamworkTimePerEntry set [Bill_ID]=-1";
                    ExecuteTransactionNonQuery(sqlQuery);

                    CommitTrans();
                    // The table in hand was read without the column: it gets it with the same -1.
                    table.Columns.Add(new DataColumn("Bill_ID", typeof(int)) { DefaultValue = -1 });
                }
                catch {
                    Rollback();
                    throw;
                }
                finally {
                    CloseConnection();
                }
            }
        }

        /// <summary>
        /// Shared by save and save_get_identity: result_flag chooses between
        /// InsertTransactionDataAndGetIdentity's value and ExecuteTransactionNonQuery's.
        /// check_table runs before the try, so errors from it do not reach the Rollback here.
        /// </summary>
        private int save(TeamworkTimePerEntry time, bool result_flag)
        {
            int result = -1;
            check_table();
            try
            {
                // ID is left out so the COUNTER column assigns it; any time.ID set by the caller
                // is ignored on insert.
                string sql = string.Format("insert into TeamworkTimePerEntry ([Employee_ID],[Entry_ID],[Date],[Period],[Work],[Cleared],[Bill_ID]) values ({0},{1},{2},'{3}','{4}',{5},{6})",
                    time.Employee_ID, time.Entry_ID, time.Date.ToSQLDateLong(), time.Peroid.to_timeSpan_string(), time.Work.CleanSql(), time.Cleared, time.Bill_ID);
                OpenConnection();
                BeginTrans();
                if (result_flag)
                {
                    result = InsertTransactionDataAndGetIdentity(sql);
                }
                else
                {
                    result = ExecuteTransactionNonQuery(sql);
                }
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
    }
}
