namespace ThirdRails
{
    partial class EBulaForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EBulaForm));
            this.pdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();
            this.pnlClose = new DevExpress.XtraEditors.PanelControl();
            this.pnlBrightness = new DevExpress.XtraEditors.PanelControl();
            this.pnlScrollUp = new DevExpress.XtraEditors.PanelControl();
            this.pnlScrollDown = new DevExpress.XtraEditors.PanelControl();
            this.pnlScrollLeft = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.pnlScrollRight = new DevExpress.XtraEditors.PanelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnLoad = new DevExpress.XtraEditors.SvgImageBox();
            this.lblClose = new DevExpress.XtraEditors.LabelControl();
            this.btnFullScreen = new DevExpress.XtraEditors.SvgImageBox();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.btnZoomIn = new DevExpress.XtraEditors.SvgImageBox();
            this.btnZoomOut = new DevExpress.XtraEditors.SvgImageBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnlClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScrollUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScrollDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScrollLeft)).BeginInit();
            this.pnlScrollLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScrollRight)).BeginInit();
            this.pnlScrollRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFullScreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomOut)).BeginInit();
            this.SuspendLayout();
            // 
            // pdfViewer
            // 
            this.pdfViewer.Location = new System.Drawing.Point(42, 33);
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.Size = new System.Drawing.Size(286, 221);
            this.pdfViewer.TabIndex = 0;
            this.pdfViewer.ZoomFactor = 70F;
            this.pdfViewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.Custom;
            this.pdfViewer.PopupMenuShowing += new DevExpress.XtraPdfViewer.PdfPopupMenuShowingEventHandler(this.pdfViewer_PopupMenuShowing);
            this.pdfViewer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseUp);
            // 
            // pnlClose
            // 
            this.pnlClose.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlClose.Appearance.Options.UseBackColor = true;
            this.pnlClose.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlClose.Location = new System.Drawing.Point(41, 6);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(16, 16);
            this.pnlClose.TabIndex = 1;
            this.pnlClose.Click += new System.EventHandler(this.panelControl1_Click);
            this.pnlClose.MouseEnter += new System.EventHandler(this.pnlClose_MouseEnter);
            this.pnlClose.MouseLeave += new System.EventHandler(this.pnlClose_MouseLeave);
            // 
            // pnlBrightness
            // 
            this.pnlBrightness.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlBrightness.Appearance.Options.UseBackColor = true;
            this.pnlBrightness.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBrightness.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlBrightness.Location = new System.Drawing.Point(250, 7);
            this.pnlBrightness.Name = "pnlBrightness";
            this.pnlBrightness.Size = new System.Drawing.Size(16, 16);
            this.pnlBrightness.TabIndex = 2;
            this.pnlBrightness.Click += new System.EventHandler(this.panelControl2_Click);
            this.pnlBrightness.MouseEnter += new System.EventHandler(this.pnlBrightness_MouseEnter);
            this.pnlBrightness.MouseLeave += new System.EventHandler(this.pnlBrightness_MouseLeave);
            // 
            // pnlScrollUp
            // 
            this.pnlScrollUp.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlScrollUp.Appearance.Options.UseBackColor = true;
            this.pnlScrollUp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScrollUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlScrollUp.Location = new System.Drawing.Point(334, 152);
            this.pnlScrollUp.Name = "pnlScrollUp";
            this.pnlScrollUp.Size = new System.Drawing.Size(16, 16);
            this.pnlScrollUp.TabIndex = 2;
            this.pnlScrollUp.Click += new System.EventHandler(this.panelControl3_Click);
            // 
            // pnlScrollDown
            // 
            this.pnlScrollDown.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlScrollDown.Appearance.Options.UseBackColor = true;
            this.pnlScrollDown.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScrollDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlScrollDown.Location = new System.Drawing.Point(334, 193);
            this.pnlScrollDown.Name = "pnlScrollDown";
            this.pnlScrollDown.Size = new System.Drawing.Size(16, 16);
            this.pnlScrollDown.TabIndex = 2;
            this.pnlScrollDown.Click += new System.EventHandler(this.panelControl4_Click);
            // 
            // pnlScrollLeft
            // 
            this.pnlScrollLeft.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlScrollLeft.Appearance.Options.UseBackColor = true;
            this.pnlScrollLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScrollLeft.Controls.Add(this.panelControl6);
            this.pnlScrollLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlScrollLeft.Location = new System.Drawing.Point(334, 69);
            this.pnlScrollLeft.Name = "pnlScrollLeft";
            this.pnlScrollLeft.Size = new System.Drawing.Size(16, 16);
            this.pnlScrollLeft.TabIndex = 3;
            this.pnlScrollLeft.Click += new System.EventHandler(this.panelControl5_Click);
            // 
            // panelControl6
            // 
            this.panelControl6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl6.Appearance.Options.UseBackColor = true;
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControl6.Location = new System.Drawing.Point(2, 44);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(16, 16);
            this.panelControl6.TabIndex = 3;
            // 
            // pnlScrollRight
            // 
            this.pnlScrollRight.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlScrollRight.Appearance.Options.UseBackColor = true;
            this.pnlScrollRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScrollRight.Controls.Add(this.panelControl8);
            this.pnlScrollRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlScrollRight.Location = new System.Drawing.Point(334, 110);
            this.pnlScrollRight.Name = "pnlScrollRight";
            this.pnlScrollRight.Size = new System.Drawing.Size(16, 16);
            this.pnlScrollRight.TabIndex = 4;
            this.pnlScrollRight.Click += new System.EventHandler(this.panelControl7_Click);
            // 
            // panelControl8
            // 
            this.panelControl8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl8.Appearance.Options.UseBackColor = true;
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControl8.Location = new System.Drawing.Point(2, 44);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(16, 16);
            this.panelControl8.TabIndex = 3;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "pdf";
            this.openFileDialog.Filter = "PDF Files|*.pdf";
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoad.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(220, 180, 170);
            this.btnLoad.Location = new System.Drawing.Point(9, 29);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(18, 18);
            this.btnLoad.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnLoad.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnLoad.SvgImage")));
            this.btnLoad.TabIndex = 56;
            this.btnLoad.ToolTip = "Load BuchFahrPlan (PDF)";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblClose.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblClose.Appearance.Options.UseFont = true;
            this.lblClose.Appearance.Options.UseForeColor = true;
            this.lblClose.Appearance.Options.UseTextOptions = true;
            this.lblClose.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblClose.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(339, 1);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(18, 18);
            this.lblClose.TabIndex = 57;
            this.lblClose.Text = "x";
            this.lblClose.ToolTip = "Close Ebula";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.BackColor = System.Drawing.Color.Transparent;
            this.btnFullScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullScreen.ItemAppearance.Disabled.FillColor = System.Drawing.Color.Gray;
            this.btnFullScreen.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(220, 180, 170);
            this.btnFullScreen.Location = new System.Drawing.Point(9, 5);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Size = new System.Drawing.Size(18, 18);
            this.btnFullScreen.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnFullScreen.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFullScreen.SvgImage")));
            this.btnFullScreen.TabIndex = 58;
            this.btnFullScreen.ToolTip = "Toggle Full Device Screen and Free Size";
            this.btnFullScreen.Click += new System.EventHandler(this.svgImageBox1_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 2000;
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomIn.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(220, 180, 170);
            this.btnZoomIn.Location = new System.Drawing.Point(9, 53);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(18, 18);
            this.btnZoomIn.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnZoomIn.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnZoomIn.SvgImage")));
            this.btnZoomIn.TabIndex = 59;
            this.btnZoomIn.ToolTip = "Zoom In";
            this.btnZoomIn.Click += new System.EventHandler(this.svgImageBox1_Click_1);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomOut.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(220, 180, 170);
            this.btnZoomOut.Location = new System.Drawing.Point(9, 77);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(18, 18);
            this.btnZoomOut.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnZoomOut.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnZoomOut.SvgImage")));
            this.btnZoomOut.TabIndex = 60;
            this.btnZoomOut.ToolTip = "Zoom Out";
            this.btnZoomOut.Click += new System.EventHandler(this.svgImageBox2_Click);
            // 
            // EBulaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Stretch;
            this.BackgroundImageStore = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImageStore")));
            this.ClientSize = new System.Drawing.Size(360, 286);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnFullScreen);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.pnlScrollRight);
            this.Controls.Add(this.pnlScrollLeft);
            this.Controls.Add(this.pnlScrollDown);
            this.Controls.Add(this.pnlScrollUp);
            this.Controls.Add(this.pnlBrightness);
            this.Controls.Add(this.pnlClose);
            this.Controls.Add(this.pdfViewer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EBulaForm";
            this.Opacity = 0.7D;
            this.Padding = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.Text = "EBulaFormcs";
            this.Load += new System.EventHandler(this.EBulaForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnl_MouseUp);
            this.Resize += new System.EventHandler(this.EBulaForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pnlClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScrollUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScrollDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScrollLeft)).EndInit();
            this.pnlScrollLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScrollRight)).EndInit();
            this.pnlScrollRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFullScreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomOut)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraPdfViewer.PdfViewer pdfViewer;
        private DevExpress.XtraEditors.PanelControl pnlClose;
        private DevExpress.XtraEditors.PanelControl pnlBrightness;
        private DevExpress.XtraEditors.PanelControl pnlScrollUp;
        private DevExpress.XtraEditors.PanelControl pnlScrollDown;
        private DevExpress.XtraEditors.PanelControl pnlScrollLeft;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl pnlScrollRight;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.SvgImageBox btnLoad;
        private DevExpress.XtraEditors.LabelControl lblClose;
        private DevExpress.XtraEditors.SvgImageBox btnFullScreen;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.SvgImageBox btnZoomIn;
        private DevExpress.XtraEditors.SvgImageBox btnZoomOut;
    }
}
