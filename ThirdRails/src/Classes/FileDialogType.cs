/*
 * Identifies which of four file kinds a file dialog is handling.
 */
namespace ThirdRails.Classes
{
    public enum FileDialogType
    {
        Project = 0,
        Offset = 1,
        Layout = 2,
        Dashboard = 3,
    }
}
