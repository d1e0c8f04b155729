/*
 * Collects the type, description and extra info of a point of interest; GetPOI turns the current
 * field values into a new POI each time it is called.
 */
using System;
using System.Windows.Forms;
using ThirdRailsCore.Classes;
using ThirdRailsCore.Enums;

namespace ThirdRails.Forms
{
    /// <summary>
    /// Asks for the text and kind of a point of interest; the caller places it at the train.
    /// </summary>
    public class AddPOIDialog : SimpleDialogForm
    {
        private readonly ComboBox cmbType;
        private readonly TextBox txtDescription;
        private readonly TextBox txtExtraInfo;

        public AddPOIDialog() : base("Add POI", 400, 150)
        {
            cmbType = AddRow("Type", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // The items are the enum values themselves, so the POIType getter can cast
            // SelectedItem back; Info is preselected so the cast has a value even if the user
            // never opens the list.
            cmbType.Items.AddRange(new object[] { POIType.Speed, POIType.Destination, POIType.Info, POIType.Announcement });
            cmbType.SelectedItem = POIType.Info;
            txtDescription = AddText("Description", string.Empty);
            txtExtraInfo = AddText("Extra info", string.Empty);
            AddButton("Cancel", DialogResult.Cancel);
            AcceptButton = AddButton("OK", DialogResult.OK);
        }

        public POIType POIType
        {
            get { return (POIType)cmbType.SelectedItem; }
            set { cmbType.SelectedItem = value; }
        }

        public string Description
        {
            get { return txtDescription.Text; }
            set { txtDescription.Text = value; }
        }

        public string ExtraInfo
        {
            get { return txtExtraInfo.Text; }
            set { txtExtraInfo.Text = value; }
        }

        public POI GetPOI()
        {
            // Only the type and the two texts are set; the caller fills in the position.
            return new POI { POIType = POIType, Description = Description, ExtraInfo = ExtraInfo };
        }
    }
}
