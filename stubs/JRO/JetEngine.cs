// Stand-in for JRO.JetEngine (Jet and Replication Objects): compacts a database of the Jet
// stand-in, whose .mdb files are SQLite databases, by writing a compacted copy (VACUUM INTO).
using System;
using Mono.Data.Sqlite;

namespace JRO
{
    public class JetEngine
    {
        /// <summary>
        /// Writes a compacted copy of the source database to the destination. Both arguments are
        /// Jet connection strings; their "Data Source" names the file. The source must exist and
        /// the destination must not.
        /// </summary>
        public void CompactDatabase(string SourceConnection, string DestConnection)
        {
            string source = DataSource(SourceConnection);
            string destination = DataSource(DestConnection);

            using (SqliteConnection connection = new SqliteConnection("Data Source=" + source + ";FailIfMissing=True"))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = "VACUUM INTO @destination";
                    command.Parameters.Add(new SqliteParameter("@destination", destination));
                    command.ExecuteNonQuery();
                }
            }
        }

        private static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(equals + 1).Trim();
            }
            throw new ArgumentException("Die Verbindungszeichenfolge nennt keine Datenquelle (Data Source): " + connectionString);
        }
    }
}
