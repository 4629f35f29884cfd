/*
 * Reads and writes rows of an Access table, opened through the Jet OLE DB provider, that link a
 * teamwork entry to one item chosen by a token kind and an ID. Every write uses the same pattern:
 * open the inherited connection, begin a transaction, run one SQL statement built by string
 * formatting, commit, and on any error roll back and rethrow, with the connection closed in
 * finally. Inserts create the table first when it is missing. Reading loads the rows of one entry
 * and then fills each row's linked object through a lookup class chosen by the token, skipping
 * rows that fail.
 */
using System;
using System.Collections.Generic;
using System . Linq;
using System . Text;
using WelleNex . DataAccessLayer;
using WelleNex . ExceptionHandler;
using System . Data;
using System . Drawing;

namespace WelleNex . BusinessLayer . Teamwork
{
    /// <summary>
    /// Connection and transaction state come from OleDbDataAccess, so each public method opens and
    /// closes the connection itself rather than keeping it open between calls.
    /// </summary>
    public class TeamZuordnungAccess : OleDbDataAccess
    {
        /// <summary>
        /// Used by delete, delete_from_entry, get and the table checks, while update, create_table
        /// and save write the table name literally, so a rename has to touch both.
        /// </summary>
        const string TABLE_NAME = "TeamworkZuordnung";
        public TeamZuordnungAccess ( string db_path )
        {
            // The given path goes into the connection string unchanged as the data source; the
            // connection is only opened later, inside each method.
            string con_str = string . Format ( "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False" , db_path );
            this . ConnString = con_str;
        }

        public int save ( TeamworkZuordnung obj )
        {
            // Plain insert that returns what ExecuteTransactionNonQuery reports instead of the new
            // ID.
            return save ( obj , false );
        }

        public int save_get_identity ( TeamworkZuordnung obj )
        {
            // Same insert, but the result comes from InsertTransactionDataAndGetIdentity.
            return save ( obj , true );
        }

        public int update ( TeamworkZuordnung obj )
        {
            int result = -1;

            try
            {
                // Token and Entry_ID are both the match key and set to the same values, so only
                // Community_id actually changes, and every row with that Token and Entry_ID pair
                // is updated. Token is cast to int because formatting the enum directly would put
                // its name into the SQL.
                string query = string . Format ( "update TeamworkZuordnung set Token={0},Entry_ID={1},Community_id={2} where Token={0} AND Entry_ID={1}" , ( int ) obj . Token , obj . Entry_ID , obj . Community_ID );
                base . OpenConnection ( );
                base . BeginTrans ( );

                result = base . ExecuteTransactionNonQuery ( query );
                base . CommitTrans ( );
            }

            catch
            {
                base . Rollback ( );
                throw;
            }
            finally
            {
                base . CloseConnection ( );
            }

            return result;
        }

        /// <summary>
        /// Update-or-insert: when update reports a positive result it is returned; otherwise, for
        /// example a result of 0, save inserts a new row and its result is returned instead.
        /// </summary>
        public int try_update_save ( TeamworkZuordnung obj )
        {
            int result = -1;
            result = update ( obj );

            if ( result > 0 )
            {
                return result;
            }

            result = save ( obj );

            return result;
        }

        public int delete ( int id )
        {
            int result = -1;

            try
            {
                // Removes one row by its autonumber primary key.
                string query = string . Format ( "delete from {0} where ID ={1}" , TABLE_NAME , id );
                base . OpenConnection ( );
                base . BeginTrans ( );
                result = base . ExecuteTransactionNonQuery ( query );
                base . CommitTrans ( );
            }
            catch
            {
                base . Rollback ( );
                throw;
            }
            finally
            {
                base . CloseConnection ( );
            }

            return result;
        }

        public int delete_from_entry(int entry_id)
        {
            int result = -1;

            try
            {
                // Removes every link row that belongs to the entry, whatever its token.
                string query = string . Format ( "delete from {0} where Entry_ID ={1}" , TABLE_NAME , entry_id );
                base . OpenConnection ( );
                base . BeginTrans ( );
                result = base . ExecuteTransactionNonQuery ( query );
                base . CommitTrans ( );
            }
            catch
            {
                base . Rollback ( );
                throw;
            }
            finally
            {
                base . CloseConnection ( );
            }

            return result;
        }
        /// <summary>
        /// Never returns null: the private get always builds a new list, and any error is rethrown
        /// rather than returned.
        /// </summary>
        public List<TeamworkZuordnung> get ( int entry_id )
        {
            List<TeamworkZuordnung> result = null;
            try
            {
                string query = string . Format ( "select * from {0} where Entry_ID={1}" , TABLE_NAME , entry_id );
                base . OpenConnection ( );

                DataTable table = base . GetDataTable ( query );
                // Rows are converted while this connection is still open; the lookups in the
                // conversion open their own data access objects.
                result = get ( table );
            }
            catch
            {
                throw;
            }
            finally
            {
                base . CloseConnection ( );
            }

            return result;
        }

        public void create_table ( )
        {
            // ID is an autonumber primary key; the other columns are Jet long, which is 32-bit,
            // which is why the reader casts them to int.
            string query = "create table TeamworkZuordnung (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Token long,Entry_ID long,Community_ID long)";
            try
            {
                base . OpenConnection ( );
                base . BeginTrans ( );
                base . ExecuteTransactionNonQuery ( query );
                base . CommitTrans ( );
            }
            catch
            {
                base . Rollback ( );
                throw;
            }
            finally
            {
                base . CloseConnection ( );
            }
        }

