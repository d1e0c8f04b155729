/*
 * Opens a scenario properties XML file, shows four of its values in the form rows and writes the
 * edited values back to the same file. Open loads the whole document into _document and enables
 * Save. Save changes the elements of that kept document and saves it to the path in the read-only
 * Scenario row, so it can only run after a successful Open. Elements are found by local name
 * anywhere in the tree, so namespaces do not matter.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Edits the properties of a Train Simulator Classic scenario (Quick Drive or other) in its
    /// ScenarioProperties.xml: the English name and description, the start time and the duration.
    /// </summary>
    public class QDEditForm : SimpleDialogForm
    {
        private readonly TextBox txtFile;
        private readonly TextBox txtName;
        private readonly TextBox txtDescription;
        private readonly DateTimePicker dtStartTime;
        private readonly NumericUpDown numDuration;
        private readonly Button btnSave;
        /// <summary>
        /// Null until a file has opened, which is why the Save button starts disabled.
        /// </summary>
        private XDocument _document;

        public QDEditForm() : base("Quick Drive Scenario Editor", 480, 230)
        {
            txtFile = AddText("Scenario", string.Empty);
            txtFile.ReadOnly = true;
            txtName = AddText("Name", string.Empty);
            txtDescription = AddText("Description", string.Empty);
            dtStartTime = AddRow("Start time", new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true });
            // The minimum stays at zero, so durations range from 0 to 1440 minutes, one day.
            numDuration = AddRow("Duration (min)", new NumericUpDown { Maximum = 24 * 60 });
            AddButton("Close", DialogResult.Cancel);
            btnSave = AddButton("Save", DialogResult.None, (s, e) => Save());
            btnSave.Enabled = false;
            AddButton("Open...", DialogResult.None, (s, e) => Open());
        }

        private static XElement Find(XContainer root, string name)
        {
            // Returns the first element in document order whose local name matches, or null when
            // there is none.
            return root.Descendants().FirstOrDefault(n => n.Name.LocalName == name);
        }

        private static XElement English(XContainer root, string name)
        {
            var element = Find(root, name);
            // Uses the English child of a localised element when there is one, and otherwise the
            // element itself, so a plain text element works too.
            return element == null ? null : (Find(element, "English") ?? element);
        }

        private void Open()
        {
            using (var dialog = new OpenFileDialog { Filter = "Scenario properties|ScenarioProperties.xml|XML files|*.xml" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    _document = XDocument.Load(dialog.FileName);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, "The scenario could not be opened. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                txtFile.Text = dialog.FileName;
                txtName.Text = English(_document, "DisplayName")?.Value ?? string.Empty;
                txtDescription.Text = English(_document, "Description")?.Value ?? string.Empty;
                // The start time is kept in seconds after midnight.
                double.TryParse(Find(_document, "StartTime")?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds);
                // The modulo wraps values of a day or more; for example, 90000 seconds shows as
                // 01:00.
                dtStartTime.Value = DateTime.Today.AddSeconds(seconds % 86400);
                int.TryParse(Find(_document, "DurationMins")?.Value, out int duration);
                // Clamped to the picker's range, so a stored 2000 shows as 1440 and a negative
                // value shows as 0.
                numDuration.Value = Math.Min(numDuration.Maximum, Math.Max(0, duration));
                btnSave.Enabled = true;
            }
        }

        private void Save()
        {
            SetValue(English(_document, "DisplayName"), txtName.Text);
            SetValue(English(_document, "Description"), txtDescription.Text);
            // Written back as whole seconds after midnight; for example, 07:30 becomes 27000.
            SetValue(Find(_document, "StartTime"), ((int)dtStartTime.Value.TimeOfDay.TotalSeconds).ToString(CultureInfo.InvariantCulture));
            SetValue(Find(_document, "DurationMins"), ((int)numDuration.Value).ToString(CultureInfo.InvariantCulture));
            try
            {
                _document.Save(txtFile.Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "The scenario could not be saved. " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void SetValue(XElement element, string value)
        {
            // Missing elements are skipped, and so are elements with child elements, because
            // setting Value would replace those children.
            if (element != null && !element.HasElements)
            {
                element.Value = value;
            }
        }
    }
}
