/*
 * Builds a service tag text from a typed train number and two stations picked from the UK station
 * list. Both combos hold the same station objects, sorted by name, with autocomplete. Any edit to
 * the number or to either selection refreshes a preview label from SelectedServiceTag. The caller
 * reads the tag, or either station, after the dialog closes.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Composes a service tag from a train number and the CRS codes of a UK origin and
    /// destination, e.g. "1A23 PAD-RDG".
    /// </summary>
    public class TagComposerForm : XtraForm
    {
        private readonly TextEdit txtTrainNumber = new TextEdit();
        private readonly ComboBox cboOrigin = new ComboBox();
        private readonly ComboBox cboDestination = new ComboBox();
        private readonly Label lblTag = new Label();

        public TagComposerForm()
        {
            Text = "Compose Service Tag";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With a manual start position, the form opens at its Location, which the caller is
            // expected to set.
            StartPosition = FormStartPosition.Manual;
            ClientSize = new System.Drawing.Size(360, 170);

            // Stations are sorted by name once and shared by both combos, so each list holds the
            // same UKStation objects.
            var stations = new UKStationsHelper().Stations.OrderBy(n => n.stationName).ToArray();
            int top = 10;
            // Captions and editors are stacked 30 pixels apart, starting 10 pixels from the top.
            // The preview label goes on the next free line.
            foreach (var (caption, control) in new (string, Control)[] { ("Train number", txtTrainNumber), ("Origin", cboOrigin), ("Destination", cboDestination) })
            {
                Controls.Add(new Label { Text = caption, Left = 10, Top = top + 4, Width = 90 });
                control.SetBounds(100, top, 250, 24);
                Controls.Add(control);
                top += 30;
            }
            foreach (var combo in new[] { cboOrigin, cboDestination })
            {
                // Items are UKStation objects shown by their stationName member, so SelectedItem
                // casts back to UKStation in the properties below.
                combo.DisplayMember = "stationName";
                combo.Items.AddRange(stations);
                combo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                combo.AutoCompleteSource = AutoCompleteSource.ListItems;
                // Each change to a selection or to the number recomputes the preview, which stays
                // empty until all three parts are present.
                combo.SelectedIndexChanged += (s, e) => lblTag.Text = SelectedServiceTag;
            }
            txtTrainNumber.EditValueChanged += (s, e) => lblTag.Text = SelectedServiceTag;
            lblTag.SetBounds(100, top + 4, 250, 20);
            Controls.Add(lblTag);

            var btnOK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Left = 194, Top = 135 };
            var btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 275, Top = 135 };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public UKStation SelectedOriginUKStation
        {
            get { return cboOrigin.SelectedItem as UKStation; }
        }

        public UKStation SelectedDestinationUKStation
        {
            get { return cboDestination.SelectedItem as UKStation; }
        }

        /// <summary>
        /// Empty until a train number and both stations are chosen.
        /// </summary>
        public string SelectedServiceTag
        {
            get
            {
                if (string.IsNullOrWhiteSpace(txtTrainNumber.Text) || SelectedOriginUKStation == null || SelectedDestinationUKStation == null)
                    return string.Empty;
                // The number is trimmed but not changed in case: " 1a23 " with two chosen stations
                // gives "1a23 " followed by the origin code, a hyphen and the destination code.
                return txtTrainNumber.Text.Trim() + " " + SelectedOriginUKStation.crsCode + "-" + SelectedDestinationUKStation.crsCode;
            }
        }
    }
}
