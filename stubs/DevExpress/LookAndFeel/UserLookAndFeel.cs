// Stand-in for DevExpress (DevExpress.LookAndFeel): written from ThirdRails's callers, not from DevExpress's own code.
// Skins are names only: the stand-in paints with plain WinForms.
using System;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        private string _skinName = "WXI";
        private string _paletteName = "";
        private LookAndFeelStyle _style = LookAndFeelStyle.Skin;

        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        /// <summary>
        /// Only the shared Default can be used here; DevExpress's UserLookAndFeel has a public
        /// constructor that takes an owner object.
        /// </summary>
        internal UserLookAndFeel() { }

        public event EventHandler StyleChanged;

        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get => _skinName; set { _skinName = value; OnStyleChanged(); } }
        public LookAndFeelStyle Style { get => _style; set { _style = value; OnStyleChanged(); } }
        public string ActiveSkinName => UseDefaultLookAndFeel && this != Default ? Default.ActiveSkinName : _skinName;
        public string ActiveSvgPaletteName => UseDefaultLookAndFeel && this != Default ? Default.ActiveSvgPaletteName : _paletteName;

        public void SetSkinStyle(string skinName)
        {
            _paletteName = "";
            SkinName = skinName;
        }

        public void SetSkinStyle(SkinSvgPalette palette)
        {
            _skinName = palette.SkinName;
            _paletteName = palette.Name;
            OnStyleChanged();
        }

        private void OnStyleChanged() => StyleChanged?.Invoke(this, EventArgs.Empty);
    }

    public class SkinSvgPalette
    {
        internal SkinSvgPalette(string skinName, string name) { SkinName = skinName; Name = name; }
        internal string SkinName { get; }
        internal string Name { get; }

        public static WXICompactPalettes WXICompact { get; } = new WXICompactPalettes();
    }

    public class WXICompactPalettes
    {
        public SkinSvgPalette Calmness { get; } = new SkinSvgPalette("WXI Compact", "Calmness");
    }
}
