// Stand-in for DevExpress (DevExpress.Utils): written from ThirdRails's callers, not from DevExpress's own code.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum SvgImageColorizationMode { Default, None, CommonPalette, Full }
}
