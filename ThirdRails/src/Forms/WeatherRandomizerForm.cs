using System;
using System.Windows.Forms;
using BraneBex.Fortuna;
using BraneBex.Model;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Generates a random weather story for the editor: season, character, trigger mode and length
    /// (minutes or km, taken from the service when known).
    /// </summary>
    public class WeatherRandomizerForm : XtraForm
    {
        private ComboBoxEdit cboSeason;
        private ComboBoxEdit cboCharacter;
        private RadioGroup rgTriggerBy;
        private SpinEdit seLength;
        private LabelControl lblLength;
        private SimpleButton btnGenerate;
        private SimpleButton btnCancel;
        private TimeSpan? _serviceDuration;
        private double? _serviceDistanceKm;

        public WeatherRandomizerForm()
        {
            InitializeComponent();
            // Auto is left out, so the user always picks a concrete season.
            foreach (Season season in Enum.GetValues(typeof(Season)))
                if (season != Season.Auto)
                    cboSeason.Properties.Items.Add(season);
            // The default season follows the month: March–May Spring, June–August Summer,
            // September–November Autumn, and December–February Winter.
            int month = DateTime.Today.Month;
            cboSeason.EditValue = month >= 3 && month <= 5 ? Season.Spring : month >= 6 && month <= 8 ? Season.Summer
                : month >= 9 && month <= 11 ? Season.Autumn : Season.Winter;
            foreach (WeatherStoryCharacter character in Enum.GetValues(typeof(WeatherStoryCharacter)))
                cboCharacter.Properties.Items.Add(character);
            cboCharacter.EditValue = WeatherStoryCharacter.Changeable;
            foreach (WeatherTriggerMode mode in Enum.GetValues(typeof(WeatherTriggerMode)))
                rgTriggerBy.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(mode, mode.ToString()));
            rgTriggerBy.EditValue = WeatherTriggerMode.Time;
            rgTriggerBy.EditValueChanged += (sender, e) => ShowLength();
            btnGenerate.Click += btnGenerate_Click;
            ShowLength();
        }

        /// <summary>
        /// Setting either service length rewrites the length box and discards any value already
        /// typed.
        /// </summary>
        public TimeSpan? ServiceDuration
        {
            set { _serviceDuration = value; ShowLength(); }
        }

        public double? ServiceDistanceKm
        {
            set { _serviceDistanceKm = value; ShowLength(); }
        }

        public WeatherStory WeatherStory { get; private set; }

        private WeatherTriggerMode SelectedTriggerMode => (WeatherTriggerMode)rgTriggerBy.EditValue;

        // The length is entered in minutes (Time) or km (Distance); the service's own length is the default.
        private void ShowLength()
        {
            // Switching the trigger mode also resets the value. Defaults are 60 minutes or 50 km
            // when the service length is unknown. For example, 89.67 minutes shows as 90 and 42.37
            // km as 42.4.
            bool isTime = SelectedTriggerMode == WeatherTriggerMode.Time;
            lblLength.Text = isTime ? "Length (minutes)" : "Length (km)";
            seLength.Value = isTime
                ? (decimal)Math.Round(_serviceDuration?.TotalMinutes ?? 60)
                : (decimal)Math.Round(_serviceDistanceKm ?? 50, 1);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // The same season drives generation and is stored on the story. Length is converted to
            // seconds or metres, so 90 minutes gives 5400 and 12.5 km gives 12500.
            var options = new WeatherStoryRandomizerOptions
            {
                GenerationSeason = (Season)cboSeason.EditValue,
                StorySeason = (Season)cboSeason.EditValue,
                Character = (WeatherStoryCharacter)cboCharacter.EditValue,
                TriggerMode = SelectedTriggerMode,
                Length = (double)seLength.Value * (SelectedTriggerMode == WeatherTriggerMode.Time ? 60 : 1000)
            };
            try
            {
                // Only InvalidOperationException is shown here, and the dialog stays open. Other
                // exceptions propagate.
                WeatherStory = new WeatherStoryRandomizer().Generate(options);
            }
            catch (InvalidOperationException ex)
            {
                XtraMessageBox.Show(this, ex.Message, "Generate Weather Story", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // WeatherStory is only set before the dialog closes with OK.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.cboSeason = new ComboBoxEdit();
            this.cboCharacter = new ComboBoxEdit();
            this.rgTriggerBy = new RadioGroup();
            this.seLength = new SpinEdit();
            this.lblLength = new LabelControl();
            this.btnGenerate = new SimpleButton();
            this.btnCancel = new SimpleButton();
            var lblSeason = new LabelControl { Text = "Season", Location = new System.Drawing.Point(12, 15) };
            var lblCharacter = new LabelControl { Text = "Character", Location = new System.Drawing.Point(12, 45) };
            var lblTrigger = new LabelControl { Text = "Trigger by", Location = new System.Drawing.Point(12, 75) };
            this.cboSeason.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSeason.SetBounds(120, 12, 160, 22);
            this.cboCharacter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboCharacter.SetBounds(120, 42, 160, 22);
            this.rgTriggerBy.SetBounds(120, 72, 160, 24);
            this.lblLength.Location = new System.Drawing.Point(12, 108);
            this.seLength.Properties.MinValue = 1;
            this.seLength.Properties.MaxValue = 10000;
            this.seLength.SetBounds(120, 105, 160, 22);
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.SetBounds(124, 145, 75, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.SetBounds(205, 145, 75, 26);
            this.ClientSize = new System.Drawing.Size(294, 185);
            this.Controls.AddRange(new Control[] { lblSeason, this.cboSeason, lblCharacter, this.cboCharacter, lblTrigger, this.rgTriggerBy,
                this.lblLength, this.seLength, this.btnGenerate, this.btnCancel });
            this.AcceptButton = this.btnGenerate;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Generate Weather Story";
        }
    }
}
