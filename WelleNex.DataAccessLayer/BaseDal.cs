/*
 * Maps the public, readable and writable, non-indexed properties of T onto the columns of one Jet
 * table by reflection, with one column per property under the same name. CheckTable builds a
 * CREATE TABLE from the property types when the table is missing. GetAll turns each row into a new
 * T. Insert writes every property except ID as positional parameters and reads back the new
 * autonumber. Each database call opens and closes the shared OleDbDataAccess connection through
 * WithConnection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using WelleNex.DataAccessLayer;

/// <summary>
/// Basis der Datenobjekte für eine Tabelle, deren Spalten die öffentlichen Eigenschaften von T
/// sind (Eigenschaft ID = Autowert und Primärschlüssel; Eigenschaften ohne set sind keine Spalten).
/// </summary>
public class BaseDal<T>
{
    protected readonly OleDbDataAccess DataAccess;
    protected readonly string TableName;

    /// <summary>
    /// connString ist eine Jet-Verbindungszeichenfolge oder der Pfad der .mdb-Datei.
    /// </summary>
    public BaseDal(string connString, string tableName)
    {
        // A value with no "=" is taken as a file path and wrapped in the Jet connection string;
        // for example C:\db\main.mdb becomes its Data Source.
        if (!connString.Contains("="))
            connString = string.Format(OleDbDataAccess.JET_CONNECTION_STRING, connString);
        DataAccess = new OleDbDataAccess(connString);
        TableName = tableName;
    }

    /// <summary>
    /// Legt die Tabelle an, wenn sie in der Datenbank fehlt.
    /// </summary>
    public void CheckTable()
    {
        // table_exist opens its own connection, so it runs outside WithConnection.
        if (DataAccess.table_exist(TableName))
            return;

        var columns = new List<string>();
        // Each property becomes a definition such as "[Prozent] DECIMAL(24,6)". An unsupported
        // type throws from ColumnType before any SQL is sent.
        foreach (PropertyInfo property in Properties())
            columns.Add(string.Format("[{0}] {1}", property.Name, ColumnType(property)));
        string sql = string.Format("CREATE TABLE [{0}] ({1})", TableName, string.Join(", ", columns));

        DataAccess.WithConnection(() => DataAccess.ExecuteNonQuery(sql));
    }

    /// <summary>
    /// Alle Zeilen der Tabelle, nach ID geordnet, wenn T eine ID hat; NULL wird zum Standardwert.
    /// </summary>
    public List<T> GetAll()
    {
        var list = new List<T>();
        string sql = string.Format("SELECT * FROM [{0}]", TableName);
        // Only a T with an ID property gets a defined row order.
        if (typeof(T).GetProperty("ID") != null)
            sql += " ORDER BY ID";
        DataTable table = DataAccess.WithConnection(() => DataAccess.GetDataTable(sql));
        foreach (DataRow row in table.Rows)
        {
            // T needs a public parameterless constructor.
            T item = Activator.CreateInstance<T>();
            foreach (PropertyInfo property in Properties())
            {
                // Properties with no matching column or with a NULL value are skipped, so they
                // keep the value the constructor gave them.
                if (!table.Columns.Contains(property.Name) || row[property.Name] is DBNull)
                    continue;
                property.SetValue(item, FromColumn(row[property.Name], property.PropertyType), null);
            }
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Schreibt eine neue Zeile (alle Spalten außer ID) und gibt die neue ID zurück; hat T eine
    /// ID, wird sie im Objekt gesetzt.
    /// </summary>
    public int Insert(T item)
    {
        var names = new List<string>();
        var marks = new List<string>();
        var values = new List<object>();
        PropertyInfo idProperty = null;
        foreach (PropertyInfo property in Properties())
        {
            // ID is left out of the INSERT because the database assigns it as an autonumber, and
            // any ID already set on item is ignored.
            if (property.Name == "ID")
            {
                idProperty = property;
                continue;
            }
            names.Add("[" + property.Name + "]");
            marks.Add("?");
            object value = property.GetValue(item, null);
            // Enums are stored as their integer value to fit the LONG column they get in
            // ColumnType.
            values.Add(value != null && value.GetType().IsEnum ? Convert.ToInt32(value) : value);
        }
        string sql = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", TableName, string.Join(", ", names), string.Join(", ", marks));

        // The parameters are bound by position, and names and values are filled in the same loop,
        // so their order matches.
        int id = DataAccess.WithConnection(() => DataAccess.InsertDataAndGetIdentity(sql, values.ToArray()));
        if (idProperty != null)
            idProperty.SetValue(item, id, null);
        return id;
    }

    /// <summary>
    /// Get-only properties are not columns and are never read or written here.
    /// </summary>
    private static IEnumerable<PropertyInfo> Properties()
    {
        foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                yield return property;
    }

    private static object FromColumn(object value, Type propertyType)
    {
        Type type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
        if (type.IsEnum)
            return Enum.ToObject(type, Convert.ToInt32(value, CultureInfo.InvariantCulture));
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    private static string ColumnType(PropertyInfo property)
    {
        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        // An int or int? ID becomes the autonumber primary key. An ID of any other type is treated
        // as an ordinary column.
        if (property.Name == "ID" && type == typeof(int))
            return "COUNTER CONSTRAINT PrimaryKey PRIMARY KEY";
        if (type == typeof(int) || type.IsEnum)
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
