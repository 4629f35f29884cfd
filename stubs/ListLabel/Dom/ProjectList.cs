// Stand-in for the project object model (DOM) of the report engine ListLabel17 (namespace
// combit.ListLabel17.Dom): a list project, opened from and saved to the stand-in's own plain XML
// project format (see ../README.md), with its parameters, layers, objects, sum variables and the
// names the designer saved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace combit.ListLabel17.Dom
{
    public enum LlDomFileMode
    {
        Open
    }

    public enum LlDomAccessMode
    {
        ReadOnly,
        ReadWrite
    }

    public enum LlProjectParameter
    {
        MailSubject,
        MailTo,
        ProjectDescription
    }

    public class ProjectList
    {
        private readonly ListLabel _listLabel;
        private string _fileName;
        private bool _readOnly;
        private ProjectParameterCollection _parameters;
        private LayerCollection _layers;
        private ObjectCollection _objects;
        private SumVariableCollection _sumVariables;
        private UsedIdentifiers _usedIdentifiers;
        private List<string> _otherElements;

        public ProjectList(ListLabel listLabel)
        {
            _listLabel = listLabel;
            Clear();
        }

        public ProjectParameterCollection ProjectParameters { get { return _parameters; } }

        public LayerCollection Layers { get { return _layers; } }

        public ObjectCollection Objects { get { return _objects; } }

        public SumVariableCollection SumVariables { get { return _sumVariables; } }

        /// <summary>Chart objects on the page or inside report containers.</summary>
        internal int ChartCount
        {
            get
            {
                int count = 0;
                foreach (ObjectBase obj in _objects)
                {
                    if (obj.TypeName == "Chart") count++;
                    ObjectReportContainer container = obj as ObjectReportContainer;
                    if (container == null) continue;
                    foreach (SubItemBase subItem in container.SubItems)
                        if (subItem.TypeName == "Chart") count++;
                }
                return count;
            }
        }

        /// <summary>Reads the project file; a missing file, a damaged file or another kind of project throws a ListLabelException.</summary>
        /// <param name="option">Has no effect in the stand-in.</param>
        public void Open(string fileName, LlDomFileMode fileMode, LlDomAccessMode accessMode, bool option)
        {
            if (!File.Exists(fileName)) throw new ListLabelException(string.Format("Die Projektdatei '{0}' wurde nicht gefunden.", fileName));
            // Keeps a carriage return written as a character reference between CDATA sections.
            XmlDocument document = new XmlDocument();
            document.PreserveWhitespace = true;
            try
            {
                document.Load(fileName);
            }
            catch (XmlException ex)
            {
                throw new ListLabelException(string.Format("Die Projektdatei '{0}' ist beschädigt: {1}", fileName, ex.Message));
            }
            XmlElement root = document.DocumentElement;
            if (root.Name != "Project" || (root.HasAttribute("type") && root.GetAttribute("type") != "List"))
                throw new ListLabelException(string.Format("Die Datei '{0}' ist kein Listenprojekt.", fileName));

            Clear();
            IDomPart[] parts = Parts;
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null) continue;
                IDomPart part = Array.Find(parts, x => x.ElementName == child.Name);
                if (part != null) part.Read(child);
                else _otherElements.Add(child.OuterXml);
            }
            _fileName = fileName;
            _readOnly = accessMode == LlDomAccessMode.ReadOnly;
        }

        /// <summary>Saves into the file the project was opened from.</summary>
        public void Save()
        {
            if (_fileName == null) throw new ListLabelException("Es ist kein Projekt geöffnet.");
            Save(_fileName);
        }

        /// <summary>Writes the project file (UTF-8); a project opened read-only cannot be saved.</summary>
        public void Save(string fileName)
        {
            if (_readOnly) throw new ListLabelException(string.Format("Das Projekt '{0}' ist schreibgeschützt geöffnet.", _fileName));
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("Project");
                writer.WriteAttributeString("type", "List");
                foreach (IDomPart part in Parts) part.Write(writer);
                foreach (string other in _otherElements) writer.WriteRaw(other);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            _fileName = fileName;
        }

        /// <summary>Closes the project: it is empty again and not bound to a file.</summary>
        public void Close()
        {
            Clear();
            _fileName = null;
            _readOnly = false;
        }

        /// <summary>Replaces the names the designer saves with the declared variables and fields.</summary>
        internal void SetUsedIdentifiers(ElementCollection variables, ElementCollection fields)
        {
            _usedIdentifiers.Items.Clear();
            foreach (Element element in variables.Items) _usedIdentifiers.Items.Add(new[] { "Variable", element.Type.ToString(), element.Name });
            foreach (Element element in fields.Items) _usedIdentifiers.Items.Add(new[] { "Field", element.Type.ToString(), element.Name });
        }

        private IDomPart[] Parts
        {
            get { return new IDomPart[] { _parameters, _layers, _objects, _sumVariables, _usedIdentifiers }; }
        }

        private void Clear()
        {
            _parameters = new ProjectParameterCollection();
            _layers = new LayerCollection();
            _objects = new ObjectCollection();
            _sumVariables = new SumVariableCollection();
            _usedIdentifiers = new UsedIdentifiers();
            _otherElements = new List<string>();
        }
    }

    /// <summary>Project parameters by key; a key not yet in the project is added on first use. In the file: &lt;Parameters&gt;&lt;Parameter name="..."&gt;contents&lt;/Parameter&gt;.</summary>
    public class ProjectParameterCollection : IDomPart
    {
        private readonly Dictionary<string, ProjectParameter> _items = new Dictionary<string, ProjectParameter>();
        private readonly List<string> _names = new List<string>();

        internal ProjectParameterCollection()
        {
        }

        public ProjectParameter this[LlProjectParameter key]
        {
            get { return Get(key.ToString()); }
        }

        private ProjectParameter Get(string name)
        {
            ProjectParameter parameter;
            if (!_items.TryGetValue(name, out parameter))
            {
                parameter = new ProjectParameter();
                _items.Add(name, parameter);
                _names.Add(name);
            }
            return parameter;
        }

        string IDomPart.ElementName { get { return "Parameters"; } }

        void IDomPart.Read(XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child != null && child.Name == "Parameter") Get(child.GetAttribute("name")).Contents = child.InnerText;
            }
        }

        void IDomPart.Write(XmlWriter writer)
        {
            if (_names.Count == 0) return;
            writer.WriteStartElement("Parameters");
            foreach (string name in _names)
            {
                writer.WriteStartElement("Parameter");
                writer.WriteAttributeString("name", name);
                DomXml.WriteValue(writer, _items[name].Contents ?? string.Empty);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    public class ProjectParameter
    {
        internal ProjectParameter()
        {
        }

        public string Contents { get; set; }
    }

    /// <summary>The names saved by the designer. In the file: &lt;UsedIdentifiers&gt; with &lt;Variable type="..."&gt;name&lt;/Variable&gt; and &lt;Field type="..."&gt;name&lt;/Field&gt;.</summary>
    internal class UsedIdentifiers : IDomPart
    {
        /// <summary>Kind ("Variable" or "Field"), type, name.</summary>
        internal readonly List<string[]> Items = new List<string[]>();

        public string ElementName { get { return "UsedIdentifiers"; } }

        public void Read(XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
                if (node is XmlElement) Items.Add(new[] { node.Name, ((XmlElement)node).GetAttribute("type"), node.InnerText });
        }

        public void Write(XmlWriter writer)
        {
            if (Items.Count == 0) return;
            writer.WriteStartElement("UsedIdentifiers");
            foreach (string[] item in Items)
            {
                writer.WriteStartElement(item[0]);
                writer.WriteAttributeString("type", item[1]);
                DomXml.WriteValue(writer, item[2]);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
