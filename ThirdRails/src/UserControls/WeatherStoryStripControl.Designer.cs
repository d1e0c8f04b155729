using DevExpress.Utils;

namespace ThirdRails.Usercontrols
{
    partial class WeatherStoryStripControl
    {
        private System.ComponentModel.IContainer components = null;

        private SvgImageCollection svgImageCollectionWeather;
        private SvgImageCollection svgImageCollectionOther;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeatherStoryStripControl));
            this.svgImageCollectionWeather = new DevExpress.Utils.SvgImageCollection(this.components);
            this.svgImageCollectionOther = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionWeather)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionOther)).BeginInit();
            this.SuspendLayout();
            // 
            // svgImageCollectionWeather
            // 
            this.svgImageCollectionWeather.Add("weather_sunny", "image://svgimages/icon builder/weather_sunny.svg");
            this.svgImageCollectionWeather.Add("weather_partlycloudyday", "image://svgimages/icon builder/weather_partlycloudyday.svg");
            this.svgImageCollectionWeather.Add("weather_cloudy", "image://svgimages/icon builder/weather_cloudy.svg");
            this.svgImageCollectionWeather.Add("weather_rainlight", "image://svgimages/icon builder/weather_rainlight.svg");
            this.svgImageCollectionWeather.Add("weather_rainheavy", "image://svgimages/icon builder/weather_rainheavy.svg");
            this.svgImageCollectionWeather.Add("weather_storm", "image://svgimages/icon builder/weather_storm.svg");
            this.svgImageCollectionWeather.Add("weather_snowfalllight", "image://svgimages/icon builder/weather_snowfalllight.svg");
            this.svgImageCollectionWeather.Add("weather_snowfallheavy", "image://svgimages/icon builder/weather_snowfallheavy.svg");
            // 
            // svgImageCollectionOther
            // 
            this.svgImageCollectionOther.Add("weather_temperature", "image://svgimages/icon builder/weather_temperature.svg");
            this.svgImageCollectionOther.Add("weather_fog", "image://svgimages/icon builder/weather_fog.svg");
            this.svgImageCollectionOther.Add("weather_pause", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollectionOther.weather_pause"))));
            this.svgImageCollectionOther.Add("weather_play", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollectionOther.weather_play"))));
            // 
            // WeatherStoryStripControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WeatherStoryStripControl";
            this.Size = new System.Drawing.Size(508, 52);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionWeather)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionOther)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
