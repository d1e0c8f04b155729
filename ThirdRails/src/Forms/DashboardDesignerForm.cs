/*
 * Edits dashboard XML as plain text next to a DashboardViewer that previews it. Open, Save, Save
 * as and Preview run from the toolbar. Each preview writes the current text to a temporary file
 * for the viewer to load, and the viewer's DataLoading event hands it the rides passed to the
 * constructor. OpenDashboardFile loads a given file or starts a new dashboard.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.DashboardWin;
using DevExpress.XtraEditors;
using ThirdRails.Classes;
using ThirdRails.Helpers;
using ThirdRailsLogbook.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Edits a dashboard file (its XML) over the rides of the logbook, with a preview that is
    /// fed the rides.
    /// </summary>
    public class DashboardDesignerForm : XtraForm
    {
        readonly List<ActivityBase> _activities;
        readonly TextBox txtDashboard = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f) };
        readonly DashboardViewer dashboardViewer = new DashboardViewer { Dock = DockStyle.Right, Width = 300 };
        readonly ToolStrip toolStrip = new ToolStrip();
        string _filePath = string.Empty;

        public DashboardDesignerForm(List<ActivityBase> activities)
        {
            // A null list becomes empty, so the viewer still gets a data source.
            _activities = activities ?? new List<ActivityBase>();
            Text = "Dashboard Designer";
            ClientSize = new System.Drawing.Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            toolStrip.Items.Add("Open...", null, (s, e) => Open());
            toolStrip.Items.Add("Save", null, (s, e) => Save(false));
            toolStrip.Items.Add("Save as...", null, (s, e) => Save(true));
            toolStrip.Items.Add("Preview", null, (s, e) => Preview());
            // Every data request from the viewer receives the same rides list, whatever source the
            // dashboard names.
            dashboardViewer.DataLoading += (s, e) => e.Data = _activities;
            Controls.Add(txtDashboard);
            Controls.Add(dashboardViewer);
            Controls.Add(toolStrip);
        }

        /// <summary>Opens the dashboard file; an empty path starts a new dashboard.</summary>
        public void OpenDashboardFile(string filePath)
        {
            _filePath = filePath ?? string.Empty;
            // A missing or empty path gives a starter dashboard with one object data source named
            // Activities.
            txtDashboard.Text = File.Exists(_filePath) ? File.ReadAllText(_filePath)
                : "<Dashboard>\r\n  <Title Text=\"My rides\" />\r\n  <DataSources>\r\n    <ObjectDataSource ComponentName=\"dashboardObjectDataSource1\" Name=\"Activities\" />\r\n  </DataSources>\r\n</Dashboard>\r\n";
            Text = "Dashboard Designer - " + (File.Exists(_filePath) ? Path.GetFileName(_filePath) : "new");
            Preview();
        }

        void Open()
        {
            using (var dialog = new OpenFileDialog())
            {
                FileHelper.DecorateFileDialog(dialog, FileDialogType.Dashboard);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    OpenDashboardFile(dialog.FileName);
            }
        }

        void Save(bool askPath)
        {
            // Save asks for a path on Save as and on the first save of a new dashboard; cancelling
            // the dialog writes nothing and keeps the old path.
            if (askPath || string.IsNullOrEmpty(_filePath))
            {
                using (var dialog = new SaveFileDialog())
                {
                    FileHelper.DecorateFileDialog(dialog, FileDialogType.Dashboard);
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    _filePath = dialog.FileName;
                }
            }
            File.WriteAllText(_filePath, txtDashboard.Text);
            Preview();
        }

        void Preview()
        {
            // LoadDashboard takes a path, so the editor text goes through a temporary file, which
            // is deleted in finally whether loading worked or not.
            string preview = Path.GetTempFileName();
            try
            {
                File.WriteAllText(preview, txtDashboard.Text);
                dashboardViewer.LoadDashboard(preview);
            }
            catch (Exception ex)
            {
                // Malformed XML or any other load failure is shown as a warning and the form stays
                // open.
                XtraMessageBox.Show("The dashboard cannot be shown: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                File.Delete(preview);
            }
        }
    }
}
