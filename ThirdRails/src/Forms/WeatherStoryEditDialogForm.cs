/*
 * A modal dialog that wraps a weather editor control to edit an existing weather story or start a
 * new one. It publishes the result through WeatherStory only when the form closes with OK.
 * OnFormClosing checks that the control can build a valid story and keeps the dialog open if it
 * cannot. Two optional modes change the dialog after construction. Just-in-time preset saving
 * shows a panel that upserts the current story into the preset database. Workshop mode adds name
 * and description editors and turns the JIT panel off, and JIT saving cannot be enabled once those
 * editors exist.
 */
using ThirdRails.Helpers;
using ThirdRails.Usercontrols;
using ThirdRailsCore.Data;
using BraneBex.Model;
using BraneBex.Presets;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Dialog for editing a WeatherStory. Hosts a WeatherEditorControl.
    /// </summary>
    public class WeatherStoryEditDialogForm : XtraForm
    {
        /// <summary>
        /// Gates SaveJitPreset, so the save button does nothing unless EnableJitPresetSaving ran
        /// and workshop mode has not since cleared it.
        /// </summary>
        private bool _jitPresetEnabled;
        /// <summary>
        /// Opened on the first save attempt and reused for later saves while this dialog lives.
        /// </summary>
        private WeatherStoryPresetDB _jitPresetDatabase;

        public WeatherStoryEditDialogForm()
        {
            InitializeComponent();

            pnlJitPreset.Visible = false;
            txtJitPresetName.Properties.NullValuePrompt = "Name your preset…";
            // Clears the "Enter a preset name." error as soon as the user edits the name.
            txtJitPresetName.TextChanged += (sender, e) => txtJitPresetName.ErrorText = string.Empty;
            btnSaveJitPreset.Click += SaveJitPreset;
        }

        public WeatherStoryEditDialogForm(WeatherStory story, TimeSpan? serviceDuration = null, double? serviceDistanceKm = null, TimeSpan? newStoryDuration = null) : this()
        {
            // The service values are assigned before LoadStory so they are already set when the
            // story is loaded.
            weatherEditorControl1.ServiceDuration = serviceDuration;
            weatherEditorControl1.ServiceDistanceKm = serviceDistanceKm;
            weatherEditorControl1.LoadStory(story);

            // Only a new story with a requested length gets a seeded default. For example, 90
            // minutes sets the last anchor's TriggerValue to 5400 seconds.
            if (story == null && newStoryDuration is TimeSpan duration)
            {
                // A zero or negative duration throws instead of producing an empty story.
                if (duration <= TimeSpan.Zero)
                {
                    throw new ArgumentOutOfRangeException(nameof(newStoryDuration));
                }

                WeatherStory blankStory;
                string localizedError;
                if (weatherEditorControl1.TryCreateWeatherStory(out blankStory, out localizedError))
                {
                    // This relies on the story built from the freshly loaded editor having at
                    // least one anchor.
                    blankStory.Anchors[blankStory.Anchors.Count - 1].TriggerValue = duration.TotalSeconds;
                    weatherEditorControl1.LoadStory(blankStory);
                }
            }

            if (story == null)
            {
                // For a new story, the second anchor is selected once the form is first displayed.
                Shown += (sender, e) => weatherEditorControl1.SelectSecondAnchor();
            }
        }

        /// <summary>
        /// Assigned only in OnFormClosing: the built story after a valid OK, and null for any other
        /// close.
        /// </summary>
        public WeatherStory WeatherStory { get; private set; }
        /// <summary>
        /// Set after a successful JIT save and never reset, so it stays true even if the dialog is
        /// then cancelled.
        /// </summary>
        public bool PresetSaved { get; private set; }

        public void EnableJitPresetSaving()
        {
            // The workshop editors exist, so this dialog is already in workshop mode.
            if (_presetNameEditor != null)
            {
                return;
            }

            _jitPresetEnabled = true;
            pnlJitPreset.Visible = true;
        }

        /// <summary>
        /// Requires a non-blank trimmed name and a story the control can build. It then stores that
        /// story under a new 32-hex-digit id ("N" GUID format) as a user preset.
        /// </summary>
        private void SaveJitPreset(object sender, EventArgs e)
        {
            if (!_jitPresetEnabled)
            {
                return;
            }

            string name = txtJitPresetName.Text.Trim();
            if (name.Length == 0)
            {
                txtJitPresetName.ErrorText = "Enter a preset name.";
                txtJitPresetName.Focus();
                return;
            }

            WeatherStory story;
            string localizedError;
            if (!weatherEditorControl1.TryCreateWeatherStory(out story, out localizedError))
            {
                // An invalid story ends the save here without a message and leaves PresetSaved
                // unchanged.
                return;
            }

            // The saved preset's story is set to the automatic season.
            story.Season = Season.Auto;
            var preset = new WeatherStoryPreset
            {
                Id = Guid.NewGuid().ToString("N"),
                Source = WeatherStoryPresetSource.User,
                Name = name,
                Description = string.Empty,
                Story = story
            };

            try
            {
                if (_jitPresetDatabase == null)
                {
                    _jitPresetDatabase = new WeatherStoryPresetDB(FileHelper.GetWeatherPresetDBFileName());
                }

                // Upsert stores the preset under its id. Any exception from opening the database
                // or saving is shown in a message box and leaves PresetSaved unchanged.
                _jitPresetDatabase.Upsert(preset);
            }
            catch (Exception ex)
            {
                ShowPresetMessage("Could not save preset: " + ex.Message, SystemIcons.Error);
                return;
            }

            PresetSaved = true;
            ShowPresetMessage("Preset saved." + Environment.NewLine + "You can edit its name and description in the Weather Preset Workshop.", SystemIcons.Information);
        }

        private void ShowPresetMessage(string text, Icon icon)
        {
            var args = new XtraMessageBoxArgs
            {
                Owner = this,
                Caption = "Weather Presets",
                Text = text,
                Buttons = new[] { DialogResult.OK },
                Icon = icon
            };
            // Keeps the message box above other windows when it appears.
            args.Showing += (sender, e) => e.Form.TopMost = true;
            XtraMessageBox.Show(args);
        }

        /// <summary>
        /// Null until EnableWorkshopMode runs. Whether the name editor exists is how
        /// EnableJitPresetSaving and OnFormClosing detect workshop mode.
        /// </summary>
        private TextEdit _presetNameEditor;
        private TextEdit _presetDescriptionEditor;

        public string PresetName
        {
            // Returns null outside workshop mode, otherwise the trimmed text.
            get { return _presetNameEditor?.Text.Trim(); }
        }

        public string PresetDescription
        {
            get { return _presetDescriptionEditor?.Text.Trim(); }
        }

        /// <summary>
        /// The header is built only on the first call. Later calls just reload the name and
        /// description texts, with null shown as empty.
        /// </summary>
        public void EnableWorkshopMode(string name, string description)
        {
            _jitPresetEnabled = false;
            pnlJitPreset.Visible = false;

            if (_presetNameEditor == null)
            {
                var pnlPresetHeader = new PanelControl
                {
                    Dock = DockStyle.Top,
                    Height = 68,
                    Width = ClientSize.Width,
                    BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder
                };

                // Both editors start at x = 104 and are the panel width minus 116, leaving a
                // 12-pixel right margin that the right anchor keeps when resizing.
                _presetNameEditor = new TextEdit
                {
                    Location = new Point(104, 8),
                    Width = pnlPresetHeader.Width - 116,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    TabIndex = 0
                };
                _presetDescriptionEditor = new TextEdit
                {
                    Location = new Point(104, 36),
                    Width = pnlPresetHeader.Width - 116,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    TabIndex = 1
                };

                pnlPresetHeader.Controls.Add(new LabelControl { Text = "Name", Location = new Point(12, 11) });
                pnlPresetHeader.Controls.Add(new LabelControl { Text = "Description", Location = new Point(12, 39) });
                pnlPresetHeader.Controls.Add(_presetNameEditor);
                pnlPresetHeader.Controls.Add(_presetDescriptionEditor);
                weatherEditorControl1.AddHeaderControl(pnlPresetHeader);
                // Grows the client height by the header's 68 pixels, for example from 450 to 518.
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + pnlPresetHeader.Height);
                _presetNameEditor.TextChanged += (sender, e) => _presetNameEditor.ErrorText = string.Empty;
            }

            _presetNameEditor.Text = name ?? string.Empty;
            _presetDescriptionEditor.Text = description ?? string.Empty;
            weatherEditorControl1.AutoSeasonOnly = true;
            ActiveControl = _presetNameEditor;
        }

        /// <summary>
        /// On OK, workshop mode first requires a non-blank name, then the control must build a
        /// story. Either failure resets DialogResult to None and cancels the close so the form
        /// stays open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (_presetNameEditor != null && string.IsNullOrWhiteSpace(PresetName))
                {
                    _presetNameEditor.ErrorText = "Enter a preset name.";
                    _presetNameEditor.Focus();
                    DialogResult = DialogResult.None;
                    e.Cancel = true;
                    // The base handler still runs before the early return, so Closing subscribers
                    // see the cancelled event.
                    base.OnFormClosing(e);
                    return;
                }
                WeatherStory story;
                string localizedError;
                if (!weatherEditorControl1.TryCreateWeatherStory(out story, out localizedError))
                {
                    DialogResult = DialogResult.None;
                    e.Cancel = true;
                }
                else
                {
                    WeatherStory = story;
                }
            }
            else
            {
                // Any non-OK close, including Cancel, clears the published story.
                WeatherStory = null;
            }

            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private ThirdRails.Usercontrols.WeatherEditorControl weatherEditorControl1;
        private DevExpress.XtraEditors.PanelControl pnlJitPreset;
        private DevExpress.XtraEditors.SimpleButton btnSaveJitPreset;
        private DevExpress.XtraEditors.TextEdit txtJitPresetName;

        /// <summary>
        /// Base layout: an editor filling the form above a 48-pixel bottom strip holding OK, Cancel
        /// and the hidden JIT panel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeatherStoryEditDialogForm));
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlJitPreset = new DevExpress.XtraEditors.PanelControl();
            this.txtJitPresetName = new DevExpress.XtraEditors.TextEdit();
            this.btnSaveJitPreset = new DevExpress.XtraEditors.SimpleButton();
            this.weatherEditorControl1 = new ThirdRails.Usercontrols.WeatherEditorControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlJitPreset)).BeginInit();
            this.pnlJitPreset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtJitPresetName.Properties)).BeginInit();
            this.SuspendLayout();
            // pnlBottom
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.pnlJitPreset);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 402);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(658, 48);
            this.pnlBottom.TabIndex = 0;
            // btnOK
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(480, 13);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // btnCancel
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(571, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            // pnlJitPreset
            this.pnlJitPreset.Controls.Add(this.btnSaveJitPreset);
            this.pnlJitPreset.Controls.Add(this.txtJitPresetName);
            this.pnlJitPreset.Location = new System.Drawing.Point(12, 6);
            this.pnlJitPreset.Name = "pnlJitPreset";
            this.pnlJitPreset.Size = new System.Drawing.Size(305, 37);
            this.pnlJitPreset.TabIndex = 2;
            // txtJitPresetName
            this.txtJitPresetName.Location = new System.Drawing.Point(10, 9);
            this.txtJitPresetName.Name = "txtJitPresetName";
            this.txtJitPresetName.Properties.NullValuePrompt = "Name your preset…";
            this.txtJitPresetName.Size = new System.Drawing.Size(178, 20);
            this.txtJitPresetName.TabIndex = 0;
            // btnSaveJitPreset
            this.btnSaveJitPreset.Location = new System.Drawing.Point(200, 7);
            this.btnSaveJitPreset.Name = "btnSaveJitPreset";
            this.btnSaveJitPreset.Size = new System.Drawing.Size(95, 23);
            this.btnSaveJitPreset.TabIndex = 1;
            this.btnSaveJitPreset.Text = "Save as Preset";
            // weatherEditorControl1
            this.weatherEditorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weatherEditorControl1.Location = new System.Drawing.Point(0, 0);
            this.weatherEditorControl1.Name = "weatherEditorControl1";
            this.weatherEditorControl1.ReadOnly = false;
            this.weatherEditorControl1.ServiceDistanceKm = null;
            this.weatherEditorControl1.ServiceDuration = null;
            this.weatherEditorControl1.Size = new System.Drawing.Size(658, 402);
            this.weatherEditorControl1.TabIndex = 1;
            // WeatherStoryEditDialogForm
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(658, 450);
            this.Controls.Add(this.weatherEditorControl1);
            this.Controls.Add(this.pnlBottom);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("WeatherStoryEditDialogForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeatherStoryEditDialogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Forecast";
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlJitPreset)).EndInit();
            this.pnlJitPreset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtJitPresetName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
