using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using WelleNex.DataAccessLayer;

/// <summary>
/// Basis der Datenobjekte für eine Tabelle, deren Spalten die öffentlichen Eigenschaften von T
/// sind (Eigenschaft ID = Autowert und Primärschlüssel).
/// </summary>
public class BaseDal<T>
{
    private const string CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False";

    protected readonly OleDbDataAccess DataAccess;
    protected readonly string TableName;

    /// <summary>
    /// connString ist eine Jet-Verbindungszeichenfolge oder der Pfad der .mdb-Datei.
    /// </summary>
    public BaseDal(string connString, string tableName)
    {
        if (!connString.Contains("="))
            connString = string.Format(CONNECTION_STRING, connString);
        DataAccess = new OleDbDataAccess(connString);
        TableName = tableName;
    }

    /// <summary>
    /// Legt die Tabelle an, wenn sie in der Datenbank fehlt.
    /// </summary>
    public void CheckTable()
    {
        if (DataAccess.table_exist(TableName))
            return;

        var columns = new List<string>();
        foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            columns.Add(string.Format("[{0}] {1}", property.Name, ColumnType(property)));
        string sql = string.Format("CREATE TABLE [{0}] ({1})", TableName, string.Join(", ", columns));

        string error = DataAccess.OpenConnection();
        if (error.Length > 0)
            throw new Exception(error);
        try
        {
            DataAccess.ExecuteNonQuery(sql);
        }
        finally
        {
            DataAccess.CloseConnection();
        }
    }

    private static string ColumnType(PropertyInfo property)
    {
        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        if (property.Name == "ID" && type == typeof(int))
            return "COUNTER CONSTRAINT PrimaryKey PRIMARY KEY";
        if (type == typeof(int))
            return "LONG";
        if (type == typeof(string))
            return "TEXT(255)";
        if (type == typeof(DateTime))
            return "DATETIME";
        if (type == typeof(decimal))
            return "DECIMAL(24,6)";
        if (type == typeof(bool))
            return "YESNO";
        if (type == typeof(double))
            return "DOUBLE";
        if (type == typeof(float))
            return "SINGLE";
        throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Kein Spaltentyp für {0}.{1} ({2})", typeof(T).Name, property.Name, type.Name));
    }
}
