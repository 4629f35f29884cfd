// Stand-in for System.Data.OleDb.OleDbParameter and OleDbParameterCollection of the Jet 4.0 OLE DB
// provider: parameters are bound by position to the '?' markers of the command text (see JetSql.cs).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    internal sealed class OleDbParameter : DbParameter
    {
        private string name = "";
        private string sourceColumn = "";
        private object value;
        private OleDbType oleDbType = OleDbType.VarWChar;
        private bool typeSet;

        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbType OleDbType
        {
            get => typeSet ? oleDbType : TypeOf(value);
            set { oleDbType = value; typeSet = true; }
        }

        public override DbType DbType
        {
            // OleDbTypes without a case here, such as VarChar and Char, read back as
            // DbType.String, whereas the real class gives AnsiString and AnsiStringFixedLength.
            get
            {
                switch (OleDbType)
                {
                    case OleDbType.Integer: return DbType.Int32;
                    case OleDbType.SmallInt: return DbType.Int16;
                    case OleDbType.TinyInt: return DbType.SByte;
                    case OleDbType.UnsignedTinyInt: return DbType.Byte;
                    case OleDbType.BigInt: return DbType.Int64;
                    case OleDbType.Boolean: return DbType.Boolean;
                    case OleDbType.Currency: return DbType.Currency;
                    case OleDbType.Decimal:
                    case OleDbType.Numeric: return DbType.Decimal;
                    case OleDbType.Double: return DbType.Double;
                    case OleDbType.Single: return DbType.Single;
                    case OleDbType.Date:
                    case OleDbType.DBTimeStamp: return DbType.DateTime;
                    case OleDbType.DBDate: return DbType.Date;
                    case OleDbType.DBTime: return DbType.Time;
                    case OleDbType.Guid: return DbType.Guid;
                    case OleDbType.Binary:
                    case OleDbType.VarBinary:
                    case OleDbType.LongVarBinary: return DbType.Binary;
                    case OleDbType.Variant: return DbType.Object;
                    default: return DbType.String;
                }
            }
            // DbTypes without a case here, such as AnsiString, AnsiStringFixedLength,
            // StringFixedLength and UInt16, all become VarWChar, whereas the real class maps them
            // to VarChar, Char, WChar and UnsignedSmallInt.
            set
            {
                switch (value)
                {
                    case DbType.Int32: OleDbType = OleDbType.Integer; break;
                    case DbType.Int16: OleDbType = OleDbType.SmallInt; break;
                    case DbType.Byte: OleDbType = OleDbType.UnsignedTinyInt; break;
                    case DbType.SByte: OleDbType = OleDbType.TinyInt; break;
                    case DbType.Int64: OleDbType = OleDbType.BigInt; break;
                    case DbType.Boolean: OleDbType = OleDbType.Boolean; break;
                    case DbType.Currency: OleDbType = OleDbType.Currency; break;
                    case DbType.Decimal: OleDbType = OleDbType.Decimal; break;
                    case DbType.Double: OleDbType = OleDbType.Double; break;
                    case DbType.Single: OleDbType = OleDbType.Single; break;
                    case DbType.Date: OleDbType = OleDbType.DBDate; break;
                    case DbType.DateTime: OleDbType = OleDbType.Date; break;
                    case DbType.Time: OleDbType = OleDbType.DBTime; break;
                    case DbType.Guid: OleDbType = OleDbType.Guid; break;
                    case DbType.Binary: OleDbType = OleDbType.VarBinary; break;
                    case DbType.Object: OleDbType = OleDbType.Variant; break;
                    default: OleDbType = OleDbType.VarWChar; break;
                }
            }
        }

        private static OleDbType TypeOf(object v)
        {
            switch (v)
            {
                case int _: return OleDbType.Integer;
                case short _: return OleDbType.SmallInt;
                case byte _: return OleDbType.UnsignedTinyInt;
                case long _: return OleDbType.BigInt;
                case bool _: return OleDbType.Boolean;
                case decimal _: return OleDbType.Decimal;
                case double _: return OleDbType.Double;
                case float _: return OleDbType.Single;
                case DateTime _: return OleDbType.DBTimeStamp;
                case Guid _: return OleDbType.Guid;
                case byte[] _: return OleDbType.VarBinary;
                default: return OleDbType.VarWChar;
            }
        }

        /// <summary>
        /// Direction is stored only: OleDbCommand binds every parameter as input and never writes
        /// an output or return value back, unlike the real class.
        /// </summary>
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get => name;
            set => name = value ?? "";
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get => sourceColumn;
            set => sourceColumn = value ?? "";
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value
        {
            get => value;
            set => this.value = value;
        }

        public override void ResetDbType()
        {
            typeSet = false;
        }

        public override string ToString()
        {
            return ParameterName;
        }
    }

    internal sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public new OleDbParameter this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            // There is no ownership check, so the same parameter can be added twice or to two
            // collections, whereas the real collection throws ArgumentException for one already
            // contained.
            items.Add(value);
            return value;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public override int Add(object value)
        {
            Add((OleDbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values)
                Add(v);
        }

        public override void Clear() => items.Clear();

        public override bool Contains(object value) => items.Contains(value as OleDbParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);

        public override int Count => items.Count;

        public override IEnumerator GetEnumerator() => items.GetEnumerator();

        public override int IndexOf(object value) => items.IndexOf(value as OleDbParameter);

        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        private int IndexOfChecked(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0)
                throw new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + parameterName + "' is not contained by this OleDbParameterCollection.");
            return i;
        }

        /// <summary>
        /// A null value is inserted as is here, whereas the real collection throws
        /// ArgumentNullException.
        /// </summary>
        public override void Insert(int index, object value) => items.Insert(index, (OleDbParameter)value);

        public override bool IsFixedSize => false;

        public override bool IsReadOnly => false;

        public override bool IsSynchronized => false;

        /// <summary>
        /// Removing a parameter that is not in the list does nothing here, whereas the real
        /// collection throws ArgumentException.
        /// </summary>
        public override void Remove(object value) => items.Remove((OleDbParameter)value);

        public override void RemoveAt(int index) => items.RemoveAt(index);

        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOfChecked(parameterName));

        protected override DbParameter GetParameter(int index) => items[index];

        protected override DbParameter GetParameter(string parameterName) => items[IndexOfChecked(parameterName)];

        protected override void SetParameter(int index, DbParameter value) => items[index] = (OleDbParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOfChecked(parameterName)] = (OleDbParameter)value;

        public override object SyncRoot => ((ICollection)items).SyncRoot;
    }
}
