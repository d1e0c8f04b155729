/*
 * Picks one of three slope icons (down, flat or up) for a gradient and gives all three the same
 * tooltip, a "1:N" ratio followed by a percentage. Setting Elevation is the only way in: it
 * recomputes steepness, Percentage, the tooltip text and which icon shows in one pass.
 */
using System;
using System.Windows.Forms;

namespace ThirdRails.Usercontrols
{
    public partial class ElevationControl : UserControl
    {
        public ElevationControl()
        {
            InitializeComponent();
            // The designer hides all three icons, so the flat one is shown until the first
            // Elevation is set.
            imgFlat.Visible = true;
        }

        /// <summary>
        /// Write-only: the value isn't stored, only rendered.
        /// </summary>
        public float Elevation
        {
            set
            {
                UpdateControl(value);
            }
        }

        public double Percentage { get; set; }

        private void UpdateControl(float elevation)
        {
          
            int steepness = 0;

            if (elevation != 0)
            {
                try
                {
                    // Rounded reciprocal: elevation 0.02 gives steepness 50, shown as 1:50; a
                    // reciprocal too large for an int throws and is caught below.
                    steepness = Convert.ToInt32(1 / elevation);
                }
                catch
                {
                    steepness = 0;
                }
            }

            // Anything gentler than 1:20000 is treated as flat, which picks the flat icon.
            if (Math.Abs(steepness) > 20000)
            {
                elevation = 0;
            }

            string strSteepnessPercentage = " (0%) ";
            Percentage = 0;
            if (steepness != 0)
            {
                // Derived from the rounded steepness, not from elevation: 50 gives 2.
                Percentage = (1.0 / steepness) * 100;
                strSteepnessPercentage = " (" + ThirdRailsCore.Helpers.CommonUtils.GetRoundedTwoDigitsDouble(Percentage) + "%)";
            }

            string sign = elevation < 0 ? "-" : "";

            // Elevation -0.02 gives steepness -50 and the text "-1:50".
            string strText = steepness == 0 || Math.Abs(steepness) > 20000 ? "0:0" : string.Format("{0}1:{1}", sign, Math.Abs(steepness));

            strText += strSteepnessPercentage;

            imgDown.ToolTip = strText;
            imgFlat.ToolTip = strText;
            imgUp.ToolTip = strText;
            imgFlat.Visible = elevation == 0;
            imgDown.Visible = elevation < 0;
            imgUp.Visible = elevation > 0;


        }

    }
}
