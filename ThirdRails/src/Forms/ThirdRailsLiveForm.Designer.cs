namespace ThirdRails.Forms
{
    partial class ThirdRailsLiveForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ebulaControl = new ThirdRails.Usercontrols.EbulaControl();
            this.thirdRailsLiveEx1 = new ThirdRails.Usercontrols.ThirdRailsLiveEx();
            this.SuspendLayout();
            // 
            // ebulaControl
            // 
            this.ebulaControl.AdditionalServiceAnnouncement = null;
            this.ebulaControl.AllowAnnouncementMessage = true;
            this.ebulaControl.AnnouncementIndex = -1;
            this.ebulaControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ebulaControl.Current = null;
            this.ebulaControl.CurrentSpeed = 0F;
            this.ebulaControl.DepartingTime = null;
            this.ebulaControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ebulaControl.ExpectedOrArrived = null;
            this.ebulaControl.Location = new System.Drawing.Point(0, 295);
            this.ebulaControl.Name = "ebulaControl";
            this.ebulaControl.Next = null;
            this.ebulaControl.Padding = new System.Windows.Forms.Padding(5);
            this.ebulaControl.Platform = null;
            this.ebulaControl.RealDriveType = ThirdRailsCore.Enums.RealDriveType.Licensed;
            this.ebulaControl.ServiceType = ThirdRailsCore.Enums.ServiceType.Passenger;
            this.ebulaControl.Size = new System.Drawing.Size(410, 84);
            this.ebulaControl.StartDepartureTime = "";
            this.ebulaControl.TabIndex = 1;
            this.ebulaControl.Timeliness = null;
            this.ebulaControl.TrainHeadCode = null;
            this.ebulaControl.Visible = false;
            this.ebulaControl.OnToggleTimeTable += new System.EventHandler(this.ebulaControl_OnToggleTimeTable);
            this.ebulaControl.OnAnnouncement += new ThirdRails.Helpers.AnnouncementEventHandler(this.ebulaControl_OnAnnouncement);
            this.ebulaControl.OnLiveTimetableSet += new System.EventHandler(this.ebulaControl_OnLiveTimetableSet);
            this.ebulaControl.OnMovingCurrentAnnouncementIndex += new System.EventHandler(this.ebulaControl_OnMovingCurrentAnnouncementIndex);
            // 
            // thirdRailsLiveEx1
            // 
            this.thirdRailsLiveEx1.AdhocDriveStartDateTime = null;
            this.thirdRailsLiveEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.thirdRailsLiveEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.thirdRailsLiveEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.thirdRailsLiveEx1.ExitMenuPoppedUp = false;
            this.thirdRailsLiveEx1.FlyOutPanelGuardVisible = false;
            this.thirdRailsLiveEx1.ForeColor = System.Drawing.Color.White;
            this.thirdRailsLiveEx1.IsScenarioFromTS = false;
            this.thirdRailsLiveEx1.Location = new System.Drawing.Point(0, 0);
            this.thirdRailsLiveEx1.Name = "thirdRailsLiveEx1";
            this.thirdRailsLiveEx1.RealDriveType = ThirdRailsCore.Enums.RealDriveType.Licensed;
            this.thirdRailsLiveEx1.ServiceType = ThirdRailsCore.Enums.ServiceType.Passenger;
            this.thirdRailsLiveEx1.Size = new System.Drawing.Size(410, 295);
            this.thirdRailsLiveEx1.SpeechSettings = null;
            this.thirdRailsLiveEx1.TabIndex = 0;
            this.thirdRailsLiveEx1.ViewId = null;
            this.thirdRailsLiveEx1.OnShowLiveBrowser += new System.EventHandler<ThirdRails.Helpers.LiveBrowserEventArgs>(this.thirdRailsLiveEx1_OnShowLiveBrowser);
            this.thirdRailsLiveEx1.OnEditBroadcastData += new System.EventHandler(this.thirdRailsLiveEx1_OnEditBroadcastData);
            this.thirdRailsLiveEx1.OnFinishClicked += new System.EventHandler(this.thirdRailsLiveEx1_OnFinishClicked);
            this.thirdRailsLiveEx1.OnMinimize += new System.EventHandler(this.thirdRailsLiveEx1_OnMinimize);
            this.thirdRailsLiveEx1.OnClose += new System.EventHandler(this.thirdRailsLiveEx1_OnClose);
            this.thirdRailsLiveEx1.OnToggleEbula += new System.EventHandler(this.thirdRailsLiveEx1_OnToggleEbula);
            this.thirdRailsLiveEx1.OnIgnoreSchedule += new System.EventHandler(this.thirdRailsLiveEx1_OnIgnoreSchedule);
            this.thirdRailsLiveEx1.OnPrintReport += new System.EventHandler(this.thirdRailsLiveEx1_OnPrintReport);
            this.thirdRailsLiveEx1.OnRealTimeToggle += new ThirdRails.Helpers.RealTimeToggleEventHandler(this.thirdRailsLiveEx1_OnRealTimeToggle);
            this.thirdRailsLiveEx1.OnRealTimeRealDriveEnd += new System.EventHandler(this.thirdRailsLiveEx1_OnRealTimeRealDriveEnd);
            this.thirdRailsLiveEx1.OnToggleHUD += new System.EventHandler(this.thirdRailsLiveEx1_OnToggleHUD);
            this.thirdRailsLiveEx1.OnVisibleClicked += new System.EventHandler(this.thirdRailsLiveEx1_OnVisibleClicked);
            this.thirdRailsLiveEx1.OnAnnouncement += new ThirdRails.Helpers.AnnouncementEventHandler(this.thirdRailsLiveEx1_OnAnnouncement);
            this.thirdRailsLiveEx1.OnSpeechSettingsChanged += new ThirdRails.Helpers.SpeechSettingsEventHandler(this.thirdRailsLiveEx1_OnSpeechSettingsChanged);
            this.thirdRailsLiveEx1.OnTimeTableInfoRequest += new ThirdRails.Helpers.TimeTableInfoEventHandler(this.thirdRailsLiveEx1_OnTimeTableInfoRequest);
            this.thirdRailsLiveEx1.OnAnnouncementTimerStopped += new System.EventHandler(this.thirdRailsLiveEx1_OnAnnouncementTimerStopped);
            this.thirdRailsLiveEx1.OnNextStop += new System.EventHandler(this.thirdRailsLiveEx1_OnNextStop);
            this.thirdRailsLiveEx1.OnApproach += new System.EventHandler(this.thirdRailsLiveEx1_OnApproach);
            this.thirdRailsLiveEx1.OnApproachWithCall += new System.EventHandler(this.thirdRailsLiveEx1_OnApproachWithCall);
            this.thirdRailsLiveEx1.OnCallingAt += new System.EventHandler(this.thirdRailsLiveEx1_OnCallingAt);
            this.thirdRailsLiveEx1.OnServiceCall += new System.EventHandler(this.thirdRailsLiveEx1_OnServiceCall);
            this.thirdRailsLiveEx1.OnMoveStationBack += new System.EventHandler(this.thirdRailsLiveEx1_OnMoveStationBack);
            this.thirdRailsLiveEx1.OnMoveStationForward += new System.EventHandler(this.thirdRailsLiveEx1_OnMoveStationForward);
            this.thirdRailsLiveEx1.OnAnnounceCurrentAt += new ThirdRails.Helpers.AnnouncementEventHandler(this.thirdRailsLiveEx1_OnAnnounceCurrentAt);
            this.thirdRailsLiveEx1.OnAnnounceArrivingAt += new ThirdRails.Helpers.AnnouncementEventHandler(this.thirdRailsLiveEx1_OnAnnounceArrivingAt);
            this.thirdRailsLiveEx1.OnAnnounceScheduledDeparture += new ThirdRails.Helpers.AnnouncementEventHandler(this.thirdRailsLiveEx1_OnAnnounceScheduledDeparture);
            this.thirdRailsLiveEx1.Load += new System.EventHandler(this.thirdRailsLiveEx1_Load);
            this.thirdRailsLiveEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.thirdRailsLiveEx1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.thirdRailsLiveEx1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            // 
            // ThirdRailsLiveForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 379);
            this.Controls.Add(this.ebulaControl);
            this.Controls.Add(this.thirdRailsLiveEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ThirdRailsLiveForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ThirdRails Live";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ThirdRailsLiveForm_FormClosing);
            this.Load += new System.EventHandler(this.ThirdRailsLiveForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private ThirdRails.Usercontrols.ThirdRailsLiveEx thirdRailsLiveEx1;
        private ThirdRails.Usercontrols.EbulaControl ebulaControl;

    }
}
