// Stand-in for the report engine ListLabel17 (namespace combit.ListLabel17), class ListLabel. The
// engine is not rebuilt: a print run collects the variables and fields the caller declares for
// each record and hands them as a plain table to the preview control (or a preview window of its
// own); the designer shows the declared names and saves them into the project file.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using combit.ListLabel17.Dom;

namespace combit.ListLabel17
{
    public delegate void DefineVariablesHandler(object sender, DefineElementsEventArgs e);

    public delegate void DefineFieldsHandler(object sender, DefineElementsEventArgs e);

    /// <summary>Handed to the DefineVariables and DefineFields handlers.</summary>
    public class DefineElementsEventArgs : EventArgs
    {
        internal DefineElementsEventArgs(bool isDesignMode)
        {
            IsDesignMode = isDesignMode;
        }

        /// <summary>True while the designer asks for the names (no record is printed).</summary>
        public bool IsDesignMode { get; private set; }

        /// <summary>Set by a DefineFields handler on the last record; the print run ends after it.</summary>
        public bool IsLastRecord { get; set; }
    }

    public class ListLabelException : Exception
    {
        public ListLabelException(string message) : base(message)
        {
        }
    }

    /// <summary>Designer settings.</summary>
    public class DesignerWorkspace
    {
        internal DesignerWorkspace()
        {
        }

        /// <summary>Designer functions the caller forbids; the stand-in's designer offers none of them.</summary>
        public List<LlDesignerAction> ProhibitedActions { get; } = new List<LlDesignerAction>();
    }

    /// <summary>File extensions per project kind; a list project is ".lst" unless set otherwise.</summary>
    public class FileExtensions
    {
        private readonly Dictionary<string, string> _extensions = new Dictionary<string, string>();

        internal FileExtensions()
        {
        }

        public void SetFileExtension(LlProject projectType, LlFileType fileType, string extension)
        {
            _extensions[projectType + "." + fileType] = extension;
        }

        internal string Get(LlProject projectType, LlFileType fileType, string standard)
        {
            string extension;
            return _extensions.TryGetValue(projectType + "." + fileType, out extension) ? extension : standard;
        }
    }

    public class ListLabel : IDisposable
    {
        public ListLabel()
        {
            Core = new LlCore(this);
            Variables = new ElementCollection();
            Fields = new ElementCollection();
            ChartFields = new ElementCollection();
            DesignerWorkspace = new DesignerWorkspace();
            FileExtensions = new FileExtensions();
        }

        /// <summary>Stored only; the stand-in has no licensing of its own.</summary>
        public string LicensingInfo { get; set; }

        /// <summary>When set, print runs show their result in this control instead of a window.</summary>
        public ListLabelPreviewControl PreviewControl { get; set; }

        public LlCore Core { get; private set; }

        public ElementCollection Variables { get; private set; }

        public ElementCollection Fields { get; private set; }

        public ElementCollection ChartFields { get; private set; }

        public DesignerWorkspace DesignerWorkspace { get; private set; }

        public FileExtensions FileExtensions { get; private set; }

        /// <summary>Project file for <see cref="Print()"/>; its extension must be the list project extension.</summary>
        public string AutoProjectFile { get; set; }

        /// <summary>Data for <see cref="Print()"/>: a DataSet.</summary>
        public object DataSource { get; set; }

        public LlPrintMode AutoDestination { get; set; }

        /// <summary>Stored only; the stand-in shows no print options dialog.</summary>
        public bool AutoShowPrintOptions { get; set; }

        public event DefineVariablesHandler DefineVariables;

        public event DefineFieldsHandler DefineFields;

        /// <summary>Lets go of the handlers and the preview control; a shown preview keeps its table.</summary>
        public void Dispose()
        {
            DefineVariables = null;
            DefineFields = null;
            PreviewControl = null;
        }

        /// <summary>
        /// Prints <see cref="DataSource"/> with <see cref="AutoProjectFile"/> to <see cref="AutoDestination"/>.
        /// Every table that is no relation's child is printed row by row; after each row follow its
        /// child rows. A record holds the row's columns as "Table.Column".
        /// </summary>
        public void Print()
        {
            int charts = ReadProject(AutoProjectFile);
            DataSet dataSet = DataSource as DataSet;
            if (dataSet == null) throw new ListLabelException("Als Datenquelle wird ein DataSet erwartet.");

            PrintJob job = new PrintJob(AutoProjectFile, AutoDestination, charts);
            Core.IsPrinting = true;
            try
            {
                Variables.Clear();
                if (DefineVariables != null) DefineVariables(this, new DefineElementsEventArgs(false));
                foreach (DataTable table in dataSet.Tables)
                    foreach (DataColumn column in table.Columns)
                        job.Columns.Add(table.TableName + "." + column.ColumnName);
                job.Declare(Variables);
                foreach (DataTable table in dataSet.Tables)
                {
                    if (table.ParentRelations.Count > 0) continue;
                    foreach (DataRow row in table.Rows) AddRows(job, row);
                }
            }
            finally
            {
                Core.IsPrinting = false;
            }
            Finish(job);
        }

