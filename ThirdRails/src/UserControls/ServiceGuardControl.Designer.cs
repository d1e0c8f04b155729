namespace ThirdRails.Usercontrols
{
    partial class ServiceGuardControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceGuardControl));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.trVolume = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cboVoice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblVolume = new DevExpress.XtraEditors.LabelControl();
            this.chkActive = new DevExpress.XtraEditors.CheckEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblLanguage = new DevExpress.XtraEditors.LabelControl();
            this.chkMute = new DevExpress.XtraEditors.CheckEdit();
            this.chkRandomCalls = new DevExpress.XtraEditors.CheckEdit();
            this.chkGong = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.trVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomCalls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGong.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // trVolume
            // 
            this.trVolume.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.trVolume.EditValue = 80;
            this.trVolume.Location = new System.Drawing.Point(0, 64);
            this.trVolume.Name = "trVolume";
            this.trVolume.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trVolume.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarLabel1.Label = "0";
            trackBarLabel2.Label = "100";
            trackBarLabel2.Value = 100;
            this.trVolume.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel1,
            trackBarLabel2});
            this.trVolume.Properties.LookAndFeel.SkinName = "Metropolis Dark";
            this.trVolume.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.trVolume.Properties.Maximum = 100;
            this.trVolume.Properties.ShowValueToolTip = true;
            this.trVolume.Size = new System.Drawing.Size(338, 45);
            this.trVolume.TabIndex = 3;
            this.trVolume.Value = 80;
            this.trVolume.EditValueChanged += new System.EventHandler(this.trVolume_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(65, 9);
            this.labelControl1.LookAndFeel.SkinName = "Metropolis Dark";
            this.labelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(25, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Voice";
            // 
            // cboVoice
            // 
            this.cboVoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboVoice.Location = new System.Drawing.Point(100, 8);
            this.cboVoice.Name = "cboVoice";
            this.cboVoice.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cboVoice.Properties.Appearance.Options.UseBackColor = true;
            this.cboVoice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Select or create voice config via Announcement Builder", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.cboVoice.Size = new System.Drawing.Size(237, 20);
            this.cboVoice.TabIndex = 6;
            this.cboVoice.SelectedIndexChanged += new System.EventHandler(this.cboVoice_SelectedIndexChanged);
            this.cboVoice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboVoice_ButtonClick);
            // 
            // lblVolume
            // 
            this.lblVolume.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblVolume.Appearance.Options.UseForeColor = true;
            this.lblVolume.Location = new System.Drawing.Point(3, 40);
            this.lblVolume.LookAndFeel.SkinName = "Metropolis Dark";
            this.lblVolume.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(34, 13);
            this.lblVolume.TabIndex = 7;
            this.lblVolume.Text = "Volume";
            this.lblVolume.Click += new System.EventHandler(this.lblVolume_Click);
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(3, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.chkActive.Properties.Appearance.Options.UseForeColor = true;
            this.chkActive.Properties.Caption = "Active";
            this.chkActive.Size = new System.Drawing.Size(56, 20);
            this.chkActive.TabIndex = 8;
            this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // lblLanguage
            // 
            this.lblLanguage.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblLanguage.Appearance.Options.UseForeColor = true;
            this.lblLanguage.Location = new System.Drawing.Point(285, 93);
            this.lblLanguage.LookAndFeel.SkinName = "Metropolis Dark";
            this.lblLanguage.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(38, 13);
            this.lblLanguage.TabIndex = 9;
            this.lblLanguage.Text = "Englisch";
            this.lblLanguage.Visible = false;
            // 
            // chkMute
            // 
            this.chkMute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMute.Enabled = false;
            this.chkMute.Location = new System.Drawing.Point(280, 33);
            this.chkMute.Name = "chkMute";
            this.chkMute.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.chkMute.Properties.Appearance.Options.UseForeColor = true;
            this.chkMute.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.chkMute.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.chkMute.Properties.Caption = "Mute";
            this.chkMute.Size = new System.Drawing.Size(50, 20);
            toolTipTitleItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem1.Text = "Mute Timetable Announcements\r\n";
            toolTipItem1.Text = "When using Automated announcements via project POI\'s, or via the Sim, you can mut" +
    "e the standard timetable announcements (Voice/Radar)";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.chkMute.SuperTip = superToolTip1;
            this.chkMute.TabIndex = 10;
            // 
            // chkRandomCalls
            // 
            this.chkRandomCalls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRandomCalls.Location = new System.Drawing.Point(100, 33);
            this.chkRandomCalls.Name = "chkRandomCalls";
            this.chkRandomCalls.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.chkRandomCalls.Properties.Appearance.Options.UseForeColor = true;
            this.chkRandomCalls.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.chkRandomCalls.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.chkRandomCalls.Properties.Caption = "Randomize";
            this.chkRandomCalls.Size = new System.Drawing.Size(83, 20);
            toolTipTitleItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            toolTipTitleItem2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem2.Text = "Use randome configurations\r\n";
            toolTipItem2.Text = "Use random configurations of this voice to get more diverce announcements.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.chkRandomCalls.SuperTip = superToolTip2;
            this.chkRandomCalls.TabIndex = 11;
            this.chkRandomCalls.CheckedChanged += new System.EventHandler(this.chkRandomCalls_CheckedChanged);
            // 
            // chkGong
            // 
            this.chkGong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGong.Enabled = false;
            this.chkGong.Location = new System.Drawing.Point(189, 33);
            this.chkGong.Name = "chkGong";
            this.chkGong.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.chkGong.Properties.Appearance.Options.UseForeColor = true;
            this.chkGong.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.chkGong.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.chkGong.Properties.Caption = "Auto Gong";
            this.chkGong.Size = new System.Drawing.Size(73, 20);
            toolTipTitleItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            toolTipTitleItem3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem3.Text = "Auto Gong\r\n";
            toolTipItem3.Text = "PLay the Gong automatically for timetable announcement.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.chkGong.SuperTip = superToolTip3;
            this.chkGong.TabIndex = 12;
            // 
            // ServiceGuardControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkGong);
            this.Controls.Add(this.chkRandomCalls);
            this.Controls.Add(this.chkMute);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.lblVolume);
            this.Controls.Add(this.cboVoice);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.trVolume);
            this.Name = "ServiceGuardControl";
            this.Size = new System.Drawing.Size(338, 109);
            this.Load += new System.EventHandler(this.ServiceGuardControl_Load);
            this.Resize += new System.EventHandler(this.ServiceGuardControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.trVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboVoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRandomCalls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGong.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TrackBarControl trVolume;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cboVoice;
        private DevExpress.XtraEditors.LabelControl lblVolume;
        private DevExpress.XtraEditors.CheckEdit chkActive;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl lblLanguage;
        private DevExpress.XtraEditors.CheckEdit chkMute;
        private DevExpress.XtraEditors.CheckEdit chkRandomCalls;
        private DevExpress.XtraEditors.CheckEdit chkGong;
    }
}
