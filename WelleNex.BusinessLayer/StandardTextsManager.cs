/*
 * Reads and writes rows of the StandardTexts table (ID, Category, Key, Val), and records which
 * text is the default for a document type and category in a Settings table. Every method builds
 * its SQL with string formatting, opens the inherited LowDA connection, runs the statement, and
 * closes the connection in a finally block, so no connection stays open between calls.
 * Default-text rows store the Documents name as Section, the Categorys name as Key and the text
 * name as Val. SaveDefaultText, IsDefaultText, GetSettingsSection and DeleteDefaultText all read
 * or write rows of that shape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace WelleNex.BusinessLayer
{
	public class StandardTextsManager : BaseManager
	{
		public StandardTextsManager(string dbPath) 
            :
            base(dbPath)
		{
		}

		/// <summary>
		/// Member names are written into Settings.Key through ToString(), so Categorys.ShortText is
		/// stored as 'ShortText'. Renaming a member stops it from matching rows that are already
		/// stored.
		/// </summary>
		public enum Categorys{
		   PayCondition,
		   ShortText,
		   EndText,
		   ExtraText,
		   Status
		}

		/// <summary>
		/// LIKE treats wildcards in pCategoryName as a pattern; a name without wildcards matches
		/// that category only. Rows come back sorted by Key.
		/// </summary>
		public List<StandardTexts> GetByCategory(string pCategoryName)
		{
			string sql = string.Format("SELECT ID, Category, [Key], [Val] FROM StandardTexts WHERE (Category like '{0}') order by Key ASC", EscapeSql(pCategoryName));

            List<StandardTexts> listSt = new List<StandardTexts>();

            try
            {
                this.LowDA.OpenConnection();

                DataTable dt = LowDA.GetDataTable(sql);
                // Returning from inside the try still runs the finally block, so the connection is
                // closed on the empty path too.
                if (dt.Rows.Count == 0) return listSt;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    StandardTexts ct = new StandardTexts();
                    // Columns are read by position in SELECT order (0 ID, 1 Category, 2 Key, 3
                    // Val), so reordering the SELECT breaks this mapping. ToString on a DBNull
                    // value gives an empty string.
                    ct.ID = Convert.ToInt32(dt.Rows[i].ItemArray[0]);
                    ct.Category = dt.Rows[i].ItemArray[1].ToString();
                    ct.Key = dt.Rows[i].ItemArray[2].ToString();
                    ct.Val = dt.Rows[i].ItemArray[3].ToString();
                    listSt.Add(ct);
                }
            }
            catch (Exception err)
            {
                // The original exception is kept as InnerException, and its message is copied to
                // the new exception.
                throw new Exception(err.Message, err);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }

            return listSt;
		}

        /// <summary>
        /// The query has no ORDER BY, so pIndex counts rows in whatever order the database returns
        /// them. For example, with three rows and pIndex 3, the test 3 &gt; 3 fails and the
        /// fallback object is returned. A negative pIndex passes the test and makes the list
        /// indexer throw outside the try block.
        /// </summary>
        public StandardTexts GetText(string pCategoryName, int pIndex, string pDefaulValue)
        {
            string sql = string.Format("SELECT ID, Category, [Key], [Val] FROM StandardTexts WHERE (Category like '{0}')", EscapeSql(pCategoryName));

            List<StandardTexts> listSt = new List<StandardTexts>();

            try
            {
                this.LowDA.OpenConnection();

                DataTable dt = LowDA.GetDataTable(sql);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    StandardTexts ct = new StandardTexts();
                    ct.ID = Convert.ToInt32(dt.Rows[i].ItemArray[0]);
                    ct.Category = dt.Rows[i].ItemArray[1].ToString();
                    ct.Key = dt.Rows[i].ItemArray[2].ToString();
                    ct.Val = dt.Rows[i].ItemArray[3].ToString();
                    listSt.Add(ct);
                }
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }

            if (listSt.Count > pIndex)
            {
                return listSt[pIndex];
            }

            // The fallback is not saved. Its Key is the literal "Key", Val is the caller's default
            // and ID is left unset.
            return new StandardTexts { Category = pCategoryName, Key = "Key", Val = pDefaulValue };
        }

		/// <summary>
		/// Returns every row in database order, and an empty list when the table is empty.
		/// </summary>
		public List<StandardTexts> GetAll()
		{
            string sql = string.Format("SELECT ID, Category, [Key], [Val] FROM StandardTexts");
            List<StandardTexts> listSt = new List<StandardTexts>();

            try
            {
                this.LowDA.OpenConnection();

                DataTable dt = LowDA.GetDataTable(sql);
                if (dt.Rows.Count == 0) return listSt;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    StandardTexts ct = new StandardTexts();
                    ct.ID = Convert.ToInt32(dt.Rows[i].ItemArray[0]);
                    ct.Category = dt.Rows[i].ItemArray[1].ToString();
                    ct.Key = dt.Rows[i].ItemArray[2].ToString();
                    ct.Val = dt.Rows[i].ItemArray[3].ToString();
                    listSt.Add(ct);
                }
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }

            return listSt;
		}

        /// <summary>
        /// pId is an int, so it is formatted straight into the SQL. The typed GetInt32/GetString
        /// reads throw on DBNull or a mismatched column type, unlike the ToString conversion the
        /// other readers use. The method returns null when no row matches.
        /// </summary>
        public StandardTexts GetById(int pId)
        {
            string sql = string.Format("SELECT ID, Category, [Key], [Val] FROM StandardTexts WHERE ID = {0}", pId);

            try
            {
                this.LowDA.OpenConnection();

                OleDbDataReader dr;
                dr = LowDA.GetDataReaderSingleRowReaded(sql);

                if (dr.HasRows)
                {
                    StandardTexts st = new StandardTexts();
                    st.ID = dr.GetInt32(0);
                    st.Category = dr.GetString(1);
                    st.Key = dr.GetString(2);
                    st.Val = dr.GetString(3);
                    return st;
                }

                return null;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery, which is 0 when no row has
        /// pItem.ID. Category is quoted through EscapeSql, while Key and Val go through the
        /// CleanSql extension.
        /// </summary>
        public int Update(StandardTexts pItem)
        {
            if (pItem == null) throw new ArgumentNullException("pItem", "Die StandardTexts sind fehlerhaft oder unvollständig.");

            int res;

            try
            {
                this.LowDA.OpenConnection();

                string sql =
                    string.Format( "UPDATE StandardTexts SET Category = '{0}', [Key] = '{1}', [Val] = '{2}' WHERE ID = {3}",
                                   EscapeSql(pItem.Category),
                                   pItem.Key.CleanSql(),
                                   pItem.Val.CleanSql(),
                                   pItem.ID);

                res = LowDA.ExecuteNonQuery(sql);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }

            return res;
        }

        /// <summary>
        /// The generated identity is written back into the caller's own object, which is then
        /// returned, so the caller's instance changes as well.
        /// </summary>
        public StandardTexts Insert(StandardTexts pItem)
        {
            if (pItem == null) throw new ArgumentNullException("pItem", "Die StandardTexts sind fehlerhaft oder unvollständig.");

            try
            {
                this.LowDA.OpenConnection();

                string sql = string.Format(
                    "INSERT INTO StandardTexts ([Category], [Key], [Val]) VALUES ('{0}', '{1}', '{2}')",
                    EscapeSql(pItem.Category), pItem.Key.CleanSql(), pItem.Val.CleanSql());

                int id = LowDA.InsertDataAndGetIdentity(sql);

                pItem.ID = id;
                return pItem;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }
        }

        /// <summary>
        /// Deleting an ID that does not exist affects no rows and raises no error.
        /// </summary>
        public void Delete(int pId)
        {
            try
            {
                this.LowDA.OpenConnection();

                string sql = string.Format("DELETE FROM StandardTexts WHERE ID = {0}", pId);

                LowDA.ExecuteNonQuery(sql);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message, err);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }
        }

        /// <summary>
        /// Member names become Settings.Section values through ToString().
        /// </summary>
        public enum Documents { None, DocumentAngebot, DocumentRechnung, DocumentAuftragsbestätigung, DocumentGutschrift, DocumentLieferschein, DocumentBestellung, DocumentStatus };

        /// <summary>
        /// The steps run in this order: remove the current default for this document and category,
        /// remove any row that marks the same text as default in this category for another
        /// document, then insert. As a result, each document/category pair holds at most one
        /// default, and a text is the default for at most one document per category. Example: if
        /// ShortText "A" is the default for DocumentAngebot, saving it for DocumentRechnung deletes
        /// the Angebot row and any earlier Rechnung/ShortText row, then inserts
        /// Rechnung/ShortText/A. There is no catch, so exceptions reach the caller unwrapped.
        /// </summary>
        public void SaveDefaultText(Documents document, Categorys category, string textName)
        {
            try
            {
                string sqlDeleteSection = string.Format(
                    "delete from Settings where [Section]='{0}' and [Key]='{1}'", document.ToString(),category.ToString());
                string sqlDeleteKey = string.Format("delete from Settings where [Key]='{0}' and [Val]='{1}'", category.ToString(), EscapeSql(textName)); 
                string sqlInsert = string.Format(
                    "insert into Settings ([Section],[Key],[Val]) values ('{0}','{1}','{2}')", document.ToString(), category.ToString(), EscapeSql(textName));

                LowDA.OpenConnection();
                LowDA.ExecuteNonQuery(sqlDeleteSection);
                LowDA.ExecuteNonQuery(sqlDeleteKey);
                LowDA.ExecuteNonQuery(sqlInsert);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }
        }

        /// <summary>
        /// A text is looked up by its Category as Settings.Key and its Key as Settings.Val. Its Key
        /// is therefore the value SaveDefaultText takes as textName.
        /// </summary>
        public bool IsDefaultText(StandardTexts text)
        {
            try
            {
                string sql = string.Format("select * from Settings where [Key]='{0}' and [Val]='{1}'", EscapeSql(text.Category), EscapeSql(text.Key));
                
                LowDA.OpenConnection();
                DataTable table = LowDA.GetDataTable(sql);
                if (table.Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            finally
            {
                this.LowDA.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the Section (document name) of the first matching Settings row, or String.Empty
        /// when none matches. The string cast throws if Section is DBNull.
        /// </summary>
        public string GetSettingsSection(StandardTexts text)
        {
            try
            {
                string sql = string.Format("select [Section] from Settings where [Key]='{0}' and [Val]='{1}'", EscapeSql(text.Category), EscapeSql(text.Key));

                LowDA.OpenConnection();
                DataTable table = LowDA.GetDataTable(sql);
                if (table.Rows.Count > 0)
                    return (string)table.Rows[0]["Section"];
                else
                    return String.Empty;
            }
            finally
            {
                this.LowDA.CloseConnection();
            }
        }

        /// <summary>
        /// Runs the same two deletes as SaveDefaultText without the insert. This clears the default
        /// for this document and category, and clears this text's default in the category for any
        /// document.
        /// </summary>
        public void DeleteDefaultText(Documents document, Categorys category, string textName)
        {
            try
            {
                string sqlDeleteSection = string.Format(
                    "delete from Settings where [Section]='{0}' and [Key]='{1}'", document.ToString(), category.ToString());
                string sqlDeleteKey = string.Format("delete from Settings where [Key]='{0}' and [Val]='{1}'", category.ToString(), EscapeSql(textName)); 

                LowDA.OpenConnection();
                LowDA.ExecuteNonQuery(sqlDeleteSection);
                LowDA.ExecuteNonQuery(sqlDeleteKey);
            }
            finally
            {
                this.LowDA.CloseConnection();
            }
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s inside a quoted SQL literal. A null
        /// value stays null, and string.Format writes it as empty, giving ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
