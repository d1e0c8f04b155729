/*
 * Fetches the list of community routes from the server when the form loads and shows it in a
 * read-only, single-selection grid. The selected row's bound object is returned as the briefing.
 * The constructor builds the grid, the OK and Cancel buttons, and a Load handler that starts the
 * fetch. LoadRoutesAsync downloads the JSON, deserializes it into RouteXBriefingModel items and
 * binds them to the grid. On any failure it reports the error and leaves the grid as it was. The
 * caller reads RouteXBriefing after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using ThirdRails.Classes;
using ThirdRailsCore.Models;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Lists the community routes RouteX knows on the radar server and returns the chosen one's
    /// briefing.
    /// </summary>
    public class RouteXSelectForm : XtraForm
    {
        /// <summary>
        /// One client is shared by every instance of the form, so each opening reuses it instead of
        /// creating a new one per request.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();
        private readonly DataGridView gridRoutes = new DataGridView();

        public RouteXSelectForm()
        {
            Text = "Community Service";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 400);

            gridRoutes.Dock = DockStyle.Fill;
            gridRoutes.ReadOnly = true;
            gridRoutes.AllowUserToAddRows = false;
            gridRoutes.AutoGenerateColumns = false;
            gridRoutes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridRoutes.MultiSelect = false;
            gridRoutes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // AutoGenerateColumns is off, so only these four columns appear. Each name must match
            // a property of RouteXBriefingModel for its cells to fill, and the header shows the
            // property name as written.
            foreach (var field in new[] { "DisplayName", "StationCount", "DistanceKm", "ObservedRides" })
                gridRoutes.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = field, HeaderText = field });
            // A double-click on a header cell has RowIndex -1 and is ignored. A double-click on a
            // data row closes the dialog exactly as OK does.
            gridRoutes.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };

            var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOK });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(gridRoutes);
            Controls.Add(bottom);
            // The async handler returns at the first await, so the form stays responsive while the
            // request runs. Failures never escape it because LoadRoutesAsync catches everything.
            Load += async (s, e) => await LoadRoutesAsync();
        }

        /// <summary>
        /// The chosen route; null when none is chosen.
        /// </summary>
        public RouteXBriefingModel RouteXBriefing
        {
            // Returns null when the grid has no current row, for example after a failed or empty
            // fetch, or when the bound item is not a RouteXBriefingModel.
            get { return gridRoutes.CurrentRow?.DataBoundItem as RouteXBriefingModel; }
        }

        private async System.Threading.Tasks.Task LoadRoutesAsync()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                string json = await HttpClient.GetStringAsync(Constants.RADARBaseUrl + "/api/routex/routes");
                // A JSON body of "null" deserializes to null. Binding an empty list instead leaves
                // an empty grid and a null RouteXBriefing.
                gridRoutes.DataSource = JsonConvert.DeserializeObject<List<RouteXBriefingModel>>(json) ?? new List<RouteXBriefingModel>();
            }
            catch (Exception ex)
            {
                // Network errors, non-success status codes and malformed JSON all end here. The
                // grid keeps its previous contents, which are empty on first load, so OK then
                // yields a null briefing.
                XtraMessageBox.Show("Unable to read the community routes\r\n" + ex.Message, "ThirdRails", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The finally block restores the cursor on both the success and the failure path.
                Cursor = Cursors.Default;
            }
        }
    }
}
