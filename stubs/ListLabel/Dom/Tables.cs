// Stand-in for the project object model (DOM) of the report engine ListLabel17 (namespace
// combit.ListLabel17.Dom): the sub-items of a report container, the table with its header, data,
// footer and group lines, and the cells (fields) of a line.
using System.Xml;

namespace combit.ListLabel17.Dom
{
    /// <summary>
    /// Models a report table as nested collections: sub-items, a table's five line groups, and each
    /// line's cells. The Create overrides pick the item class by type name. "Table" gives a table,
    /// "Text" and "Rtf" give their cell classes, and any other name keeps the plain base class.
    /// Every item constructor adds the new item to its parent collection's Items, so building an
    /// item also registers it. Cells are appended, or inserted when given a non-negative index. The
    /// lines element reads child elements whose names match Header, Data, Footer, GroupHeader or
    /// GroupFooter, and it writes the five groups back in that fixed order.
    /// </summary>
    public class SubItemCollection : DomCollection<SubItemBase>
    {
        internal SubItemCollection() : base("SubItems", "SubItem")
        {
        }

        internal override SubItemBase Create(string typeName)
        {
            if (typeName == "Table") return new SubItemTable(this);
            return new SubItemBase(this, typeName);
        }
    }

    /// <summary>A sub-item of a report container; kinds other than "Table" are kept as this.</summary>
    public class SubItemBase : DomItem
    {
        internal SubItemBase(SubItemCollection parent, string typeName) : base(typeName)
        {
            parent.Items.Add(this);
        }
    }

    public class SubItemTable : SubItemBase
    {
        private readonly TableLines _lines = new TableLines();

        public SubItemTable(SubItemCollection parent) : base(parent, "Table")
        {
        }

        public DomFrame DefaultFrame { get { return new DomFrame(this, "DefaultFrame."); } }

        public TableLines Lines { get { return _lines; } }

        internal override IDomPart[] Parts { get { return new IDomPart[] { _lines }; } }
    }

    /// <summary>The line collections of a table; in the file &lt;Lines&gt; with &lt;Header&gt;, &lt;Data&gt;, &lt;Footer&gt;, &lt;GroupHeader&gt;, &lt;GroupFooter&gt;.</summary>
    public class TableLines : IDomPart
    {
        internal TableLines()
        {
            Header = new TableLineCollection("Header", c => new TableLineHeader(c));
            Data = new TableLineCollection("Data", c => new TableLineData(c));
            Footer = new TableLineCollection("Footer", c => new TableLineFooter(c));
            GroupHeader = new TableLineCollection("GroupHeader", c => new TableLineGroupHeader(c));
            GroupFooter = new TableLineCollection("GroupFooter", c => new TableLineGroupFooter(c));
        }

        public TableLineCollection Header { get; private set; }
        public TableLineCollection Data { get; private set; }
        public TableLineCollection Footer { get; private set; }
        public TableLineCollection GroupHeader { get; private set; }
        public TableLineCollection GroupFooter { get; private set; }

        private IDomPart[] All { get { return new IDomPart[] { Header, Data, Footer, GroupHeader, GroupFooter }; } }

        string IDomPart.ElementName { get { return "Lines"; } }

        void IDomPart.Read(XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
                foreach (IDomPart part in All)
                    if (node is XmlElement && part.ElementName == node.Name) part.Read((XmlElement)node);
        }

        void IDomPart.Write(XmlWriter writer)
        {
            writer.WriteStartElement("Lines");
            foreach (IDomPart part in All) part.Write(writer);
            writer.WriteEndElement();
        }
    }

    public class TableLineCollection : DomCollection<TableLineBase>
    {
        private readonly System.Func<TableLineCollection, TableLineBase> _create;

        internal TableLineCollection(string elementName, System.Func<TableLineCollection, TableLineBase> create) : base(elementName, "Line")
        {
            _create = create;
        }

        internal override TableLineBase Create(string typeName)
        {
            return _create(this);
        }
    }

    public abstract class TableLineBase : DomItem
    {
        private readonly TableFieldCollection _fields = new TableFieldCollection();

        internal TableLineBase(TableLineCollection parent) : base(null)
        {
            parent.Items.Add(this);
        }

        public string Name { get { return Get("Name"); } set { Set("Name", value); } }

        public string Condition { get { return Get("Condition"); } set { Set("Condition", value); } }

        public TableFieldCollection Fields { get { return _fields; } }

        internal override IDomPart[] Parts { get { return new IDomPart[] { _fields }; } }
    }

    public class TableLineHeader : TableLineBase
    {
        public TableLineHeader(TableLineCollection parent) : base(parent)
        {
        }

        public DomReservedSpace ReservedSpace { get { return new DomReservedSpace(this); } }
    }

    public class TableLineData : TableLineBase
    {
        public TableLineData(TableLineCollection parent) : base(parent)
        {
        }
    }

    public class TableLineFooter : TableLineBase
    {
        public TableLineFooter(TableLineCollection parent) : base(parent)
        {
        }

        public DomReservedSpace ReservedSpace { get { return new DomReservedSpace(this); } }
    }

    public class TableLineGroupHeader : TableLineBase
    {
        public TableLineGroupHeader(TableLineCollection parent) : base(parent)
        {
        }

        public string GroupBy { get { return Get("GroupBy"); } set { Set("GroupBy", value); } }

        public string GroupSums { get { return Get("GroupSums"); } set { Set("GroupSums", value); } }
    }

    public class TableLineGroupFooter : TableLineBase
    {
        public TableLineGroupFooter(TableLineCollection parent) : base(parent)
        {
        }

        public string GroupBy { get { return Get("GroupBy"); } set { Set("GroupBy", value); } }

        public string GroupSums { get { return Get("GroupSums"); } set { Set("GroupSums", value); } }
    }

    public class TableFieldCollection : DomCollection<TableFieldBase>
    {
        internal TableFieldCollection() : base("Fields", "Field")
        {
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }

        internal override TableFieldBase Create(string typeName)
        {
            switch (typeName)
            {
                case "Text": return new TableFieldText(this);
                case "Rtf": return new TableFieldRtf(this);
                default: return new TableFieldBase(this, typeName, -1);
            }
        }
    }

    /// <summary>A cell of a table line; kinds other than "Text" and "Rtf" are kept as this.</summary>
    public class TableFieldBase : DomItem
    {
        /// <summary>Appends the cell, or inserts it at the index when that is not negative.</summary>
        internal TableFieldBase(TableFieldCollection parent, string typeName, int index) : base(typeName)
        {
            if (index < 0) parent.Items.Add(this);
            else parent.Items.Insert(index, this);
        }

        public string Name { get { return Get("Name"); } set { Set("Name", value); } }

        public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }

        public string Condition { get { return Get("Condition"); } set { Set("Condition", value); } }

        public string Width { get { return Get("Width"); } set { Set("Width", value); } }

        public DomFilling Filling { get { return new DomFilling(this); } }
    }

    public class TableFieldText : TableFieldBase
    {
        public TableFieldText(TableFieldCollection parent) : base(parent, "Text", -1)
        {
        }

        public DomAlignment AlignmentHorizontal { get { return new DomAlignment(this); } }
    }

    public class TableFieldRtf : TableFieldBase
    {
        public TableFieldRtf(TableFieldCollection parent) : base(parent, "Rtf", -1)
        {
        }

        public TableFieldRtf(TableFieldCollection parent, int index) : base(parent, "Rtf", index)
        {
        }

        public DomFrame Frame { get { return new DomFrame(this, "Frame."); } }
    }
}
