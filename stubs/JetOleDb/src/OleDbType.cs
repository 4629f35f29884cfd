// Stand-in for System.Data.OleDb.OleDbType of the Jet 4.0 OLE DB provider (runs over SQLite, see JetSql.cs).
namespace System.Data.OleDb
{
    /// <summary>
    /// Holds only part of the real OleDbType members.
    /// </summary>
    internal enum OleDbType
    {
        Empty = 0,
        SmallInt = 2,
        Integer = 3,
        Single = 4,
        Double = 5,
        Currency = 6,
        Date = 7,
        BSTR = 8,
        Boolean = 11,
        Variant = 12,
        Decimal = 14,
        TinyInt = 16,
        UnsignedTinyInt = 17,
        BigInt = 20,
        Guid = 72,
        Binary = 128,
        Char = 129,
        WChar = 130,
        Numeric = 131,
        DBDate = 133,
        DBTime = 134,
        DBTimeStamp = 135,
        VarChar = 200,
        LongVarChar = 201,
        VarWChar = 202,
        LongVarWChar = 203,
        VarBinary = 204,
        LongVarBinary = 205,
    }
}
