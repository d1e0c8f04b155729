using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ThirdRails.Classes;
using Xunit;

namespace ThirdRails.Tests
{
    public class AppBaseTests
    {
        private static readonly string LayoutFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ThirdRails", "window_layout.json");

        [Fact]
        public void WindowPlacementStore_RestoresSavedBounds()
        {
            var key = "AppBaseTests-" + Guid.NewGuid().ToString("N");
            using (var saved = new Form { Name = key, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(20, 30, 320, 210) })
            {
                WindowPlacementStore.Save(saved);
            }
            try
            {
                using (var restored = new Form { Name = key, Bounds = new Rectangle(0, 0, 150, 100) })
                {
                    Assert.True(WindowPlacementStore.Restore(restored));
                    Assert.Equal(new Rectangle(20, 30, 320, 210), restored.Bounds);
                    Assert.Equal(FormStartPosition.Manual, restored.StartPosition);
                }
            }
            finally
            {
                WindowPlacementStore.Clear(key);
            }
        }

        [Fact]
        public void WindowPlacementStore_SidelinesCorruptFile()
        {
            var dir = Path.GetDirectoryName(LayoutFile);
            Directory.CreateDirectory(dir);
            var before = Directory.GetFiles(dir, "window_layout.json.corrupt-*");
            var kept = File.Exists(LayoutFile) ? File.ReadAllText(LayoutFile) : null;
            File.WriteAllText(LayoutFile, "{ not json");
            try
            {
                using (var form = new Form { Name = "AppBaseTests-corrupt" })
                {
                    Assert.False(WindowPlacementStore.Restore(form));
                }
                Assert.False(File.Exists(LayoutFile));
                var sidelined = Directory.GetFiles(dir, "window_layout.json.corrupt-*").Except(before).ToList();
                Assert.Single(sidelined);
                Assert.Equal("{ not json", File.ReadAllText(sidelined[0]));
                sidelined.ForEach(File.Delete);
            }
            finally
            {
                if (kept != null) File.WriteAllText(LayoutFile, kept);
            }
        }

        [Fact]
        public void PlayerUIDHelper_KeepsOneIdAcrossCalls()
        {
            var first = PlayerUIDHelper.GetPlayerUID();
            Assert.False(string.IsNullOrWhiteSpace(first));
            Assert.Equal(first, PlayerUIDHelper.GetPlayerUID());
            var stored = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ThirdRails", "playeruid.txt");
            Assert.Equal(first, File.ReadAllText(stored).Trim());
        }
    }
}
