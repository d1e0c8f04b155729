// Stand-in for DevExpress (DevExpress.Utils image collections): written from ThirdRails's callers, not from DevExpress's own code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container) { container?.Add(this); Images = new ImageCollectionImages(this); }

        public ImageCollectionImages Images { get; }
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// This stub keeps the stream's bytes but never reads them into Images, whereas
        /// DevExpress's ImageCollection loads its images from this stream.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ImageCollectionImages : List<Image>
    {
        private readonly ImageCollection _owner;
        private readonly List<string> _keys = new List<string>();

        internal ImageCollectionImages(ImageCollection owner) { _owner = owner; }

        // The streamed images are blank placeholders: naming an index makes room for it.
        public void SetKeyName(int index, string name)
        {
            while (Count <= index) Add(new Bitmap(_owner.ImageSize.Width, _owner.ImageSize.Height));
            while (_keys.Count <= index) _keys.Add(null);
            _keys[index] = name;
        }
    }

    // The image stream of an ImageCollection as a .resx holds it (bytes or text).
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal ImageCollectionStreamer(byte[] data) { Data = data; }
        internal byte[] Data { get; }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(byte[]) || sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            value is byte[] bytes ? new ImageCollectionStreamer(bytes)
            : value is string text ? new ImageCollectionStreamer(Encoding.UTF8.GetBytes(text))
            : base.ConvertFrom(context, culture, value);
    }

    public class SvgImageCollection : Component, ISupportInitialize
    {
        private readonly List<KeyValuePair<string, SvgImage>> _items = new List<KeyValuePair<string, SvgImage>>();

        public SvgImageCollection(IContainer container) { container?.Add(this); }

        public int Count => _items.Count;
        public Size ImageSize { get; set; } = new Size(16, 16);
        public SvgImageColorizationMode ImageColorizationMode { get; set; }
        public IEnumerable<string> Keys => _items.Select(i => i.Key);

        public void Add(string name, SvgImage image) => _items.Add(new KeyValuePair<string, SvgImage>(name, image));

        // A path into DevExpress's icon library ("image://svgimages/..."): the stand-in has no library, so a blank placeholder.
        public void Add(string name, string path) => Add(name, new SvgImage(Encoding.UTF8.GetBytes(path ?? "")));

        public Image GetImage(int index) => index >= 0 && index < _items.Count ? _items[index].Value.Render(ImageSize) : null;

        public SvgImage this[int index] => _items[index].Value;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
