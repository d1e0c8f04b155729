namespace ThirdRails.Forms
{
    partial class SettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.chkServiceContextAfterFollow = new DevExpress.XtraEditors.CheckEdit();
            this.chkSuspendDrawingPath = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.seRefreshrate = new DevExpress.XtraEditors.SpinEdit();
            this.chkUseTrainIcon = new DevExpress.XtraEditors.CheckEdit();
            this.chkKeepOpen = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoFocusTS = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoFocusTSLeaveBounds = new DevExpress.XtraEditors.CheckEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.tabHUD = new DevExpress.XtraTab.XtraTabPage();
            this.btnResetHUD = new DevExpress.XtraEditors.SimpleButton();
            this.chkOpenSpeedometerPanel = new DevExpress.XtraEditors.CheckEdit();
            this.chkOpenRadarPanel = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.chkHideConfigPanel = new DevExpress.XtraEditors.CheckEdit();
            this.chkTimetableActions = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.speAutohideMouse = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.rangeControlOpacity = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoBroadCast = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtSteamId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtRealName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtThirdRailsId = new DevExpress.XtraEditors.TextEdit();
            this.txtThirdRailsName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.pnlActiveUserAccount = new DevExpress.XtraEditors.PanelControl();
            this.btnWBLogout = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.lblWBUserName = new DevExpress.XtraEditors.LabelControl();
            this.btnWBAccountUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.pnlNoUserAccount = new DevExpress.XtraEditors.PanelControl();
            this.btnWBCreateAccount = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.btnWBLogin = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.tabVoices = new DevExpress.XtraTab.XtraTabPage();
            this.btnAzureConfig = new DevExpress.XtraEditors.SimpleButton();
            this.lblAzureService = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.tabTSW = new DevExpress.XtraTab.XtraTabPage();
            this.pnlOtherTSWSettings = new DevExpress.XtraEditors.PanelControl();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.txtStockInfoTemplate = new DevExpress.XtraEditors.ButtonEdit();
            this.txtDetectedAPIKey = new DevExpress.XtraEditors.TextEdit();
            this.pnlTSWAPIInstruction = new DevExpress.XtraEditors.PanelControl();
            this.btnAPIInstructions = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.lblTSWAPIKey = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkServiceContextAfterFollow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuspendDrawingPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seRefreshrate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseTrainIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepOpen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoFocusTS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoFocusTSLeaveBounds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.tabHUD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenSpeedometerPanel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenRadarPanel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideConfigPanel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTimetableActions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speAutohideMouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeControlOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeControlOpacity.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoBroadCast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSteamId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRealName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdRailsId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdRailsName.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlActiveUserAccount)).BeginInit();
            this.pnlActiveUserAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNoUserAccount)).BeginInit();
            this.pnlNoUserAccount.SuspendLayout();
            this.tabVoices.SuspendLayout();
            this.tabTSW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOtherTSWSettings)).BeginInit();
            this.pnlOtherTSWSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockInfoTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetectedAPIKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTSWAPIInstruction)).BeginInit();
            this.pnlTSWAPIInstruction.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(372, 437);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(291, 437);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(435, 414);
            this.xtraTabControl1.TabIndex = 7;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.tabHUD,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.tabVoices,
            this.tabTSW});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.chkServiceContextAfterFollow);
            this.xtraTabPage1.Controls.Add(this.chkSuspendDrawingPath);
            this.xtraTabPage1.Controls.Add(this.labelControl13);
            this.xtraTabPage1.Controls.Add(this.labelControl7);
            this.xtraTabPage1.Controls.Add(this.labelControl6);
            this.xtraTabPage1.Controls.Add(this.labelControl2);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this.simpleButton1);
            this.xtraTabPage1.Controls.Add(this.seRefreshrate);
            this.xtraTabPage1.Controls.Add(this.chkUseTrainIcon);
            this.xtraTabPage1.Controls.Add(this.chkKeepOpen);
            this.xtraTabPage1.Controls.Add(this.labelControl5);
            this.xtraTabPage1.Controls.Add(this.chkAutoFocusTS);
            this.xtraTabPage1.Controls.Add(this.labelControl4);
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.chkAutoFocusTSLeaveBounds);
            this.xtraTabPage1.Controls.Add(this.pictureEdit1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(433, 389);
            this.xtraTabPage1.Text = "General";
            // 
            // chkServiceContextAfterFollow
            // 
            this.chkServiceContextAfterFollow.Location = new System.Drawing.Point(21, 70);
            this.chkServiceContextAfterFollow.Name = "chkServiceContextAfterFollow";
            this.chkServiceContextAfterFollow.Properties.Caption = "Automatically open Service Context after Follow";
            this.chkServiceContextAfterFollow.Size = new System.Drawing.Size(258, 20);
            this.chkServiceContextAfterFollow.TabIndex = 21;
            // 
            // chkSuspendDrawingPath
            // 
            this.chkSuspendDrawingPath.Location = new System.Drawing.Point(21, 120);
            this.chkSuspendDrawingPath.Name = "chkSuspendDrawingPath";
            this.chkSuspendDrawingPath.Properties.Caption = "Suspend drawing path during broadcast";
            this.chkSuspendDrawingPath.Size = new System.Drawing.Size(244, 20);
            this.chkSuspendDrawingPath.TabIndex = 20;
            // 
            // labelControl13
            // 
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl13.Location = new System.Drawing.Point(21, 322);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(314, 26);
            this.labelControl13.TabIndex = 19;
            this.labelControl13.Text = "When broadcasting to ThirdRails Radar refresh rate is temporarily reset to 1000.";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(17, 253);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(116, 13);
            this.labelControl7.TabIndex = 18;
            this.labelControl7.Text = "Raildriver (TSC only)";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(227, 296);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(55, 13);
            this.labelControl6.TabIndex = 17;
            this.labelControl6.Text = "Milliseconds";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 296);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 13);
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "Refresh rate";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(21, 272);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(314, 13);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "Refresh rate is 200 - 3000 ms. Recommended 1000 ms.";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(21, 357);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(135, 23);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "Edit raildriver location";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // seRefreshrate
            // 
            this.seRefreshrate.EditValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.seRefreshrate.Location = new System.Drawing.Point(123, 293);
            this.seRefreshrate.Name = "seRefreshrate";
            this.seRefreshrate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seRefreshrate.Properties.MaxValue = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.seRefreshrate.Properties.MinValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.seRefreshrate.Size = new System.Drawing.Size(89, 20);
            this.seRefreshrate.TabIndex = 14;
            // 
            // chkUseTrainIcon
            // 
            this.chkUseTrainIcon.EditValue = true;
            this.chkUseTrainIcon.Location = new System.Drawing.Point(21, 45);
            this.chkUseTrainIcon.Name = "chkUseTrainIcon";
            this.chkUseTrainIcon.Properties.Caption = "Use the train icon instead of classic pushpin";
            this.chkUseTrainIcon.Size = new System.Drawing.Size(235, 20);
            this.chkUseTrainIcon.TabIndex = 0;
            // 
            // chkKeepOpen
            // 
            this.chkKeepOpen.EditValue = true;
            this.chkKeepOpen.Location = new System.Drawing.Point(21, 95);
            this.chkKeepOpen.Name = "chkKeepOpen";
            this.chkKeepOpen.Properties.Caption = "Keep quick POI panel open after adding POI";
            this.chkKeepOpen.Size = new System.Drawing.Size(244, 20);
            this.chkKeepOpen.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Location = new System.Drawing.Point(21, 171);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(301, 13);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "Use this settings to keep focus at TS as much as possible.";
            // 
            // chkAutoFocusTS
            // 
            this.chkAutoFocusTS.EditValue = true;
            this.chkAutoFocusTS.Location = new System.Drawing.Point(21, 190);
            this.chkAutoFocusTS.Name = "chkAutoFocusTS";
            this.chkAutoFocusTS.Properties.Caption = "Auto focus TS after following, adding POI and Announcement";
            this.chkAutoFocusTS.Size = new System.Drawing.Size(314, 20);
            this.chkAutoFocusTS.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(17, 152);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(122, 13);
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "Simulator Interaction";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(17, 26);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(40, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Driving";
            // 
            // chkAutoFocusTSLeaveBounds
            // 
            this.chkAutoFocusTSLeaveBounds.Location = new System.Drawing.Point(21, 215);
            this.chkAutoFocusTSLeaveBounds.Name = "chkAutoFocusTSLeaveBounds";
            this.chkAutoFocusTSLeaveBounds.Properties.Caption = "Auto focus TS as mouse leaves app bounds while following ";
            this.chkAutoFocusTSLeaveBounds.Size = new System.Drawing.Size(301, 20);
            this.chkAutoFocusTSLeaveBounds.TabIndex = 3;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.EditValue = global::ThirdRails.Properties.Resources.Transport_Train_icon24;
            this.pictureEdit1.Location = new System.Drawing.Point(255, 42);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(24, 24);
            this.pictureEdit1.TabIndex = 8;
            // 
            // tabHUD
            // 
            this.tabHUD.Controls.Add(this.btnResetHUD);
            this.tabHUD.Controls.Add(this.chkOpenSpeedometerPanel);
            this.tabHUD.Controls.Add(this.chkOpenRadarPanel);
            this.tabHUD.Controls.Add(this.labelControl29);
            this.tabHUD.Controls.Add(this.chkHideConfigPanel);
            this.tabHUD.Controls.Add(this.chkTimetableActions);
            this.tabHUD.Controls.Add(this.labelControl27);
            this.tabHUD.Controls.Add(this.labelControl26);
            this.tabHUD.Controls.Add(this.labelControl25);
            this.tabHUD.Controls.Add(this.speAutohideMouse);
            this.tabHUD.Controls.Add(this.labelControl24);
            this.tabHUD.Controls.Add(this.labelControl22);
            this.tabHUD.Controls.Add(this.rangeControlOpacity);
            this.tabHUD.Controls.Add(this.labelControl21);
            this.tabHUD.Name = "tabHUD";
            this.tabHUD.Size = new System.Drawing.Size(433, 389);
            this.tabHUD.Text = "HUD";
            // 
            // btnResetHUD
            // 
            this.btnResetHUD.Location = new System.Drawing.Point(21, 335);
            this.btnResetHUD.Name = "btnResetHUD";
            this.btnResetHUD.Size = new System.Drawing.Size(143, 23);
            this.btnResetHUD.TabIndex = 27;
            this.btnResetHUD.Text = "Reset HUD panel positions";
            this.btnResetHUD.Click += new System.EventHandler(this.btnResetHUD_Click);
            // 
            // chkOpenSpeedometerPanel
            // 
            this.chkOpenSpeedometerPanel.Location = new System.Drawing.Point(21, 309);
            this.chkOpenSpeedometerPanel.Name = "chkOpenSpeedometerPanel";
            this.chkOpenSpeedometerPanel.Properties.Caption = "Open Speedometer Panel on start Service";
            this.chkOpenSpeedometerPanel.Size = new System.Drawing.Size(270, 20);
            this.chkOpenSpeedometerPanel.TabIndex = 26;
            // 
            // chkOpenRadarPanel
            // 
            this.chkOpenRadarPanel.EditValue = true;
            this.chkOpenRadarPanel.Enabled = false;
            this.chkOpenRadarPanel.Location = new System.Drawing.Point(21, 283);
            this.chkOpenRadarPanel.Name = "chkOpenRadarPanel";
            this.chkOpenRadarPanel.Properties.Caption = "Open Radar Panel on start Service";
            this.chkOpenRadarPanel.Size = new System.Drawing.Size(405, 20);
            this.chkOpenRadarPanel.TabIndex = 25;
            // 
            // labelControl29
            // 
            this.labelControl29.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl29.Appearance.Options.UseFont = true;
            this.labelControl29.Location = new System.Drawing.Point(17, 264);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(24, 13);
            this.labelControl29.TabIndex = 24;
            this.labelControl29.Text = "HUD";
            // 
            // chkHideConfigPanel
            // 
            this.chkHideConfigPanel.Location = new System.Drawing.Point(21, 225);
            this.chkHideConfigPanel.Name = "chkHideConfigPanel";
            this.chkHideConfigPanel.Properties.Caption = "Hide the Configuration Panel completely during ride";
            this.chkHideConfigPanel.Size = new System.Drawing.Size(270, 20);
            this.chkHideConfigPanel.TabIndex = 23;
            // 
            // chkTimetableActions
            // 
            this.chkTimetableActions.Location = new System.Drawing.Point(21, 199);
            this.chkTimetableActions.Name = "chkTimetableActions";
            this.chkTimetableActions.Properties.Caption = "Show context sensitive Timetable actions in HUD";
            this.chkTimetableActions.Size = new System.Drawing.Size(270, 20);
            this.chkTimetableActions.TabIndex = 22;
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl27.Appearance.Options.UseFont = true;
            this.labelControl27.Location = new System.Drawing.Point(17, 180);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(44, 13);
            this.labelControl27.TabIndex = 21;
            this.labelControl27.Text = "General";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(21, 147);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(72, 13);
            this.labelControl26.TabIndex = 20;
            this.labelControl26.Text = "0 = Never hide";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(171, 124);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(101, 13);
            this.labelControl25.TabIndex = 19;
            this.labelControl25.Text = "seconds of inactivity ";
            // 
            // speAutohideMouse
            // 
            this.speAutohideMouse.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.speAutohideMouse.Location = new System.Drawing.Point(105, 121);
            this.speAutohideMouse.Name = "speAutohideMouse";
            this.speAutohideMouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.speAutohideMouse.Properties.IsFloatValue = false;
            this.speAutohideMouse.Properties.MaskSettings.Set("mask", "N00");
            this.speAutohideMouse.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.speAutohideMouse.Size = new System.Drawing.Size(59, 20);
            this.speAutohideMouse.TabIndex = 18;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(21, 124);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(73, 13);
            this.labelControl24.TabIndex = 17;
            this.labelControl24.Text = "Auto hide after";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl22.Appearance.Options.UseFont = true;
            this.labelControl22.Location = new System.Drawing.Point(17, 100);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(37, 13);
            this.labelControl22.TabIndex = 10;
            this.labelControl22.Text = "Mouse";
            // 
            // rangeControlOpacity
            // 
            this.rangeControlOpacity.EditValue = 20;
            this.rangeControlOpacity.Location = new System.Drawing.Point(21, 54);
            this.rangeControlOpacity.Name = "rangeControlOpacity";
            this.rangeControlOpacity.Properties.Maximum = 100;
            this.rangeControlOpacity.Properties.Minimum = 20;
            this.rangeControlOpacity.Properties.ShowValueToolTip = true;
            this.rangeControlOpacity.Size = new System.Drawing.Size(327, 16);
            this.rangeControlOpacity.TabIndex = 9;
            this.rangeControlOpacity.Value = 20;
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl21.Appearance.Options.UseFont = true;
            this.labelControl21.Location = new System.Drawing.Point(17, 26);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(43, 13);
            this.labelControl21.TabIndex = 8;
            this.labelControl21.Text = "Opacity";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.labelControl35);
            this.xtraTabPage2.Controls.Add(this.labelControl15);
            this.xtraTabPage2.Controls.Add(this.chkAutoBroadCast);
            this.xtraTabPage2.Controls.Add(this.labelControl12);
            this.xtraTabPage2.Controls.Add(this.txtSteamId);
            this.xtraTabPage2.Controls.Add(this.labelControl11);
            this.xtraTabPage2.Controls.Add(this.txtRealName);
            this.xtraTabPage2.Controls.Add(this.labelControl14);
            this.xtraTabPage2.Controls.Add(this.txtThirdRailsId);
            this.xtraTabPage2.Controls.Add(this.txtThirdRailsName);
            this.xtraTabPage2.Controls.Add(this.labelControl10);
            this.xtraTabPage2.Controls.Add(this.labelControl9);
            this.xtraTabPage2.Controls.Add(this.labelControl8);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(433, 389);
            this.xtraTabPage2.Text = "Radar";
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(40, 214);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(180, 13);
            this.labelControl35.TabIndex = 20;
            this.labelControl35.Text = "Option has only effect in classic mode";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Location = new System.Drawing.Point(17, 169);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(74, 13);
            this.labelControl15.TabIndex = 19;
            this.labelControl15.Text = "Broadcasting";
            // 
            // chkAutoBroadCast
            // 
            this.chkAutoBroadCast.Location = new System.Drawing.Point(21, 189);
            this.chkAutoBroadCast.Name = "chkAutoBroadCast";
            this.chkAutoBroadCast.Properties.Caption = "Auto Broadcast after follow";
            this.chkAutoBroadCast.Size = new System.Drawing.Size(164, 20);
            this.chkAutoBroadCast.TabIndex = 18;
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Location = new System.Drawing.Point(88, 129);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(132, 11);
            this.labelControl12.TabIndex = 17;
            this.labelControl12.Text = "http://steamcommunity.com/id/ ";
            // 
            // txtSteamId
            // 
            this.txtSteamId.Location = new System.Drawing.Point(226, 126);
            this.txtSteamId.Name = "txtSteamId";
            this.txtSteamId.Properties.MaxLength = 20;
            this.txtSteamId.Size = new System.Drawing.Size(105, 20);
            this.txtSteamId.TabIndex = 16;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(21, 129);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(44, 13);
            this.labelControl11.TabIndex = 15;
            this.labelControl11.Text = "Steam ID";
            // 
            // txtRealName
            // 
            this.txtRealName.Location = new System.Drawing.Point(88, 100);
            this.txtRealName.Name = "txtRealName";
            this.txtRealName.Properties.MaxLength = 50;
            this.txtRealName.Size = new System.Drawing.Size(243, 20);
            this.txtRealName.TabIndex = 13;
            this.txtRealName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtThirdRailsName_KeyUp);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(21, 103);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(51, 13);
            this.labelControl14.TabIndex = 12;
            this.labelControl14.Text = "Your name";
            // 
            // txtThirdRailsId
            // 
            this.txtThirdRailsId.Location = new System.Drawing.Point(88, 48);
            this.txtThirdRailsId.Name = "txtThirdRailsId";
            this.txtThirdRailsId.Properties.ReadOnly = true;
            this.txtThirdRailsId.Size = new System.Drawing.Size(243, 20);
            this.txtThirdRailsId.TabIndex = 9;
            // 
            // txtThirdRailsName
            // 
            this.txtThirdRailsName.Location = new System.Drawing.Point(88, 74);
            this.txtThirdRailsName.Name = "txtThirdRailsName";
            this.txtThirdRailsName.Properties.MaxLength = 15;
            this.txtThirdRailsName.Size = new System.Drawing.Size(243, 20);
            this.txtThirdRailsName.TabIndex = 8;
            this.txtThirdRailsName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtThirdRailsName_KeyUp);
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(17, 26);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(46, 13);
            this.labelControl10.TabIndex = 7;
            this.labelControl10.Text = "Identity";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(21, 77);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(47, 13);
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "Tag name";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(21, 51);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(18, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Key";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.pnlActiveUserAccount);
            this.xtraTabPage3.Controls.Add(this.pnlNoUserAccount);
            this.xtraTabPage3.Controls.Add(this.labelControl23);
            this.xtraTabPage3.Controls.Add(this.labelControl16);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(433, 389);
            this.xtraTabPage3.Text = "Whistle Board";
            // 
            // pnlActiveUserAccount
            // 
            this.pnlActiveUserAccount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlActiveUserAccount.Controls.Add(this.btnWBLogout);
            this.pnlActiveUserAccount.Controls.Add(this.labelControl18);
            this.pnlActiveUserAccount.Controls.Add(this.labelControl17);
            this.pnlActiveUserAccount.Controls.Add(this.lblWBUserName);
            this.pnlActiveUserAccount.Controls.Add(this.btnWBAccountUpdate);
            this.pnlActiveUserAccount.Location = new System.Drawing.Point(7, 43);
            this.pnlActiveUserAccount.Name = "pnlActiveUserAccount";
            this.pnlActiveUserAccount.Size = new System.Drawing.Size(338, 94);
            this.pnlActiveUserAccount.TabIndex = 27;
            this.pnlActiveUserAccount.Visible = false;
            // 
            // btnWBLogout
            // 
            this.btnWBLogout.Location = new System.Drawing.Point(143, 52);
            this.btnWBLogout.Name = "btnWBLogout";
            this.btnWBLogout.Size = new System.Drawing.Size(107, 23);
            this.btnWBLogout.TabIndex = 26;
            this.btnWBLogout.Text = "Log out";
            this.btnWBLogout.Click += new System.EventHandler(this.btnWBLogout_Click);
            // 
            // labelControl18
            // 
            this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl18.Location = new System.Drawing.Point(14, 5);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(107, 13);
            this.labelControl18.TabIndex = 25;
            this.labelControl18.Text = "Your account is active";
            // 
            // labelControl17
            // 
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl17.Location = new System.Drawing.Point(14, 24);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(57, 13);
            this.labelControl17.TabIndex = 24;
            this.labelControl17.Text = "Username";
            // 
            // lblWBUserName
            // 
            this.lblWBUserName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblWBUserName.Appearance.Options.UseFont = true;
            this.lblWBUserName.Location = new System.Drawing.Point(77, 24);
            this.lblWBUserName.Name = "lblWBUserName";
            this.lblWBUserName.Size = new System.Drawing.Size(57, 13);
            this.lblWBUserName.TabIndex = 23;
            this.lblWBUserName.Text = "username";
            // 
            // btnWBAccountUpdate
            // 
            this.btnWBAccountUpdate.Location = new System.Drawing.Point(14, 52);
            this.btnWBAccountUpdate.Name = "btnWBAccountUpdate";
            this.btnWBAccountUpdate.Size = new System.Drawing.Size(107, 23);
            this.btnWBAccountUpdate.TabIndex = 21;
            this.btnWBAccountUpdate.Text = "Update";
            this.btnWBAccountUpdate.Click += new System.EventHandler(this.btnWBAccountUpdate_Click);
            // 
            // pnlNoUserAccount
            // 
            this.pnlNoUserAccount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNoUserAccount.Controls.Add(this.btnWBCreateAccount);
            this.pnlNoUserAccount.Controls.Add(this.labelControl20);
            this.pnlNoUserAccount.Controls.Add(this.labelControl19);
            this.pnlNoUserAccount.Controls.Add(this.btnWBLogin);
            this.pnlNoUserAccount.Location = new System.Drawing.Point(7, 43);
            this.pnlNoUserAccount.Name = "pnlNoUserAccount";
            this.pnlNoUserAccount.Size = new System.Drawing.Size(338, 141);
            this.pnlNoUserAccount.TabIndex = 26;
            this.pnlNoUserAccount.Visible = false;
            // 
            // btnWBCreateAccount
            // 
            this.btnWBCreateAccount.Location = new System.Drawing.Point(14, 94);
            this.btnWBCreateAccount.Name = "btnWBCreateAccount";
            this.btnWBCreateAccount.Size = new System.Drawing.Size(107, 23);
            this.btnWBCreateAccount.TabIndex = 22;
            this.btnWBCreateAccount.Text = "Create new account";
            this.btnWBCreateAccount.Click += new System.EventHandler(this.btnWBCreateAccount_Click);
            // 
            // labelControl20
            // 
            this.labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl20.Location = new System.Drawing.Point(14, 24);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(321, 13);
            this.labelControl20.TabIndex = 24;
            this.labelControl20.Text = "Login with your existing account, or create a new account.";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(14, 5);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(287, 13);
            this.labelControl19.TabIndex = 23;
            this.labelControl19.Text = "Your local stored Whistle Board account could not be found.";
            // 
            // btnWBLogin
            // 
            this.btnWBLogin.Location = new System.Drawing.Point(14, 65);
            this.btnWBLogin.Name = "btnWBLogin";
            this.btnWBLogin.Size = new System.Drawing.Size(107, 23);
            this.btnWBLogin.TabIndex = 21;
            this.btnWBLogin.Text = "Login";
            this.btnWBLogin.Click += new System.EventHandler(this.btnWBLogin_Click);
            // 
            // labelControl23
            // 
            this.labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl23.Location = new System.Drawing.Point(17, 247);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(301, 0);
            this.labelControl23.TabIndex = 24;
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Location = new System.Drawing.Point(17, 26);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(46, 13);
            this.labelControl16.TabIndex = 10;
            this.labelControl16.Text = "Account";
            // 
            // tabVoices
            // 
            this.tabVoices.Controls.Add(this.btnAzureConfig);
            this.tabVoices.Controls.Add(this.lblAzureService);
            this.tabVoices.Controls.Add(this.labelControl28);
            this.tabVoices.Name = "tabVoices";
            this.tabVoices.Size = new System.Drawing.Size(433, 389);
            this.tabVoices.Text = "Guard Voices";
            // 
            // btnAzureConfig
            // 
            this.btnAzureConfig.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAzureConfig.ImageOptions.SvgImage")));
            this.btnAzureConfig.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.btnAzureConfig.Location = new System.Drawing.Point(21, 73);
            this.btnAzureConfig.Name = "btnAzureConfig";
            this.btnAzureConfig.Size = new System.Drawing.Size(183, 23);
            this.btnAzureConfig.TabIndex = 13;
            this.btnAzureConfig.Text = "Setup your own Speech Service";
            this.btnAzureConfig.Click += new System.EventHandler(this.btnAzureConfig_Click);
            // 
            // lblAzureService
            // 
            this.lblAzureService.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAzureService.Location = new System.Drawing.Point(21, 54);
            this.lblAzureService.Name = "lblAzureService";
            this.lblAzureService.Size = new System.Drawing.Size(208, 13);
            this.lblAzureService.TabIndex = 12;
            this.lblAzureService.Text = "ThirdRails Default Speech Service is used";
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl28.Appearance.Options.UseFont = true;
            this.labelControl28.Location = new System.Drawing.Point(17, 26);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(122, 13);
            this.labelControl28.TabIndex = 8;
            this.labelControl28.Text = "Azure Speech Service";
            this.labelControl28.Click += new System.EventHandler(this.labelControl28_Click);
            // 
            // tabTSW
            // 
            this.tabTSW.Controls.Add(this.pnlOtherTSWSettings);
            this.tabTSW.Controls.Add(this.txtDetectedAPIKey);
            this.tabTSW.Controls.Add(this.pnlTSWAPIInstruction);
            this.tabTSW.Controls.Add(this.lblTSWAPIKey);
            this.tabTSW.Name = "tabTSW";
            this.tabTSW.Size = new System.Drawing.Size(433, 389);
            this.tabTSW.Text = "TSW";
            // 
            // pnlOtherTSWSettings
            // 
            this.pnlOtherTSWSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOtherTSWSettings.Controls.Add(this.labelControl34);
            this.pnlOtherTSWSettings.Controls.Add(this.labelControl33);
            this.pnlOtherTSWSettings.Controls.Add(this.labelControl31);
            this.pnlOtherTSWSettings.Controls.Add(this.txtStockInfoTemplate);
            this.pnlOtherTSWSettings.Location = new System.Drawing.Point(3, 69);
            this.pnlOtherTSWSettings.Name = "pnlOtherTSWSettings";
            this.pnlOtherTSWSettings.Size = new System.Drawing.Size(427, 286);
            this.pnlOtherTSWSettings.TabIndex = 32;
            this.pnlOtherTSWSettings.Visible = false;
            // 
            // labelControl34
            // 
            this.labelControl34.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl34.Location = new System.Drawing.Point(18, 72);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(381, 13);
            this.labelControl34.TabIndex = 35;
            this.labelControl34.Text = "# will be replaced by the actual number of cars.";
            // 
            // labelControl33
            // 
            this.labelControl33.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl33.Location = new System.Drawing.Point(18, 53);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(381, 13);
            this.labelControl33.TabIndex = 34;
            this.labelControl33.Text = "This template will be automaticaly set if nothing is provided during broadcast.  ";
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl31.Appearance.Options.UseFont = true;
            this.labelControl31.Location = new System.Drawing.Point(14, 8);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(172, 13);
            this.labelControl31.TabIndex = 32;
            this.labelControl31.Text = "StockInfo BroadcastTemplate ";
            // 
            // txtStockInfoTemplate
            // 
            this.txtStockInfoTemplate.Location = new System.Drawing.Point(18, 27);
            this.txtStockInfoTemplate.Name = "txtStockInfoTemplate";
            this.txtStockInfoTemplate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Undo, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Set to default", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.txtStockInfoTemplate.Properties.MaxLength = 50;
            this.txtStockInfoTemplate.Size = new System.Drawing.Size(381, 20);
            this.txtStockInfoTemplate.TabIndex = 33;
            this.txtStockInfoTemplate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtStockInfoTemplate_ButtonClick);
            // 
            // txtDetectedAPIKey
            // 
            this.txtDetectedAPIKey.Location = new System.Drawing.Point(19, 43);
            this.txtDetectedAPIKey.Name = "txtDetectedAPIKey";
            this.txtDetectedAPIKey.Properties.ReadOnly = true;
            this.txtDetectedAPIKey.Size = new System.Drawing.Size(383, 20);
            this.txtDetectedAPIKey.TabIndex = 27;
            this.txtDetectedAPIKey.Visible = false;
            // 
            // pnlTSWAPIInstruction
            // 
            this.pnlTSWAPIInstruction.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTSWAPIInstruction.Controls.Add(this.btnAPIInstructions);
            this.pnlTSWAPIInstruction.Controls.Add(this.labelControl32);
            this.pnlTSWAPIInstruction.Controls.Add(this.labelControl30);
            this.pnlTSWAPIInstruction.Location = new System.Drawing.Point(3, 45);
            this.pnlTSWAPIInstruction.Name = "pnlTSWAPIInstruction";
            this.pnlTSWAPIInstruction.Size = new System.Drawing.Size(427, 75);
            this.pnlTSWAPIInstruction.TabIndex = 26;
            this.pnlTSWAPIInstruction.Visible = false;
            // 
            // btnAPIInstructions
            // 
            this.btnAPIInstructions.Location = new System.Drawing.Point(14, 40);
            this.btnAPIInstructions.Name = "btnAPIInstructions";
            this.btnAPIInstructions.Size = new System.Drawing.Size(134, 23);
            this.btnAPIInstructions.TabIndex = 29;
            this.btnAPIInstructions.Text = "Activate API Instuctions";
            this.btnAPIInstructions.Click += new System.EventHandler(this.btnAPIInstructions_Click);
            // 
            // labelControl32
            // 
            this.labelControl32.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl32.Appearance.Options.UseFont = true;
            this.labelControl32.Location = new System.Drawing.Point(12, 21);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(112, 13);
            this.labelControl32.TabIndex = 28;
            this.labelControl32.Text = "How to activate API";
            // 
            // labelControl30
            // 
            this.labelControl30.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl30.Location = new System.Drawing.Point(12, 2);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(314, 13);
            this.labelControl30.TabIndex = 26;
            this.labelControl30.Text = "The API Key is required for realtime tracking.";
            // 
            // lblTSWAPIKey
            // 
            this.lblTSWAPIKey.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTSWAPIKey.Appearance.Options.UseFont = true;
            this.lblTSWAPIKey.Location = new System.Drawing.Point(17, 26);
            this.lblTSWAPIKey.Name = "lblTSWAPIKey";
            this.lblTSWAPIKey.Size = new System.Drawing.Size(44, 13);
            this.lblTSWAPIKey.TabIndex = 7;
            this.lblTSWAPIKey.Text = "API Key";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 472);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SettingsForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkServiceContextAfterFollow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuspendDrawingPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seRefreshrate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseTrainIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepOpen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoFocusTS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoFocusTSLeaveBounds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.tabHUD.ResumeLayout(false);
            this.tabHUD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenSpeedometerPanel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOpenRadarPanel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideConfigPanel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTimetableActions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speAutohideMouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeControlOpacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeControlOpacity)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoBroadCast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSteamId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRealName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdRailsId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdRailsName.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlActiveUserAccount)).EndInit();
            this.pnlActiveUserAccount.ResumeLayout(false);
            this.pnlActiveUserAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNoUserAccount)).EndInit();
            this.pnlNoUserAccount.ResumeLayout(false);
            this.pnlNoUserAccount.PerformLayout();
            this.tabVoices.ResumeLayout(false);
            this.tabVoices.PerformLayout();
            this.tabTSW.ResumeLayout(false);
            this.tabTSW.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOtherTSWSettings)).EndInit();
            this.pnlOtherTSWSettings.ResumeLayout(false);
            this.pnlOtherTSWSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockInfoTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDetectedAPIKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTSWAPIInstruction)).EndInit();
            this.pnlTSWAPIInstruction.ResumeLayout(false);
            this.pnlTSWAPIInstruction.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SpinEdit seRefreshrate;
        private DevExpress.XtraEditors.CheckEdit chkUseTrainIcon;
        private DevExpress.XtraEditors.CheckEdit chkKeepOpen;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkAutoFocusTS;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkAutoFocusTSLeaveBounds;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.TextEdit txtThirdRailsId;
        private DevExpress.XtraEditors.TextEdit txtThirdRailsName;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtRealName;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtSteamId;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.CheckEdit chkSuspendDrawingPath;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.CheckEdit chkAutoBroadCast;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.PanelControl pnlNoUserAccount;
        private DevExpress.XtraEditors.PanelControl pnlActiveUserAccount;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl lblWBUserName;
        private DevExpress.XtraEditors.SimpleButton btnWBAccountUpdate;
        private DevExpress.XtraEditors.SimpleButton btnWBCreateAccount;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SimpleButton btnWBLogin;
        private DevExpress.XtraEditors.SimpleButton btnWBLogout;
        private DevExpress.XtraTab.XtraTabPage tabHUD;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.SpinEdit speAutohideMouse;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.ZoomTrackBarControl rangeControlOpacity;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.CheckEdit chkTimetableActions;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.CheckEdit chkHideConfigPanel;
        private DevExpress.XtraTab.XtraTabPage tabVoices;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.SimpleButton btnAzureConfig;
        private DevExpress.XtraEditors.LabelControl lblAzureService;
        private DevExpress.XtraTab.XtraTabPage tabTSW;
        private DevExpress.XtraEditors.LabelControl lblTSWAPIKey;
        private DevExpress.XtraEditors.PanelControl pnlTSWAPIInstruction;
        private DevExpress.XtraEditors.TextEdit txtDetectedAPIKey;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.SimpleButton btnAPIInstructions;
        private DevExpress.XtraEditors.CheckEdit chkOpenSpeedometerPanel;
        private DevExpress.XtraEditors.CheckEdit chkOpenRadarPanel;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.PanelControl pnlOtherTSWSettings;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.ButtonEdit txtStockInfoTemplate;
        private DevExpress.XtraEditors.SimpleButton btnResetHUD;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.CheckEdit chkServiceContextAfterFollow;
    }
}
