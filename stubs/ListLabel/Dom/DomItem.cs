// Stand-in for the project object model (DOM) of the report engine ListLabel17 (namespace
// combit.ListLabel17.Dom): the common base of all project elements. An element keeps its
// properties as text under dotted keys ("Position.Left", "Frame.Top.Line.Visible"); in the
// project file each property is a child element of that name holding its value as CDATA, and each
// collection is a child element holding one element per item.
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace combit.ListLabel17.Dom
{
    public abstract class DomItem
    {
        private readonly List<string> _keys = new List<string>();
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        /// <summary>Value of the "type" attribute, null for elements without kinds.</summary>
        internal readonly string TypeName;

        internal DomItem(string typeName)
        {
            TypeName = typeName;
        }

        /// <summary>Collections of the element (written after the properties).</summary>
        internal virtual IDomPart[] Parts
        {
            get { return new IDomPart[0]; }
        }

        /// <summary>A property never set reads as "".</summary>
        internal string Get(string key)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : string.Empty;
        }

        internal void Set(string key, string value)
        {
            if (value == null)
            {
                if (_values.Remove(key)) _keys.Remove(key);
                return;
            }
            if (!_values.ContainsKey(key)) _keys.Add(key);
            _values[key] = value;
        }

        internal void Read(XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null) continue;
                IDomPart part = null;
                foreach (IDomPart candidate in Parts)
                    if (candidate.ElementName == child.Name) part = candidate;
                if (part != null) part.Read(child);
                else Set(child.Name, child.InnerText);
            }
        }

        internal void Write(XmlWriter writer, string elementName)
        {
            writer.WriteStartElement(elementName);
            if (TypeName != null) writer.WriteAttributeString("type", TypeName);
            foreach (string key in _keys)
            {
                if (_values[key].Length == 0) continue;
                writer.WriteStartElement(key);
                DomXml.WriteValue(writer, _values[key]);
                writer.WriteEndElement();
            }
            foreach (IDomPart part in Parts) part.Write(writer);
            writer.WriteEndElement();
        }
    }

    /// <summary>A child element of a project element that is read and written as a whole.</summary>
    internal interface IDomPart
    {
        string ElementName { get; }

        void Read(XmlElement element);

        void Write(XmlWriter writer);
    }

    /// <summary>A list of project elements of one kind.</summary>
    public abstract class DomCollection<T> : IEnumerable<T>, IDomPart where T : DomItem
    {
        internal readonly List<T> Items = new List<T>();
        private readonly string _elementName;
        private readonly string _itemName;

        internal DomCollection(string elementName, string itemName)
        {
            _elementName = elementName;
            _itemName = itemName;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public T this[int index]
        {
            get { return Items[index]; }
        }

        /// <summary>Creates an item of the kind read from the file; its constructor appends it.</summary>
        internal abstract T Create(string typeName);

        public IEnumerator<T> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        string IDomPart.ElementName
        {
            get { return _elementName; }
        }

        void IDomPart.Read(XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null || child.Name != _itemName) continue;
                Create(child.HasAttribute("type") ? child.GetAttribute("type") : null).Read(child);
            }
        }

        void IDomPart.Write(XmlWriter writer)
        {
            if (Items.Count == 0) return;
            writer.WriteStartElement(_elementName);
            foreach (T item in Items) item.Write(writer, _itemName);
            writer.WriteEndElement();
        }
    }

    internal static class DomXml
    {
        /// <summary>
        /// Writes a value as CDATA, so that formulas keep quotes, ampersands and angle brackets as
        /// they are in the file; a carriage return is written as a character reference, since XML
        /// would read it back as a line feed.
        /// </summary>
        internal static void WriteValue(XmlWriter writer, string value)
        {
            string[] parts = value.Split('\r');
            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0) writer.WriteCharEntity('\r');
                if (parts[i].Length > 0) writer.WriteCData(parts[i]);
            }
        }
    }

    /// <summary>A group of properties: a view on the dotted keys of its element that start with the prefix.</summary>
    public abstract class DomGroup
    {
        internal readonly DomItem Item;
        internal readonly string Prefix;

        internal DomGroup(DomItem item, string prefix)
        {
            Item = item;
            Prefix = prefix;
        }

        internal string Get(string name)
        {
            return Item.Get(Prefix + name);
        }

        internal void Set(string name, string value)
        {
            Item.Set(Prefix + name, value);
        }
    }

    public class DomPosition : DomGroup
    {
        internal DomPosition(DomItem item) : base(item, "Position.")
        {
        }

        public string Left { get { return Get("Left"); } set { Set("Left", value); } }
        public string Top { get { return Get("Top"); } set { Set("Top", value); } }
        public string Width { get { return Get("Width"); } set { Set("Width", value); } }
        public string Height { get { return Get("Height"); } set { Set("Height", value); } }
    }

    public class DomFilling : DomGroup
    {
        internal DomFilling(DomItem item) : base(item, "Filling.")
        {
        }

        public string Style { get { return Get("Style"); } set { Set("Style", value); } }
    }

    public class DomFont : DomGroup
    {
        internal DomFont(DomItem item, string prefix) : base(item, prefix)
        {
        }

        public string Bold { get { return Get("Bold"); } set { Set("Bold", value); } }
        public string Default { get { return Get("Default"); } set { Set("Default", value); } }
        public string Size { get { return Get("Size"); } set { Set("Size", value); } }
    }

    public class DomFrame : DomGroup
    {
        internal DomFrame(DomItem item, string prefix) : base(item, prefix)
        {
        }

        public string Default { get { return Get("Default"); } set { Set("Default", value); } }
        public DomFrameSide Top { get { return new DomFrameSide(Item, Prefix + "Top."); } }
        public DomFrameSide Right { get { return new DomFrameSide(Item, Prefix + "Right."); } }
        public DomFrameSide Bottom { get { return new DomFrameSide(Item, Prefix + "Bottom."); } }
        public DomFrameSide Left { get { return new DomFrameSide(Item, Prefix + "Left."); } }
    }

    public class DomFrameSide : DomGroup
    {
        internal DomFrameSide(DomItem item, string prefix) : base(item, prefix)
        {
        }

        public DomFrameLine Line { get { return new DomFrameLine(Item, Prefix + "Line."); } }
    }

    public class DomFrameLine : DomGroup
    {
        internal DomFrameLine(DomItem item, string prefix) : base(item, prefix)
        {
        }

        public string Visible { get { return Get("Visible"); } set { Set("Visible", value); } }
    }

    public class DomReservedSpace : DomGroup
    {
        internal DomReservedSpace(DomItem item) : base(item, "ReservedSpace.")
        {
        }

        public string Left { get { return Get("Left"); } set { Set("Left", value); } }
        public string Bottom { get { return Get("Bottom"); } set { Set("Bottom", value); } }
    }

    public class DomAlignment : DomGroup
    {
        internal DomAlignment(DomItem item) : base(item, "AlignmentHorizontal.")
        {
        }

        public string Alignment { get { return Get("Alignment"); } set { Set("Alignment", value); } }
    }
}
