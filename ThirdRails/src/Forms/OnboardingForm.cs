/*
 * Asks for a window layout through two radio buttons and for the skin through one check box, each
 * added as a row of the base dialog. The caller reads the choices back through SelectedUIMode and
 * SetWXISkin after OK. Whether this is the first run decides the intro text and the default skin
 * tick.
 */
using System;
using System.Windows.Forms;
using ThirdRails.Classes;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Shown at the first start, or when the settings hold no UI mode yet (an older version): the
    /// user picks the window layout and whether to use the WXI skin.
    /// </summary>
    public class OnboardingForm : SimpleDialogForm
    {
        private readonly RadioButton rbClassic;
        private readonly RadioButton rbRadarFirst;
        private readonly CheckBox chkWXISkin;

        public OnboardingForm(bool isFirstRun, bool isUninitialised, string lastUsedSkin) : base("Welcome to ThirdRails", 440, 200)
        {
            string intro = isFirstRun
                ? "Welcome! Choose how ThirdRails should look. You can change this later in the View menu."
                : "ThirdRails now has two layouts. Choose the one you want to use.";
            AddRow(null, new Label { Text = intro, AutoSize = true, MaximumSize = new System.Drawing.Size(400, 0) });
            // Classic starts checked, so leaving the choice untouched yields UIMode.Classic.
            rbClassic = AddRow(null, new RadioButton { Text = "Classic: the map first, the radar in a tab", Checked = true });
            rbRadarFirst = AddRow(null, new RadioButton { Text = "Radar First: the radar page first" });
            // Ticked on a first run, or when the last used skin name equals WXI ignoring case, so
            // "wxi" also ticks it.
            chkWXISkin = AddRow(null, new CheckBox { Text = "Use the WXI skin", Checked = isFirstRun || string.Equals(lastUsedSkin, "WXI", StringComparison.OrdinalIgnoreCase) });
            AcceptButton = AddButton("OK", DialogResult.OK);
        }

        public bool SetWXISkin
        {
            get { return chkWXISkin.Checked; }
            set { chkWXISkin.Checked = value; }
        }

        public UIMode SelectedUIMode
        {
            get { return rbRadarFirst.Checked ? UIMode.RadarFirst : UIMode.Classic; }
            // Both buttons are set explicitly, so the result does not rely on checking one radio
            // button clearing the other.
            set { rbRadarFirst.Checked = value == UIMode.RadarFirst; rbClassic.Checked = !rbRadarFirst.Checked; }
        }
    }
}
