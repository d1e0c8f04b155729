using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ThirdRails.Usercontrols;
using Xunit;

namespace ThirdRails.Tests
{
    public class LiveDriveTests
    {
        [Fact]
        public void ElevationControl_ShowsGradientIconAndRatio()
        {
            using (var form = new Form())
            {
                var elevation = new ElevationControl();
                form.Controls.Add(elevation);
                form.Show();

                elevation.Elevation = -0.02f;
                var down = (SvgImageBox)elevation.Controls["imgDown"];
                Assert.True(down.Visible);
                Assert.False(elevation.Controls["imgUp"].Visible);
                Assert.StartsWith("-1:50 (", down.ToolTip);
                Assert.Equal(-2.0, elevation.Percentage, 6);

                // Back on the level the ratio and the percentage read zero again.
                elevation.Elevation = 0f;
                Assert.True(elevation.Controls["imgFlat"].Visible);
                Assert.Equal(0.0, elevation.Percentage);
                Assert.StartsWith("0:0", ((SvgImageBox)elevation.Controls["imgFlat"]).ToolTip);
            }
        }
    }
}
