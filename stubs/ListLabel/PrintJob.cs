// Stand-in part of the report engine ListLabel17: the result of one print run. Instead of rendered
// pages it holds a plain table, one record per printed row (the fields and variables declared at
// that moment), split into pages, plus the rows declared for chart objects.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace combit.ListLabel17
{
    internal class PrintJob
    {
        /// <summary>Records per page when the caller does not break pages itself.</summary>
        internal const int RecordsPerPage = 30;

        internal readonly string ProjectFile;
        internal readonly LlPrintMode Mode;
        internal readonly int ChartObjects;
        internal readonly List<string> Columns = new List<string>();
        internal readonly List<List<Dictionary<string, string>>> Pages = new List<List<Dictionary<string, string>>>();
        internal readonly List<string> ChartColumns = new List<string>();
        internal readonly List<Dictionary<string, string>> ChartRows = new List<Dictionary<string, string>>();

        internal PrintJob(string projectFile, LlPrintMode mode, int chartObjects)
        {
            ProjectFile = projectFile;
            Mode = mode;
            ChartObjects = chartObjects;
        }

        /// <summary>Preview storage: the project path with the extension ".ll".</summary>
        internal string PreviewFile { get { return Path.ChangeExtension(ProjectFile, ".ll"); } }

        /// <summary>Where printing writes: the project path with the extension ".prn".</summary>
        internal string PrintFile { get { return Path.ChangeExtension(ProjectFile, ".prn"); } }

        /// <summary>Where save-as writes: the project path with the extension ".txt".</summary>
        internal string ExportFile { get { return Path.ChangeExtension(ProjectFile, ".txt"); } }

        internal bool PageFull
        {
            get { return Pages.Count > 0 && Pages[Pages.Count - 1].Count >= RecordsPerPage; }
        }

        internal bool PageHasRecords
        {
            get { return Pages.Count > 0 && Pages[Pages.Count - 1].Count > 0; }
        }

        internal void NewPage()
        {
            Pages.Add(new List<Dictionary<string, string>>());
        }

        /// <summary>Makes the declared names columns, so that a list without records still shows them.</summary>
        internal void Declare(params ElementCollection[] sets)
        {
            foreach (ElementCollection set in sets)
                foreach (Element element in set.Items)
                    if (!Columns.Contains(element.Name)) Columns.Add(element.Name);
        }

        /// <summary>Adds a record to the current page; a full page starts a new one.</summary>
        internal void AddRecord(params ElementCollection[] sets)
        {
            if (Pages.Count == 0 || PageFull) NewPage();
            Pages[Pages.Count - 1].Add(Snapshot(Columns, sets));
        }

        internal void AddChartRow(ElementCollection set)
        {
            ChartRows.Add(Snapshot(ChartColumns, new[] { set }));
        }

        /// <summary>
        /// The table as tab-separated text: a header line, then one line per record. With page breaks
        /// every page starts with a form feed and the header; chart rows follow after an empty line.
        /// </summary>
        internal string ToText(bool pageBreaks)
        {
            StringBuilder text = new StringBuilder();
            for (int page = 0; page < Pages.Count; page++)
            {
                if (page > 0 && pageBreaks) text.Append('\f');
                if (page == 0 || pageBreaks) AppendTable(text, Columns, new List<Dictionary<string, string>>());
                AppendRows(text, Columns, Pages[page]);
            }
            if (ChartRows.Count > 0)
            {
                text.AppendLine();
                AppendTable(text, ChartColumns, ChartRows);
            }
            return text.ToString();
        }

        internal void Write(string file, bool pageBreaks)
        {
            File.WriteAllText(file, ToText(pageBreaks), Encoding.UTF8);
        }

        internal static string Cell(Dictionary<string, string> record, string column)
        {
            string value;
            return record.TryGetValue(column, out value) ? value : string.Empty;
        }

        private static Dictionary<string, string> Snapshot(List<string> columns, ElementCollection[] sets)
        {
            Dictionary<string, string> record = new Dictionary<string, string>();
            foreach (ElementCollection set in sets)
                foreach (Element element in set.Items)
                {
                    // A variable named like a field of the same record does not hide the field.
                    if (record.ContainsKey(element.Name)) continue;
                    record.Add(element.Name, element.Value);
                    if (!columns.Contains(element.Name)) columns.Add(element.Name);
                }
            return record;
        }

        private static void AppendTable(StringBuilder text, List<string> columns, List<Dictionary<string, string>> rows)
        {
            text.AppendLine(string.Join("\t", columns.ConvertAll(Clean)));
            AppendRows(text, columns, rows);
        }

        private static void AppendRows(StringBuilder text, List<string> columns, List<Dictionary<string, string>> rows)
        {
            foreach (Dictionary<string, string> row in rows)
                text.AppendLine(string.Join("\t", columns.ConvertAll(c => Clean(Cell(row, c)))));
        }

        /// <summary>Keeps one record per line: tabs and line breaks inside a value become spaces.</summary>
        private static string Clean(string value)
        {
            return value.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
        }
    }
}
