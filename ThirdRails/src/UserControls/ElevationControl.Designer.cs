namespace ThirdRails.Usercontrols
{
    partial class ElevationControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElevationControl));
            this.btnFinish = new DevExpress.XtraEditors.SvgImageBox();
            this.imgDown = new DevExpress.XtraEditors.SvgImageBox();
            this.imgUp = new DevExpress.XtraEditors.SvgImageBox();
            this.imgFlat = new DevExpress.XtraEditors.SvgImageBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlat)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnFinish.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.btnFinish.ItemAppearance.Hovered.FillColor = System.Drawing.Color.Gray;
            this.btnFinish.ItemAppearance.Normal.FillColor = System.Drawing.Color.Gray;
            this.btnFinish.Location = new System.Drawing.Point(1, 1);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(18, 18);
            this.btnFinish.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.btnFinish.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnFinish.SvgImage")));
            this.btnFinish.TabIndex = 55;
            this.btnFinish.Text = "svgImageBox2";
            // 
            // imgDown
            // 
            this.imgDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgDown.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.imgDown.ItemAppearance.Hovered.FillColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.imgDown.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.imgDown.Location = new System.Drawing.Point(27, 1);
            this.imgDown.Name = "imgDown";
            this.imgDown.Size = new System.Drawing.Size(18, 18);
            this.imgDown.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.imgDown.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imgDown.SvgImage")));
            this.imgDown.TabIndex = 56;
            this.imgDown.Text = "svgImageBox2";
            this.imgDown.Visible = false;
            // 
            // imgUp
            // 
            this.imgUp.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgUp.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.imgUp.ItemAppearance.Hovered.FillColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.imgUp.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.imgUp.Location = new System.Drawing.Point(27, 1);
            this.imgUp.Name = "imgUp";
            this.imgUp.Size = new System.Drawing.Size(18, 18);
            this.imgUp.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.imgUp.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imgUp.SvgImage")));
            this.imgUp.TabIndex = 57;
            this.imgUp.Text = "svgImageBox2";
            this.imgUp.Visible = false;
            // 
            // imgFlat
            // 
            this.imgFlat.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgFlat.ItemAppearance.Disabled.FillColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.imgFlat.ItemAppearance.Hovered.FillColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.imgFlat.ItemAppearance.Normal.FillColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.imgFlat.Location = new System.Drawing.Point(27, 1);
            this.imgFlat.Name = "imgFlat";
            this.imgFlat.Size = new System.Drawing.Size(18, 18);
            this.imgFlat.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.imgFlat.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("imgFlat.SvgImage")));
            this.imgFlat.TabIndex = 58;
            this.imgFlat.Text = "svgImageBox3";
            this.imgFlat.Visible = false;
            // 
            // ElevationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.imgFlat);
            this.Controls.Add(this.imgUp);
            this.Controls.Add(this.imgDown);
            this.Controls.Add(this.btnFinish);
            this.Name = "ElevationControl";
            this.Size = new System.Drawing.Size(48, 20);
            ((System.ComponentModel.ISupportInitialize)(this.btnFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFlat)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SvgImageBox btnFinish;
        private DevExpress.XtraEditors.SvgImageBox imgDown;
        private DevExpress.XtraEditors.SvgImageBox imgUp;
        private DevExpress.XtraEditors.SvgImageBox imgFlat;
    }
}
