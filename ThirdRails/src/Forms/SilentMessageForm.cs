/*
 * Shows a small always-on-top DevExpress wait form with a caption, a description and an icon, and
 * can switch into an error layout. The splash screen infrastructure passes text through SetCaption
 * and SetDescription and an exception through ProcessCommand. The static Current property lets
 * outside code reach the live instance. Once an exception is set, the Continue link hands closing
 * back to the owner through RequestClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace ThirdRails.Forms
{
    public class SilentMessageForm : WaitForm
    {
        /// <summary>
        /// Invoked by the Continue link. The form never closes itself, so the subscriber must close
        /// it.
        /// </summary>
        public Action RequestClose;
        Exception _exception;

        public SilentMessageForm()
        {
            InitializeComponent();
            // The newest instance replaces any earlier one.
            Current = this;
            lblMessage.Text = string.Empty;
            lblDescription.Text = string.Empty;
            ShowOnTopMode = ShowFormOnTopMode.AboveAll;
            // This overrides the designer's AutoSize = true so that the fixed 50-pixel height
            // sticks and hides the links at y = 62.
            AutoSize = false;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Height = 50;
        }

        public static SilentMessageForm Current
        {
            get; private set;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Clear only when this form is still Current, so an older form closing cannot wipe out
            // a newer one.
            if (Current == this)
                Current = null;
        }

        public Exception Exception
        {
            get
            {
                return _exception;
            }
            set
            {
                _exception = value;
                // The links sit at y 62 with height 13 and end at 75, so 85 leaves room below
                // them.
                this.Height = 85;

                pictureEditWarning.Visible = false;
                // Both icons occupy point (4,6), so only one is shown at a time.
                pictureEditError.Visible = true;

                lblSaveReport.Visible = true;
                lblContinue.Visible = true;
            }
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            lblMessage.Text = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            lblDescription.Text = description;
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            if (cmd is SilentMessageFormCommand && (SilentMessageFormCommand)cmd == SilentMessageFormCommand.SetException)
            {
                // A non-Exception argument becomes null, yet the setter still switches to the
                // error layout.
                Exception = arg as Exception;
            }
        }

        private void lblMessage_Click(object sender, EventArgs e)
        {

        }

        private void lblContinue_Click(object sender, EventArgs e)
        {
            RequestClose?.Invoke();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SilentMessageForm));
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditWarning = new DevExpress.XtraEditors.PictureEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditError = new DevExpress.XtraEditors.PictureEdit();
            this.lblSaveReport = new DevExpress.XtraEditors.LabelControl();
            this.lblContinue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 11.5F);
            this.lblMessage.Appearance.Options.UseFont = true;
            this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblMessage.Location = new System.Drawing.Point(48, 6);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(252, 18);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Could not read gps position.";
            this.lblMessage.Click += new System.EventHandler(this.lblMessage_Click);
            // 
            // pictureEditWarning
            // 
            this.pictureEditWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditWarning.EditValue = ((object)(resources.GetObject("pictureEditWarning.EditValue")));
            this.pictureEditWarning.Location = new System.Drawing.Point(4, 6);
            this.pictureEditWarning.Name = "pictureEditWarning";
            this.pictureEditWarning.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditWarning.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditWarning.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditWarning.Properties.ReadOnly = true;
            this.pictureEditWarning.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditWarning.Size = new System.Drawing.Size(38, 32);
            this.pictureEditWarning.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDescription.Location = new System.Drawing.Point(48, 24);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(252, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Probably no scenario active right now.";
            // 
            // pictureEditError
            // 
            this.pictureEditError.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditError.EditValue = ((object)(resources.GetObject("pictureEditError.EditValue")));
            this.pictureEditError.Location = new System.Drawing.Point(4, 6);
            this.pictureEditError.Name = "pictureEditError";
            this.pictureEditError.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEditError.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEditError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditError.Properties.ReadOnly = true;
            this.pictureEditError.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditError.Size = new System.Drawing.Size(38, 32);
            this.pictureEditError.TabIndex = 3;
            this.pictureEditError.Visible = false;
            // 
            // lblSaveReport
            // 
            this.lblSaveReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaveReport.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblSaveReport.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblSaveReport.Appearance.Options.UseFont = true;
            this.lblSaveReport.Appearance.Options.UseForeColor = true;
            this.lblSaveReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSaveReport.Location = new System.Drawing.Point(155, 62);
            this.lblSaveReport.Name = "lblSaveReport";
            this.lblSaveReport.Size = new System.Drawing.Size(145, 13);
            this.lblSaveReport.TabIndex = 4;
            this.lblSaveReport.Text = "Click here to save error report";
            this.lblSaveReport.Visible = false;
            // 
            // lblContinue
            // 
            this.lblContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContinue.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblContinue.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblContinue.Appearance.Options.UseFont = true;
            this.lblContinue.Appearance.Options.UseForeColor = true;
            this.lblContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContinue.Location = new System.Drawing.Point(12, 62);
            this.lblContinue.Name = "lblContinue";
            this.lblContinue.Size = new System.Drawing.Size(43, 13);
            this.lblContinue.TabIndex = 5;
            this.lblContinue.Text = "Continue";
            this.lblContinue.Visible = false;
            this.lblContinue.Click += new System.EventHandler(this.lblContinue_Click);
            // 
            // SilentMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(312, 83);
            this.Controls.Add(this.lblContinue);
            this.Controls.Add(this.lblSaveReport);
            this.Controls.Add(this.pictureEditError);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pictureEditWarning);
            this.Controls.Add(this.lblMessage);
            this.DoubleBuffered = true;
            this.Name = "SilentMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditError.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.PictureEdit pictureEditWarning;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.PictureEdit pictureEditError;
        private DevExpress.XtraEditors.LabelControl lblSaveReport;
        private DevExpress.XtraEditors.LabelControl lblContinue;
    }
}
