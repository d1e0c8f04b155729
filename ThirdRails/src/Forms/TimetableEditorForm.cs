/*
 * Edits timetable rows in a grid and loads and saves them as whole lists through PersistentHelper.
 * SetRows fills unbound grid rows, each tagged with its TimeTableRow, and records the current path
 * and the window title. Open and Save both end in SetRows. Save first writes the cell texts back
 * into the tagged rows, or into new rows for lines the user added, so fields without a column are
 * kept. Save with no path asks for one, which is how "New" and "Save as..." work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Helpers;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Writes and edits timetable files (*.ttt; Whistle Board *.wtt files open too), one row per stop,
    /// for the "TimeTable File" service start and the HUD.
    /// </summary>
    public class TimetableEditorForm : XtraForm
    {
        /// <summary>
        /// Saving always uses the .ttt filter, while opening also accepts .wtt.
        /// </summary>
        private const string FileFilter = "ThirdRails TimeTable files|*.ttt";
        private readonly DataGridView grid;
        /// <summary>
        /// Holds null for a new timetable or an opened .wtt file, so the next Save asks for a path.
        /// </summary>
        private string _filePath;

        public TimetableEditorForm()
        {
            Text = "Timetable Editor";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 400);

            grid = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (var column in new[] { "Destination", "Arrival", "Departure", "Platform", "Operation", "StationCode" })
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = column, HeaderText = column });
            }

            var tools = new ToolStrip();
            tools.Items.Add("New", null, (s, e) => SetRows(new List<TimeTableRow>(), null));
            tools.Items.Add("Open...", null, (s, e) => Open());
            // Passes the current path; when that path is null, Save shows the save dialog instead.
            tools.Items.Add("Save", null, (s, e) => Save(_filePath));
            tools.Items.Add("Save as...", null, (s, e) => Save(null));
            Controls.Add(grid);
            Controls.Add(tools);
        }

        private void SetRows(IEnumerable<TimeTableRow> rows, string filePath)
        {
            // The grid holds its own rows, each with its stop as Tag: Mono's DataGridView ends the
            // program when a stop is typed into the new row of a grid bound to a list.
            grid.Rows.Clear();
            // Each cell is read by reflection from the property named by its column. Every
            // DataPropertyName must therefore be a property of TimeTableRow.
            grid.Rows.AddRange(rows.Select(row =>
            {
                var line = new DataGridViewRow { Tag = row };
                line.CreateCells(grid, grid.Columns.Cast<DataGridViewColumn>().Select(n => typeof(TimeTableRow).GetProperty(n.DataPropertyName).GetValue(row)).ToArray());
                return line;
            }).ToArray());
            // The path and title are updated only after the rows are in place, and a null path
            // shows the bare title.
            _filePath = filePath;
            Text = "Timetable Editor" + (filePath == null ? string.Empty : " - " + System.IO.Path.GetFileName(filePath));
        }

        private void Open()
        {
            using (var dialog = new OpenFileDialog { Filter = "All Timetable files|*.ttt;*.wtt|" + FileFilter, InitialDirectory = FileHelper.GetThirdRailsServicesPath() })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string error = null;
                // Any result that is not a List<TimeTableRow>, null included, is reported with the
                // helper's error text.
                if (PersistentHelper.OpenObject(dialog.FileName, ref error) is List<TimeTableRow> rows)
                {
                    // A Whistle Board file is saved as a new *.ttt file.
                    SetRows(rows, dialog.FileName.EndsWith(".ttt", StringComparison.OrdinalIgnoreCase) ? dialog.FileName : null);
                }
                else
                {
                    XtraMessageBox.Show(this, "The timetable could not be opened. " + error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void Save(string filePath)
        {
            // EndEdit commits the cell being edited, so its text is included in the save.
            grid.EndEdit();
            if (filePath == null)
            {
                using (var dialog = new SaveFileDialog { Filter = FileFilter, DefaultExt = "ttt", InitialDirectory = FileHelper.GetThirdRailsServicesPath() })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    filePath = dialog.FileName;
                }
            }
            // The grid's empty new-row placeholder is skipped, so only real lines are saved.
            var rows = grid.Rows.Cast<DataGridViewRow>().Where(n => !n.IsNewRow).Select(line =>
            {
                // Loaded rows are updated in their own TimeTableRow through Tag, which keeps
                // fields the grid does not show; lines typed by the user get a new row object.
                var row = line.Tag as TimeTableRow ?? new TimeTableRow();
                foreach (DataGridViewCell cell in line.Cells)
                {
                    // Cell values that are not strings, such as untouched empty cells, are written
                    // as null.
                    typeof(TimeTableRow).GetProperty(grid.Columns[cell.ColumnIndex].DataPropertyName).SetValue(row, cell.Value as string);
                }
                return row;
            }).ToList();
            string error = null;
            if (PersistentHelper.SaveObject(filePath, rows, ref error))
            {
                // After a successful write, the grid is rebuilt from the saved rows and the path
                // is kept, so the next Save overwrites it without asking.
                SetRows(rows, filePath);
            }
            else
            {
                XtraMessageBox.Show(this, "The timetable could not be saved. " + error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
