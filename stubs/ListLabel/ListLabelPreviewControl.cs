// Stand-in for the preview control of the report engine ListLabel17 (ListLabelPreviewControl): a
// Windows Forms control that shows the table of a print run page by page in a grid, with zoom
// (font scale), page navigation, printing and save-as into text files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace combit.ListLabel17
{
    /// <summary>States of the toolbar buttons of the preview control.</summary>
    public class PreviewToolbarButtons
    {
        internal PreviewToolbarButtons()
        {
        }

        public LlButtonState Exit { get; set; }
        public LlButtonState GotoFirst { get; set; }
        public LlButtonState GotoLast { get; set; }
        public LlButtonState GotoNext { get; set; }
        public LlButtonState GotoPrev { get; set; }
        public LlButtonState PageRange { get; set; }
        public LlButtonState PrintAllPages { get; set; }
        public LlButtonState PrintCurrentPage { get; set; }
        public LlButtonState PrintToFax { get; set; }
        public LlButtonState SaveAs { get; set; }
        public LlButtonState SendTo { get; set; }
        public LlButtonState SlideshowMode { get; set; }
        public LlButtonState ZoomCombo { get; set; }
        public LlButtonState ZoomReset { get; set; }
        public LlButtonState ZoomRevert { get; set; }
        public LlButtonState ZoomTimes2 { get; set; }
    }

    public class ListLabelPreviewControl : Control
    {
        public delegate void PageChangedHandler(object sender, PageChangedEventArgs e);

        public class PageChangedEventArgs : EventArgs
        {
        }

        private readonly DataGridView _grid = new DataGridView();
        private readonly ToolStrip _toolbar = new ToolStrip();
        private readonly ToolStripLabel _pageLabel = new ToolStripLabel();
        private readonly Dictionary<LlZoomMode, double> _zoom = new Dictionary<LlZoomMode, double>
        {
            { LlZoomMode.PageWidth, 100 },
            { LlZoomMode.Factor, 100 }
        };
        private LlZoomMode _zoomMode = LlZoomMode.PageWidth;
        private bool _showToolbar = true;
        private PrintJob _job;
        private int _page;

        public ListLabelPreviewControl()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.BackgroundColor = Color.White;
            _toolbar.Dock = DockStyle.Top;
            _toolbar.Items.Add(new ToolStripButton("|<", null, (s, e) => CurrentPage = 0));
            _toolbar.Items.Add(new ToolStripButton("<", null, (s, e) => CurrentPage = _page - 1));
            _toolbar.Items.Add(_pageLabel);
            _toolbar.Items.Add(new ToolStripButton(">", null, (s, e) => CurrentPage = _page + 1));
            _toolbar.Items.Add(new ToolStripButton(">|", null, (s, e) => CurrentPage = PageCount - 1));
            _toolbar.Items.Add(new ToolStripSeparator());
            _toolbar.Items.Add(new ToolStripButton("Drucken", null, (s, e) => PrintAllPages(false)));
            _toolbar.Items.Add(new ToolStripButton("Speichern unter", null, (s, e) => SaveAs()));
            _toolbar.Items.Add(new ToolStripButton("Schließen", null, (s, e) => { Form form = FindForm(); if (form != null) form.Close(); }));
            // The grid fills what the toolbar leaves, so it is docked last (added first).
            Controls.Add(_grid);
            Controls.Add(_toolbar);
            ApplyZoom();
            ShowPage();
        }

        public event PageChangedHandler PageChanged;

        public PreviewToolbarButtons ToolbarButtons { get; } = new PreviewToolbarButtons();

        public bool ShowToolbar
        {
            get { return _showToolbar; }
            set
            {
                _showToolbar = value;
                _toolbar.Visible = value;
            }
        }

        /// <summary>Stored only; the stand-in has no slide show.</summary>
        public bool SlideshowMode { get; set; }

        public int PageCount
        {
            get { return _job == null ? 0 : _job.Pages.Count; }
        }

        /// <summary>Zero-based page shown; a value outside the pages is moved to the nearest page.</summary>
        public int CurrentPage
        {
            get { return _page; }
            set
            {
                int page = Math.Max(0, Math.Min(value, PageCount - 1));
                if (page == _page) return;
                _page = page;
                ShowPage();
                OnPageChanged();
            }
        }

        /// <summary>The zoom factor (percent) stored for the mode.</summary>
        public double GetZoom(LlZoomMode zoomMode)
        {
            return _zoom[zoomMode];
        }

        /// <summary>
        /// Stores the factor (percent) for the mode and shows the table in that mode: the font is
        /// scaled by the factor; page width also spreads the columns over the width.
        /// </summary>
        public void SetZoom(LlZoomMode zoomMode, double factor)
        {
            if (factor <= 0) throw new ArgumentOutOfRangeException("factor", factor, "Der Zoomfaktor muss größer als 0 sein.");
            _zoom[zoomMode] = factor;
            _zoomMode = zoomMode;
            ApplyZoom();
        }

        public void SetZoom(LlZoomPredefined zoom)
        {
            _zoomMode = LlZoomMode.PageWidth;
            ApplyZoom();
        }

        /// <summary>Prints all pages into the text file beside the project (extension ".prn"), one form feed per page break.</summary>
        /// <param name="showOptions">Has no effect: the stand-in shows no print dialog.</param>
        public void PrintAllPages(bool showOptions)
        {
            if (_job != null) _job.Write(_job.PrintFile, true);
        }

        /// <summary>Saves the table into the text file beside the project (extension ".txt").</summary>
        public void SaveAs()
        {
            if (_job != null) _job.Write(_job.ExportFile, false);
        }

        /// <summary>Shows a finished print run from its first page.</summary>
        internal void ShowJob(PrintJob job)
        {
            _job = job;
            _page = 0;
            ShowPage();
            OnPageChanged();
        }

        private void OnPageChanged()
        {
            if (PageChanged != null) PageChanged(this, new PageChangedEventArgs());
        }

        private void ApplyZoom()
        {
            Font font = new Font(Font.FontFamily, Font.Size * (float)(_zoom[_zoomMode] / 100));
            _grid.Font = font;
            // Cells, headers and row heights follow the scaled font (Mono's grid passes its font on to none of them).
            _grid.DefaultCellStyle.Font = font;
            _grid.ColumnHeadersDefaultCellStyle.Font = font;
            _grid.RowTemplate.Height = font.Height + 9;
            _grid.ColumnHeadersHeight = font.Height + 9;
            foreach (DataGridViewRow row in _grid.Rows) row.Height = _grid.RowTemplate.Height;
            _grid.AutoSizeColumnsMode = _zoomMode == LlZoomMode.PageWidth
                ? DataGridViewAutoSizeColumnsMode.Fill
                : DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void ShowPage()
        {
            _grid.Rows.Clear();
            _grid.Columns.Clear();
            _pageLabel.Text = string.Format("Seite {0} von {1}", PageCount == 0 ? 0 : _page + 1, PageCount);
            foreach (ToolStripItem item in _toolbar.Items)
                item.Enabled = ButtonState(item.Text) == LlButtonState.Enabled;
            if (_job == null) return;
            foreach (string column in _job.Columns)
            {
                DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
                gridColumn.Name = column;
                gridColumn.HeaderText = column;
                gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Keeps the sum of fill weights below the grid's limit for wide tables.
                gridColumn.FillWeight = 1;
                _grid.Columns.Add(gridColumn);
            }
            if (_grid.Columns.Count == 0) return;
            foreach (Dictionary<string, string> record in _job.Pages[_page])
                _grid.Rows.Add(_job.Columns.ConvertAll(c => (object)PrintJob.Cell(record, c)).ToArray());
        }

        private LlButtonState ButtonState(string text)
        {
            switch (text)
            {
                case "|<": return ToolbarButtons.GotoFirst;
                case "<": return ToolbarButtons.GotoPrev;
                case ">": return ToolbarButtons.GotoNext;
                case ">|": return ToolbarButtons.GotoLast;
                case "Drucken": return ToolbarButtons.PrintAllPages;
                case "Speichern unter": return ToolbarButtons.SaveAs;
                case "Schließen": return ToolbarButtons.Exit;
                default: return LlButtonState.Enabled;
            }
        }
    }

    /// <summary>Preview window for print runs that have no preview control.</summary>
    internal class PreviewForm : Form
    {
        internal PreviewForm(PrintJob job)
        {
            Text = "Vorschau - " + System.IO.Path.GetFileName(job.ProjectFile);
            Size = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
            ListLabelPreviewControl preview = new ListLabelPreviewControl();
            preview.Dock = DockStyle.Fill;
            Controls.Add(preview);
            preview.ShowJob(job);
        }
    }
}
