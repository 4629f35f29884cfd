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

    // Groups of properties, each a view on the dotted keys of its element.

    public class DomPosition
    {
        private readonly DomItem _item;

        internal DomPosition(DomItem item)
        {
            _item = item;
        }

        public string Left { get { return _item.Get("Position.Left"); } set { _item.Set("Position.Left", value); } }
        public string Top { get { return _item.Get("Position.Top"); } set { _item.Set("Position.Top", value); } }
        public string Width { get { return _item.Get("Position.Width"); } set { _item.Set("Position.Width", value); } }
        public string Height { get { return _item.Get("Position.Height"); } set { _item.Set("Position.Height", value); } }
    }

    public class DomFilling
    {
        private readonly DomItem _item;

        internal DomFilling(DomItem item)
        {
            _item = item;
        }

        public string Style { get { return _item.Get("Filling.Style"); } set { _item.Set("Filling.Style", value); } }
    }

    public class DomFont
    {
        private readonly DomItem _item;
        private readonly string _prefix;

        internal DomFont(DomItem item, string prefix)
        {
            _item = item;
            _prefix = prefix;
        }

        public string Bold { get { return _item.Get(_prefix + "Bold"); } set { _item.Set(_prefix + "Bold", value); } }
        public string Default { get { return _item.Get(_prefix + "Default"); } set { _item.Set(_prefix + "Default", value); } }
        public string Size { get { return _item.Get(_prefix + "Size"); } set { _item.Set(_prefix + "Size", value); } }
    }

    public class DomFrame
    {
        private readonly DomItem _item;
        private readonly string _prefix;

        internal DomFrame(DomItem item, string prefix)
        {
            _item = item;
            _prefix = prefix;
        }

        public string Default { get { return _item.Get(_prefix + "Default"); } set { _item.Set(_prefix + "Default", value); } }
        public DomFrameSide Top { get { return new DomFrameSide(_item, _prefix + "Top."); } }
        public DomFrameSide Right { get { return new DomFrameSide(_item, _prefix + "Right."); } }
        public DomFrameSide Bottom { get { return new DomFrameSide(_item, _prefix + "Bottom."); } }
        public DomFrameSide Left { get { return new DomFrameSide(_item, _prefix + "Left."); } }
    }

    public class DomFrameSide
    {
        private readonly DomItem _item;
        private readonly string _prefix;

        internal DomFrameSide(DomItem item, string prefix)
        {
            _item = item;
            _prefix = prefix;
        }

        public DomFrameLine Line { get { return new DomFrameLine(_item, _prefix + "Line."); } }
    }

    public class DomFrameLine
    {
        private readonly DomItem _item;
        private readonly string _prefix;

        internal DomFrameLine(DomItem item, string prefix)
        {
            _item = item;
            _prefix = prefix;
        }

        public string Visible { get { return _item.Get(_prefix + "Visible"); } set { _item.Set(_prefix + "Visible", value); } }
    }

    public class DomReservedSpace
    {
        private readonly DomItem _item;

        internal DomReservedSpace(DomItem item)
        {
            _item = item;
        }

        public string Left { get { return _item.Get("ReservedSpace.Left"); } set { _item.Set("ReservedSpace.Left", value); } }
        public string Bottom { get { return _item.Get("ReservedSpace.Bottom"); } set { _item.Set("ReservedSpace.Bottom", value); } }
    }

    public class DomAlignment
    {
        private readonly DomItem _item;

        internal DomAlignment(DomItem item)
        {
            _item = item;
        }

        public string Alignment { get { return _item.Get("AlignmentHorizontal.Alignment"); } set { _item.Set("AlignmentHorizontal.Alignment", value); } }
    }
}