        /// <summary>
        /// Prints the project with the data the DefineVariables and DefineFields handlers declare.
        /// The first DefineFields call declares the names; every later call gives one record, up to
        /// the call that sets IsLastRecord (a declaring call that sets it gives an empty list).
        /// </summary>
        /// <param name="showDialog">Has no effect: the stand-in shows no file or options dialog.</param>
        public void Print(LlProject projectType, string projectFile, bool showDialog, LlPrintMode printMode)
        {
            PrintJob job = new PrintJob(projectFile, printMode, ReadProject(projectFile));
            Core.IsPrinting = true;
            try
            {
                Variables.Clear();
                Fields.Clear();
                if (DefineVariables != null) DefineVariables(this, new DefineElementsEventArgs(false));
                DefineElementsEventArgs args = new DefineElementsEventArgs(false);
                if (DefineFields != null) DefineFields(this, args);
                job.Declare(Fields, Variables);
                bool last = DefineFields == null || args.IsLastRecord;
                while (!last)
                {
                    args = new DefineElementsEventArgs(false);
                    DefineFields(this, args);
                    job.AddRecord(Fields, Variables);
                    last = args.IsLastRecord;
                }
            }
            finally
            {
                Core.IsPrinting = false;
            }
            Finish(job);
        }

        /// <summary>Asks the handlers for the names (design mode) and opens the designer on the project.</summary>
        public void Design(LlProject projectType, string projectFile)
        {
            Variables.Clear();
            Fields.Clear();
            if (DefineVariables != null) DefineVariables(this, new DefineElementsEventArgs(true));
            if (DefineFields != null) DefineFields(this, new DefineElementsEventArgs(true));
            ShowDesigner("Designer", projectFile, null);
        }

        /// <summary>
        /// Shows the declared names; "Speichern" writes them into the project file (which is created
        /// when missing).
        /// </summary>
        internal void ShowDesigner(string title, string projectFile, IWin32Window owner)
        {
            using (DesignerForm form = new DesignerForm(title, projectFile, Variables, Fields, ChartFields))
            {
                if (form.ShowDialog(owner) != DialogResult.OK) return;
            }
            ProjectList project = new ProjectList(this);
            if (File.Exists(projectFile)) project.Open(projectFile, LlDomFileMode.Open, LlDomAccessMode.ReadWrite, true);
            project.SetUsedIdentifiers(Variables, Fields);
            project.Save(projectFile);
            project.Close();
        }

        /// <summary>
        /// Reads the project to be printed and returns its number of chart objects. The extension
        /// must be the list project extension.
        /// </summary>
        internal int ReadProject(string projectFile)
        {
            string extension = FileExtensions.Get(LlProject.List, LlFileType.Project, "lst");
            if (!string.Equals(Path.GetExtension(projectFile), "." + extension, StringComparison.OrdinalIgnoreCase))
                throw new ListLabelException(string.Format("Die Projektdatei '{0}' hat nicht die Endung '.{1}'.", projectFile, extension));
            ProjectList project = new ProjectList(this);
            project.Open(projectFile, LlDomFileMode.Open, LlDomAccessMode.ReadOnly, true);
            int charts = project.ChartCount;
            project.Close();
            return charts;
        }

        /// <summary>Writes the preview storage file and shows the result.</summary>
        internal void Finish(PrintJob job)
        {
            if (job.Pages.Count == 0) job.NewPage();
            job.Write(job.PreviewFile, true);
            if (PreviewControl != null)
            {
                PreviewControl.ShowJob(job);
                return;
            }
            PreviewForm form = new PreviewForm(job);
            if (job.Mode == LlPrintMode.PreviewModal)
            {
                using (form) form.ShowDialog();
            }
            else
            {
                form.Show();
            }
        }

        private void AddRows(PrintJob job, DataRow row)
        {
            ElementCollection fields = new ElementCollection();
            fields.AddFromDataRow(row, row.Table.TableName + ".");
            job.AddRecord(fields, Variables);
            foreach (DataRelation relation in row.Table.ChildRelations)
                foreach (DataRow child in row.GetChildRows(relation))
                    AddRows(job, child);
        }
    }
}