        public void check_table ( )
        {
            try
            {
                // Creates the table only when table_exist reports it missing; save repeats this
                // check before every insert.
                bool exist = base . table_exist ( TABLE_NAME );

                if ( ! exist )
                {
                    create_table ( );
                }
            }
            catch
            {
                throw;
            }
        }

        private int save ( TeamworkZuordnung obj , bool result_flag )
        {
            int result = -1;

            try
            {
                // The check runs before OpenConnection because create_table opens the connection
                // and then closes it in its finally, which would otherwise close the connection
                // this method is about to use.
                bool exist = base . table_exist ( TABLE_NAME );

                if ( ! exist )
                {
                    create_table ( );
                }
            }
            catch
            {
                throw;
            }

            try
            {
                base . OpenConnection ( );
                // Token is cast to int so the enum is written as its number, not its name.
                string query = string . Format ( "insert into TeamworkZuordnung (Token,Entry_ID,Community_ID) values ({0},{1},{2});" ,
                     ( int ) obj . Token , obj . Entry_ID , obj . Community_ID );
                
                base . BeginTrans ( );
                
                // Chooses between returning the new identity and returning the plain execution
                // result.
                if ( result_flag )
                {
                    result = base . InsertTransactionDataAndGetIdentity ( query );
                }
                else
                {
                    result = base . ExecuteTransactionNonQuery ( query );
                }
                
                base . CommitTrans ( );
            }
            catch
            {
                base . Rollback ( );
                throw;
            }
            finally
            {
                base . CloseConnection ( );
            }

            return result;
        }

        private List<TeamworkZuordnung> get ( DataTable table )
        {
            // An empty table gives an empty list.
            List<TeamworkZuordnung> result = new List<TeamworkZuordnung>();
            try
            {
                foreach ( DataRow dr in table . Rows )
                {
                    TeamworkZuordnung zuordnung = new TeamworkZuordnung();
                    try
                    {
                       // Each cast needs the stored value to be an int; a DBNull or any other type
                       // throws, which the catch below turns into a skipped row.
                       zuordnung.ID = ( int ) dr [ "ID" ];
                       zuordnung . Entry_ID = ( int ) dr [ "Entry_ID" ];
                       zuordnung . Community_ID = ( int ) dr [ "Community_ID" ];
                       // The boxed int unboxes directly to the Communitys enum because the enum's
                       // underlying type is int.
                       zuordnung . Token = ( Communitys ) dr [ "Token" ];

                        // Value is filled only for the six tokens listed; any other token leaves
                        // it unset.
                        switch ( zuordnung . Token )
                        {
                            case Communitys . Customer:
                                CustomerDal daoC = null;
                                try
                                {
                                    // Each row creates a new lookup object on
                                    // CommonCode.FullPathDataSource, not on the path passed to
                                    // this class's constructor.
                                    daoC = new CustomerDal ( CommonCode . FullPathDataSource );
                                    zuordnung . Value = daoC . GetCustomerByID ( zuordnung . Community_ID );
                                }
                                finally
                                {
                                    daoC = null;
                                }
                                break;

                            case Communitys . Product:
                                ProductDal daoP = null;
                                try
                                {
                                    daoP = new ProductDal ( CommonCode . FullPathDataSource );
                                    zuordnung . Value = daoP . GetProductByID ( zuordnung . Community_ID );
                                }
                                finally
                                {
                                    daoP = null;
                                }
                                break;

                            case Communitys . Distributor:

                                Distributor . DistributorDal daoD = null;

                                try
                                {
                                    daoD = new Distributor . DistributorDal ( CommonCode . FullPathDataSource );
                                    // A Community_ID of 0 or less skips the lookup and leaves
                                    // Value unset.
                                    if ( zuordnung . Community_ID > 0 )
                                    {
                                        zuordnung . Value = daoD . GetDistributorByID ( zuordnung . Community_ID );

                                    }                                              
                                }
                                finally
                                {
                                    daoD = null;
                                }
                                break;

                            case Communitys . CustomerGroup:
                                // This variable is scoped to the whole switch, so the two group
                                // cases below reuse it and reset it to null first. All three group
                                // tokens resolve Community_ID through get_list_value.
                                SettingManager2 settingManager = null;
                                try
                                {
                                    settingManager = new SettingManager2 ( CommonCode . FullPathDataSource );
                                    zuordnung . Value = settingManager . get_list_value ( zuordnung . Community_ID );                                  
                                }
                                finally
                                {
                                    settingManager = null;
                                }
                                break;

                            case Communitys . ProductGroup:
                                settingManager = null;
                                try
                                {
                                    settingManager = new SettingManager2 ( CommonCode . FullPathDataSource );
                                    zuordnung . Value = settingManager . get_list_value ( zuordnung . Community_ID ); 
                                }
                                finally
                                {
                                    settingManager = null;
                                }
                                break;

                            case Communitys . DistributorGroup:
                                settingManager = null;
                                try
                                {
                                    settingManager = new SettingManager2 ( CommonCode . FullPathDataSource );
                                    zuordnung . Value = settingManager . get_list_value ( zuordnung . Community_ID );                                                                      
                                }
                                finally
                                {
                                    settingManager = null;
                                }
                                break;
                        }
                    }
                    catch ( Exception ex )
                    {
                        // If the ID cast itself failed, the message shows whatever ID the object
                        // had before that cast.
                        string msg = string . Format ( "Fehler in table '{0}' mit der ID={1}" , TABLE_NAME , zuordnung . ID );
                        // The failure is handed to the handler, and continue skips Add, so the
                        // caller gets a list without the faulty rows and no exception.
                        Handler . HandleException ( msg , ex , false );
                        continue;
                    }

                    result . Add ( zuordnung );
                }
            }
            catch
            {
                throw;
            }
            return result;
        }
    }
}
