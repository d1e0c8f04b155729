using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace ThirdRails.Forms
{
    /// <summary>
    /// The wait form shown while the logbook loads its rides.
    /// </summary>
    public class WaitForm1 : WaitForm
    {
        readonly Label lblCaption = new Label { Dock = DockStyle.Top, Height = 24, Text = "Please wait" };
        readonly Label lblDescription = new Label { Dock = DockStyle.Fill, Text = "Loading ..." };

        public WaitForm1()
        {
            ClientSize = new System.Drawing.Size(240, 60);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Padding = new Padding(8);
            // The description label is added first so that the caption, added last, docks to the
            // top first; the description then fills the space that is left below it.
            Controls.Add(lblDescription);
            Controls.Add(lblCaption);
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            lblCaption.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            lblDescription.Text = description;
        }
    }
}
