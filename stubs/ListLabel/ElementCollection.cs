// Stand-in for the variable and field collections of the report engine ListLabel17
// (ListLabel.Variables, .Fields, .ChartFields): keeps the declared names with their values as text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace combit.ListLabel17
{
    public class ElementCollection
    {
        internal readonly List<Element> Items = new List<Element>();

        internal ElementCollection()
        {
        }

        /// <summary>Declares a name with a value; the type follows the value. A name declared again gets the new value.</summary>
        public void Add(string name, object value)
        {
            Add(name, value, TypeOf(value == null ? typeof(string) : value.GetType()));
        }

        public void Add(string name, object value, LlFieldType fieldType)
        {
            string text = ToText(value, fieldType);
            Element element = Items.Find(x => x.Name == name);
            if (element == null)
            {
                Items.Add(new Element(name, text, fieldType));
            }
            else
            {
                element.Value = text;
                element.Type = fieldType;
            }
        }

        /// <summary>Declares one name per column of the row (prefix + column name).</summary>
        public void AddFromDataRow(DataRow row, string prefix)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                Add(prefix + column.ColumnName, row[column], TypeOf(column.DataType));
            }
        }

        public void AddFromDataRow(DataRow row)
        {
            AddFromDataRow(row, string.Empty);
        }

        internal void Clear()
        {
            Items.Clear();
        }

        /// <summary>A date without time of day (a DateTime, or a date field's text) shows as the short date.</summary>
        private static string ToText(object value, LlFieldType fieldType)
        {
            if (value == null || value is DBNull) return string.Empty;
            DateTime date;
            if (fieldType == LlFieldType.Date && value is string && DateTime.TryParse((string)value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) value = date;
            if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero) return ((DateTime)value).ToShortDateString();
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        private static LlFieldType TypeOf(Type type)
        {
            if (type == typeof(bool)) return LlFieldType.Boolean;
            if (type == typeof(DateTime)) return LlFieldType.Date;
            if (type == typeof(decimal) || (type.IsPrimitive && type != typeof(char))) return LlFieldType.Numeric;
            return LlFieldType.Text;
        }
    }

    /// <summary>One declared name.</summary>
    internal class Element
    {
        internal readonly string Name;
        internal string Value;
        internal LlFieldType Type;

        internal Element(string name, string value, LlFieldType type)
        {
            Name = name;
            Value = value;
            Type = type;
        }
    }
}
