// Stand-in for the project object model (DOM) of the report engine ListLabel17 (namespace
// combit.ListLabel17.Dom): the objects of a project (text, RTF text, drawing, report container
// and any other kind, kept as read), text paragraphs, layers and sum variables.
using System.Globalization;

namespace combit.ListLabel17.Dom
{
    /// <summary>
    /// Each collection's Create picks the item class from the type attribute read from the file,
    /// and each item's constructor appends itself to its parent's Items, so Create only has to
    /// construct it. A kind with no class of its own stays an ObjectBase that keeps its type name
    /// and its properties, so it is written back with them. Groups such as Position, Source or Font
    /// are new views on each access over the owning item's dotted keys. A new Layer takes the
    /// highest id that parses, plus 1, or 1 when none does.
    /// </summary>
    public class ObjectCollection : DomCollection<ObjectBase>
    {
        internal ObjectCollection() : base("Objects", "Object")
        {
        }

        /// <summary>The first object of that name, or null.</summary>
        public ObjectBase this[string name]
        {
            get { return Items.Find(x => x.Name == name); }
        }

        public void Remove(ObjectBase obj)
        {
            Items.Remove(obj);
        }

        internal override ObjectBase Create(string typeName)
        {
            switch (typeName)
            {
                case "Text": return new ObjectText(this);
                case "Rtf": return new ObjectRtf(this);
                case "Drawing": return new ObjectDrawing(this);
                case "ReportContainer": return new ObjectReportContainer(this);
                default: return new ObjectBase(this, typeName);
            }
        }
    }

    /// <summary>An object of the project; objects of kinds the stand-in does not model (for example "Chart") are kept as this.</summary>
    public class ObjectBase : DomItem
    {
        internal ObjectBase(ObjectCollection parent, string typeName) : base(typeName)
        {
            parent.Items.Add(this);
        }

        public string Name { get { return Get("Name"); } set { Set("Name", value); } }

        public string Condition { get { return Get("Condition"); } set { Set("Condition", value); } }

        /// <summary>The layer the object lies on (0 when not set).</summary>
        public int LayerId
        {
            get
            {
                int id;
                int.TryParse(Get("LayerId"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id);
                return id;
            }
            set { Set("LayerId", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public DomPosition Position { get { return new DomPosition(this); } }

        public DomFilling Filling { get { return new DomFilling(this); } }
    }

    public class ObjectText : ObjectBase
    {
        private readonly ParagraphCollection _paragraphs = new ParagraphCollection();

        public ObjectText(ObjectCollection parent) : base(parent, "Text")
        {
        }

        public ParagraphCollection Paragraphs { get { return _paragraphs; } }

        internal override IDomPart[] Parts { get { return new IDomPart[] { _paragraphs }; } }
    }

    public class ObjectRtf : ObjectBase
    {
        internal ObjectRtf(ObjectCollection parent) : base(parent, "Rtf")
        {
        }

        public RtfSource Source { get { return new RtfSource(this); } }

        public string AllowPageBreak { get { return Get("AllowPageBreak"); } set { Set("AllowPageBreak", value); } }
    }

    public class RtfSource : DomGroup
    {
        internal RtfSource(DomItem item) : base(item, "Source.")
        {
        }

        /// <summary>The RTF text of the object.</summary>
        public string Text { get { return Get("Text"); } set { Set("Text", value); } }
    }

    public class ObjectDrawing : ObjectBase
    {
        internal ObjectDrawing(ObjectCollection parent) : base(parent, "Drawing")
        {
        }

        public DrawingSource Source { get { return new DrawingSource(this); } }
    }

    public class DrawingSource : DomGroup
    {
        internal DrawingSource(DomItem item) : base(item, "Source.")
        {
        }

        public string Mode { get { return Get("Mode"); } set { Set("Mode", value); } }

        public DrawingFileInfo FileInfo { get { return new DrawingFileInfo(Item); } }
    }

    public class DrawingFileInfo : DomGroup
    {
        internal DrawingFileInfo(DomItem item) : base(item, "Source.FileInfo.")
        {
        }

        /// <summary>Path of the picture file.</summary>
        public string FileName { get { return Get("FileName"); } set { Set("FileName", value); } }
    }

    public class ObjectReportContainer : ObjectBase
    {
        private readonly SubItemCollection _subItems = new SubItemCollection();

        public ObjectReportContainer(ObjectCollection parent) : base(parent, "ReportContainer")
        {
        }

        public DomFont DefaultFont { get { return new DomFont(this, "DefaultFont."); } }

        public SubItemCollection SubItems { get { return _subItems; } }

        internal override IDomPart[] Parts { get { return new IDomPart[] { _subItems }; } }
    }

    public class ParagraphCollection : DomCollection<Paragraph>
    {
        internal ParagraphCollection() : base("Paragraphs", "Paragraph")
        {
        }

        internal override Paragraph Create(string typeName)
        {
            return new Paragraph(this);
        }
    }

    public class Paragraph : DomItem
    {
        public Paragraph(ParagraphCollection parent) : base(null)
        {
            parent.Items.Add(this);
        }

        public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }

        public string Condition { get { return Get("Condition"); } set { Set("Condition", value); } }

        public DomFont Font { get { return new DomFont(this, "Font."); } }
    }

    public class LayerCollection : DomCollection<Layer>
    {
        internal LayerCollection() : base("Layers", "Layer")
        {
        }

        /// <summary>The layer of that name, or null.</summary>
        public Layer this[string name]
        {
            get { return Items.Find(x => x.Name == name); }
        }

        internal override Layer Create(string typeName)
        {
            return new Layer(this);
        }
    }

    public class Layer : DomItem
    {
        /// <summary>Appends a layer with the next free id (highest id + 1).</summary>
        public Layer(LayerCollection parent) : base(null)
        {
            int next = 1;
            foreach (Layer layer in parent.Items)
            {
                int id;
                if (int.TryParse(layer.LayerId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) && id >= next) next = id + 1;
            }
            Set("LayerId", next.ToString(CultureInfo.InvariantCulture));
            parent.Items.Add(this);
        }

        public string LayerId { get { return Get("LayerId"); } }

        public string Name { get { return Get("Name"); } set { Set("Name", value); } }

        public string Visible { get { return Get("Visible"); } set { Set("Visible", value); } }

        public string Condition { get { return Get("Condition"); } set { Set("Condition", value); } }

        public string Color { get { return Get("Color"); } set { Set("Color", value); } }
    }

    public class SumVariableCollection : DomCollection<SumVariable>
    {
        internal SumVariableCollection() : base("SumVariables", "SumVariable")
        {
        }

        internal override SumVariable Create(string typeName)
        {
            return new SumVariable(this);
        }
    }

    public class SumVariable : DomItem
    {
        public SumVariable(SumVariableCollection parent) : base(null)
        {
            parent.Items.Add(this);
        }

        public string Name { get { return Get("Name"); } set { Set("Name", value); } }

        public string Contents { get { return Get("Contents"); } set { Set("Contents", value); } }
    }
}
