// Stand-in for the low-level print interface of the report engine ListLabel17 (class LlCore,
// reached as ListLabel.Core): a print loop that appends the declared fields and variables as one
// record per LlPrintFields call, with page breaks, chart rows, the designer call and the preview
// storage functions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace combit.ListLabel17
{
    public class LlCore
    {
        /// <summary>Returned by LlPrintFields when the page is full: start a page with LlPrint and send the record again.</summary>
        private const int LL_WRN_REPEAT_DATA = -998;

        private static readonly Dictionary<IntPtr, string> _storages = new Dictionary<IntPtr, string>();
        private static int _lastStorage;

        private readonly ListLabel _owner;
        private readonly Dictionary<int, int> _options = new Dictionary<int, int>();
        private PrintJob _job;

        internal LlCore(ListLabel owner)
        {
            _owner = owner;
        }

        /// <summary>True from the start of a print run until it ends; its result is shown after that (page changes then reach the caller).</summary>
        public bool IsPrinting { get; internal set; }

        private PrintJob Job
        {
            get
            {
                if (_job == null) throw new ListLabelException("Es wurde kein Druck gestartet.");
                return _job;
            }
        }

        /// <summary>Starts a new declaration of variables: the declared variables are removed.</summary>
        public void LlDefineVariableStart()
        {
            _owner.Variables.Clear();
        }

        /// <summary>Starts a new declaration of fields: the declared fields are removed.</summary>
        public void LlDefineFieldStart()
        {
            _owner.Fields.Clear();
        }

        /// <summary>Stores an option value.</summary>
        public void LlSetOption(int option, int value)
        {
            _options[option] = value;
        }

        /// <summary>Opens the designer on the project with the names declared so far.</summary>
        public int LlDefineLayout(IntPtr parentHandle, string title, LlProject projectType, string projectFile)
        {
            _owner.ShowDesigner(title, projectFile, Control.FromHandle(parentHandle));
            return 0;
        }

        /// <summary>Starts a print run of the project; the names declared so far become the columns.</summary>
        public int LlPrintStart(LlProject projectType, string projectFile, LlPrintMode printMode)
        {
            _job = new PrintJob(projectFile, printMode, _owner.ReadProject(projectFile));
            _job.Declare(_owner.Fields, _owner.Variables);
            IsPrinting = true;
            return 0;
        }

        /// <summary>Number of chart objects in the project being printed.</summary>
        public int LlPrintGetChartObjectCount(LlGetChartObjectCount countType)
        {
            return Job.ChartObjects;
        }

        /// <summary>Hands the declared chart fields to the chart objects as one row.</summary>
        public int LlPrintDeclareChartRow(LlDeclareChartRow declareType)
        {
            Job.AddChartRow(_owner.ChartFields);
            return 0;
        }

        /// <summary>Starts a page, unless the current page is still empty.</summary>
        public bool LlPrint()
        {
            if (Job.Pages.Count == 0 || Job.PageHasRecords) Job.NewPage();
            return true;
        }

        /// <summary>Prints the declared fields and variables as one record, or returns LL_WRN_REPEAT_DATA (-998) on a full page.</summary>
        public int LlPrintFields()
        {
            if (Job.Pages.Count == 0) Job.NewPage();
            if (Job.PageFull) return LL_WRN_REPEAT_DATA;
            Job.AddRecord(_owner.Fields, _owner.Variables);
            return 0;
        }

        /// <summary>Ends the list (a list without records keeps one empty page); the stand-in prints no footer, so it always fits.</summary>
        public int LlPrintFieldsEnd()
        {
            if (Job.Pages.Count == 0) Job.NewPage();
            return 0;
        }

        /// <summary>Ends the print run and shows its result.</summary>
        public int LlPrintEnd()
        {
            PrintJob job = Job;
            _job = null;
            IsPrinting = false;
            _owner.Finish(job);
            return 0;
        }

        public void LlPrintAbort()
        {
            _job = null;
            IsPrinting = false;
        }

        /// <summary>Deletes the preview storage file of the project in the given folder.</summary>
        public void LlPreviewDeleteFiles(string projectFile, string previewPath)
        {
            string file = Path.Combine(previewPath, Path.GetFileNameWithoutExtension(projectFile) + ".ll");
            if (File.Exists(file)) File.Delete(file);
        }

        /// <summary>Opens a preview storage file; a missing file throws.</summary>
        public static IntPtr LlStgsysStorageOpen(string file, string tempPath, bool readOnly, bool jobPages)
        {
            if (!File.Exists(file)) throw new ListLabelException(string.Format("Die Vorschaudatei '{0}' wurde nicht gefunden.", file));
            lock (_storages)
            {
                IntPtr handle = new IntPtr(++_lastStorage);
                _storages.Add(handle, file);
                return handle;
            }
        }

        /// <summary>Writes the storage's table to the target file (as text, whatever the format).</summary>
        public static int LlStgsysConvert(IntPtr storage, string destination, string format)
        {
            string file;
            lock (_storages)
            {
                if (!_storages.TryGetValue(storage, out file)) throw new ListLabelException("Die Vorschaudatei ist nicht geöffnet.");
            }
            File.Copy(file, destination, true);
            return 0;
        }

        public static void LlStgsysStorageClose(IntPtr storage)
        {
            lock (_storages) _storages.Remove(storage);
        }
    }
}
