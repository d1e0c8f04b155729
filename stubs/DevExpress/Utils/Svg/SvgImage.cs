// Stand-in for DevExpress (DevExpress.Utils.Svg): written from ThirdRails's callers, not from DevExpress's own code.
// An SVG image as the designers load it from .resx (bytes or text). It is kept as data and shown as a blank
// placeholder of the asked size: the stand-in renders no SVG.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace DevExpress.Utils.Svg
{
    [TypeConverter(typeof(SvgImageTypeConverter))]
    public class SvgImage
    {
        internal SvgImage(byte[] data) { Data = data ?? new byte[0]; }

        internal byte[] Data { get; }

        internal Image Render(Size size) => new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
    }

    public class SvgImageTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(byte[]) || sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is byte[] bytes) return new SvgImage(bytes);
            if (value is string text) return new SvgImage(Encoding.UTF8.GetBytes(text));
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) =>
            destinationType == typeof(byte[]) || base.CanConvertTo(context, destinationType);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(byte[]) && value is SvgImage image) return image.Data;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
