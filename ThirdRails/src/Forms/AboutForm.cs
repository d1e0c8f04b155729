/*
 * Shows a small dialog with the program name, the version of the running assembly and a one-line
 * description, closed by its single button.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ThirdRails.Forms
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class AboutForm : SimpleDialogForm
    {
        public AboutForm() : base("About ThirdRails", 360, 120)
        {
            // The version comes from the assembly's AssemblyVersion attribute, here 10.1.0.0.
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            AddRow(null, new Label { Text = "ThirdRails " + version, AutoSize = true });
            AddRow(null, new Label { Text = "A companion for Train Sim World and Train Simulator Classic.", AutoSize = true });
            AddButton("Close", DialogResult.Cancel);
        }
    }
}
