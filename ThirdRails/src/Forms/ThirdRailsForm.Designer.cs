using System.ComponentModel;
using DevExpress.XtraEditors;
using ThirdRails.Helpers;
using ThirdRails.UserControls;
using ThirdRailsCore.Enums;

namespace ThirdRails.Forms
{
    public partial class ThirdRailsForm : XtraForm
    {
        private IContainer components = null;
        private ThirdRailsControl thirdRailsControl1;
        
        public ThirdRailsForm()
        {
            InitializeComponent();
        }
        internal void Initialize(string url, bool infoOnly = false)
        {
                thirdRailsControl1.Initialize(url,infoOnly);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

         
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ThirdRailsForm));
            this.thirdRailsControl1 = new ThirdRailsControl();
            this.SuspendLayout();
            this.thirdRailsControl1.Destination = "";
            this.thirdRailsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thirdRailsControl1.GroupTag = "";
            this.thirdRailsControl1.IsRTTUKDrive = false;
            this.thirdRailsControl1.IsScenarioFromTS = false;
            this.thirdRailsControl1.LiveServiceId = "";
            this.thirdRailsControl1.LiveTimetable = null;
            this.thirdRailsControl1.Location = new System.Drawing.Point(0, 0);
            this.thirdRailsControl1.Name = "thirdRailsControl1";
            this.thirdRailsControl1.Origin = "";
            this.thirdRailsControl1.PersonalName = "";
            this.thirdRailsControl1.RealDriveType = RealDriveType.Freeroam;
            this.thirdRailsControl1.RollingStock = "";
            this.thirdRailsControl1.SelectedRouteScenario = null;
            this.thirdRailsControl1.ServiceType = ServiceType.Passenger;
            this.thirdRailsControl1.Size = new System.Drawing.Size(307, 441);
            this.thirdRailsControl1.StockInfo = "";
            this.thirdRailsControl1.TabIndex = 0;
            this.thirdRailsControl1.TagName = "";
            this.thirdRailsControl1.TimetableFilePath = "";
            this.thirdRailsControl1.TOC = "";
            this.thirdRailsControl1.TrainNumber = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 441);
            this.Controls.Add(this.thirdRailsControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ThirdRailsForm.IconOptions.Icon")));
            this.Name = "ThirdRailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ThirdRails";
            this.ResumeLayout(false);
        }
    }
}
