/*
 * Runs SQL text against a database through one OleDbDataAccess instance: single-value reads,
 * non-query commands, table reads, replacement of whole string lists and three task counts. Each
 * public method calls a private worker and rewraps any exception in a new Exception with the same
 * message. Each worker opens the connection, does its work and closes the connection in a finally
 * block, so every call stands alone. The two list writers delete the old rows and insert the new
 * ones inside one transaction, which is rolled back if any statement throws.
 */
using System;
using System.Collections;
using System.Data;

using WelleNex.DataAccessLayer;

namespace WelleNex.BusinessLayer
{
    public class GenericManager
    {
        /// <summary>
        /// Shared by every worker; each worker opens it at its start and closes it in its finally
        /// block.
        /// </summary>
        private readonly OleDbDataAccess LowDA = null;
        #region Konstruktor

        public GenericManager(string connectionString)
        {
            LowDA = new OleDbDataAccess(connectionString);
        }
        #endregion Konstruktor
        /// <summary>
        /// Holt sich von der Datenbank anhand der als Parameter übergebenen Abfrage einen einzigen Wert
        /// (z.B. int, string) zurück
        /// </summary>
        public object GetSingleResult(string SQLQuery)
        {
            // The worker already wraps its exceptions, so a failure reaches the caller as an
            // Exception wrapping another Exception whose InnerException is the original; the
            // message is the same at each level.
            try
            {
                return GetObjectValue( SQLQuery);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Führt eine Abfrage direkt auf der Datenbank aus
        /// (kann eine Insert-, Update- oder Lösch-Abfrage sein)
        /// </summary>
        /// <param name="QueryString">Abfrage die auf der Datenbank ausgeführt werden soll</param>
        /// <returns>Anzahl der geänderten Datensätze</returns>
        public int ExecuteDirectQuery(string QueryString)
        {
            try
            {
                return ExecuteQuery(QueryString);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Holt sich eine DataTable von der Datenbank anhand der als Parameter übergebenen Abfrage zurück
        /// </summary>
        public DataTable GetGenericData(string SQLQuery)
        {
            try
            {
                return GenericData(SQLQuery);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Replaces the whole Employees table with one Nachname row per non-empty value and returns
        /// the number of inserted rows, or 0 for a null array.
        /// </summary>
        public int InsertDirectDeployeeCollectionString(string[] Values)
        {
            try
            {
                return InsertEmployeeCollectionString(Values);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Replaces every Lists row of the given section with one row per value; a null or empty
        /// section name throws ArgumentNullException, wrapped as Exception, before any database
        /// work.
        /// </summary>
        public int InsertDirectCollectionString(string sectionName, string[] Values)
        {
            try
            {
                return InsertCollectionString(sectionName, Values);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Holt Task related info wie z.B. offene Posten, Mahnungen, Rechnungswiederholungen
        /// </summary>
        public Hashtable GetTaskInfo()
        {
            try
            {
                return SelectTaskInfo();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Opens the connection once for three COUNT queries and adds the keys "OffenePosten",
        /// "Mahnungen" and "RechnungsWiederholung". A key is added only when its result is neither
        /// null nor DBNull, so callers must handle missing keys. A result that does not parse as
        /// Int32 is stored as 0.
        /// </summary>
        private Hashtable SelectTaskInfo()
        {
            var taskInfo = new Hashtable();
            object countResult = null;

            try
            {
                LowDA.OpenConnection();

                var ResultCount = 0;
                // Because of the join, an invoice with Stat '0' is counted once for each matching
                // InRptHeads row.
                var lSQL = "SELECT count(Invoices.ID) FROM Invoices, InRptHeads WHERE InRptHeads.REID = Invoices.ID AND Invoices.Stat = '0'";
                countResult = LowDA.GetSingleResult(lSQL);
                if (countResult != null && countResult != System.DBNull.Value)
                {
                    Int32.TryParse(countResult.ToString(), out ResultCount);
                    taskInfo.Add("OffenePosten", ResultCount);
                }

                // Counts Stat '0' invoices whose NextMahnDatum is now or earlier and whose
                // MahnStatus is below 5 and not -1.
                lSQL = "SELECT COUNT(ID) FROM Invoices WHERE Stat = '0' AND (NextMahnDatum <= NOW()) AND MahnStatus <> -1 AND MahnStatus < 5";
                countResult = LowDA.GetSingleResult(lSQL);
                if (countResult != null && countResult != System.DBNull.Value)
                {
                    ResultCount = 0;
                    Int32.TryParse(countResult.ToString(), out ResultCount);
                    taskInfo.Add("Mahnungen", ResultCount);
                }

                // Counts invoices that have WiederholungStatus 1, are due by today, are not Stat
                // '2' and still have repetitions left. A repetition is left when it is limited by
                // count (BisGesamt 0 and TotWiederholung below Max) or by end date (BisGesamt 1
                // and DatumBis after the invoice's Wiederholung).
                lSQL = "SELECT COUNT(Invoices.ID) FROM Invoices INNER JOIN InRepetitions ON InRepetitions.REID = Invoices.ID WHERE Invoices.WiederholungStatus = 1 AND Invoices.Wiederholung <= Date() AND ((InRepetitions.BisGesamt = 0 AND InRepetitions.TotWiederholung <  InRepetitions.Max)  OR (InRepetitions.BisGesamt = 1 AND InRepetitions.DatumBis >  Invoices.Wiederholung)) AND NOT Invoices.Stat='2'";
                countResult = LowDA.GetSingleResult(lSQL);
                if (countResult != null && countResult != System.DBNull.Value)
                {
                    ResultCount = 0;
                    Int32.TryParse(countResult.ToString(), out ResultCount);
                    taskInfo.Add("RechnungsWiederholung", ResultCount);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                LowDA.CloseConnection();
            }

            return taskInfo;
        }

        /// <summary>
        /// Rejects a null or empty query, then returns the data layer's single result as it is. A
        /// DBNull.Value result is returned too, because both return paths yield the same value.
        /// </summary>
        private object GetObjectValue(string SQLQuery)
        {
            if (string.IsNullOrEmpty(SQLQuery)) throw (new ArgumentNullException(SQLQuery, "Die Abfrage ist fehlerhaft oder unvollständig."));

            object value = null;
            try
            {
                LowDA.OpenConnection();

                value = LowDA.GetSingleResult(SQLQuery);

                if (value != System.DBNull.Value)
                {
                    return value;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

            finally
            {
                LowDA.CloseConnection();
            }

            return value;
        }

        /// <summary>
        /// Rejects a null or empty query, then returns the affected-row count from ExecuteNonQuery,
        /// without starting a transaction.
        /// </summary>
        private int ExecuteQuery(string SQLQuery)
        {
            if (string.IsNullOrEmpty(SQLQuery)) throw (new ArgumentNullException(SQLQuery, "Die Abfrage ist fehlerhaft oder unvollständig."));

            var resultValue = 0;

            try
            {
                LowDA.OpenConnection();

                resultValue = LowDA.ExecuteNonQuery(SQLQuery);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

            finally
            {
                LowDA.CloseConnection();
            }

            return resultValue;
        }

        private DataTable GenericData(string SQLQuery)
        {
            if (string.IsNullOrEmpty(SQLQuery)) throw (new ArgumentNullException(SQLQuery, "Die Abfrage ist fehlerhaft oder unvollständig."));

            var dsRetVal = new DataTable();

            try
            {
                LowDA.OpenConnection();

                dsRetVal = LowDA.GetDataTable(SQLQuery);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

            finally
            {
                LowDA.CloseConnection();
            }

            return dsRetVal;
        }

        /// <summary>
        /// The delete and the inserts share one transaction, so the table ends up holding exactly
        /// the new names or, after Rollback, keeps its old rows. An empty array still runs the
        /// delete and commits, which leaves Employees empty and returns 0.
        /// </summary>
        private int InsertEmployeeCollectionString(string[] Values)
        {
            var Resultat = 0;
            // A null array returns 0 before the connection is opened, so the table is left
            // untouched.
            if (Values == null) return Resultat;
            try
            {
                LowDA.OpenConnection();
                LowDA.BeginTrans();

                // Delete all existing entries
                var lSQL = string.Format("DELETE FROM Employees");
                LowDA.ExecuteTransactionNonQuery( lSQL);

                // Insert new entries
                var lInsertSQL = string.Format("INSERT INTO Employees ([Nachname]) VALUES ('{0}')", "{0}");
                // Passing "{0}" as the format argument leaves a {0} placeholder in lInsertSQL, so
                // it reads INSERT ... VALUES ('{0}') and is filled once per value here.
                foreach (var t in Values)
                    {
                        // Empty strings are skipped and add nothing to the count.
                        if (t == "") continue;
                        // Single quotes are doubled so the value stays one SQL string literal:
                        // it's becomes it''s.
                        lSQL = string.Format(lInsertSQL, t.Replace("'", "''"));
                        Resultat += LowDA.ExecuteTransactionNonQuery(lSQL);
                    }

                LowDA.CommitTrans();
            }
            catch (Exception ex)
            {
                LowDA.Rollback();
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                LowDA.CloseConnection();
            }
            return Resultat;

        }

        /// <summary>
        /// Uses the same delete-then-insert transaction as the employee list, but limited to one
        /// [Section] value and without skipping empty strings, so "" becomes a row with an empty
        /// Val.
        /// </summary>
        private int InsertCollectionString(string sectionName, string[] Values)
        {
            var Resultat = 0;

            if (String.IsNullOrEmpty(sectionName)) throw (new ArgumentNullException(sectionName, "Die Abfrage ist fehlerhaft oder unvollständig."));
            if (Values == null) return Resultat;
            
            try
            {
                LowDA.OpenConnection();
                LowDA.BeginTrans();

                // Escaped once and used in both the DELETE filter and the INSERT template, so the
                // removed rows and the added rows carry the same section text.
                var safeSectionName = sectionName.Replace("'", "''");

                // Delete all existing entries
                var lSQL = string.Format("DELETE FROM Lists WHERE [Section] = '{0}'", safeSectionName);
                LowDA.ExecuteTransactionNonQuery(lSQL);

                // Insert new entries
                var lInsertSQL = string.Format("INSERT INTO Lists ([Section], [Val]) VALUES ('{0}', '{1}')", safeSectionName, "{0}");
                // After the earlier Format the template reads VALUES ('section', '{0}'), leaving
                // only the value slot open.
                foreach (var t in Values)
                    {
                        lSQL = string.Format(lInsertSQL, t.Replace("'", "''"));
                        Resultat += LowDA.ExecuteTransactionNonQuery(lSQL);
                    }

                LowDA.CommitTrans();
            }
            catch (Exception ex)
            {
                LowDA.Rollback();
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                LowDA.CloseConnection();
            }
            return Resultat;
        }

        /// <summary>
        /// Builds month/day/year with no zero padding: month 3 and day 7 give "3/7/" followed by
        /// the full year.
        /// </summary>
        private string GetSQLDate(DateTime dt)
        {
            return string.Format("{0}/{1}/{2}", dt.Month, dt.Day, dt.Year);
        }
    }
}
