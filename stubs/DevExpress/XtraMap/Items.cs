// Stand-in for DevExpress.XtraMap's vector items, their storage and the map overlays, written from the program's
// calls. Items are kept in their storages and found again; every change repaints the map that shows them.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Map;

namespace DevExpress.XtraMap
{
    /// <summary>A part of a map: a change anywhere repaints the map at the top of the chain.</summary>
    public abstract class MapElement
    {
        internal MapElement ParentElement { get; set; }

        internal virtual MapControl Map => ParentElement?.Map;

        internal virtual void Changed() => ParentElement?.Changed();

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Changed();
        }
    }

    /// <summary>A collection whose items hang under an owner element.</summary>
    public class MapElementCollection<T> : Collection<T> where T : class
    {
        private readonly MapElement _owner;

        internal MapElementCollection(MapElement owner) => _owner = owner;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Attach(item, _owner);
        }

        protected override void SetItem(int index, T item)
        {
            Attach(this[index], null);
            base.SetItem(index, item);
            Attach(item, _owner);
        }

        protected override void RemoveItem(int index)
        {
            Attach(this[index], null);
            base.RemoveItem(index);
            _owner?.Changed();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                Attach(item, null);
            base.ClearItems();
            _owner?.Changed();
        }

        private void Attach(T item, MapElement owner)
        {
            if (item is MapElement element)
                element.ParentElement = owner;
            // A removed item is no longer its layer's selected item.
            if (owner == null && _owner?.ParentElement is VectorItemsLayer layer && layer.SelectedItem == item)
                layer.SelectedItem = null;
            _owner?.Changed();
        }
    }

    public class MapItemAttribute
    {
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }

    public class MapItemAttributeCollection : Collection<MapItemAttribute>
    {
        public MapItemAttribute this[string name] => this.FirstOrDefault(a => a.Name == name);
    }

    public abstract class MapItem : MapElement
    {
        public MapItemAttributeCollection Attributes { get; } = new MapItemAttributeCollection();
    }

    public abstract class MapPointer : MapItem
    {
        private CoordPoint _location;
        private Image _image;

        public CoordPoint Location { get => _location; set => Set(ref _location, value); }
        public Image Image { get => _image; set => Set(ref _image, value); }
    }

    public class MapPushpin : MapPointer
    {
    }

    public class MapCallout : MapPointer
    {
        private string _text;

        public string Text { get => _text; set => Set(ref _text, value); }
        /// <summary>
        /// In this stub, HTML callout text only has its tags removed before drawing, unlike the
        /// real callout, which renders the HTML formatting.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public string ToolTipPattern { get; set; }
    }

    public class MapPolyline : MapItem
    {
        private Color _stroke = Color.Black;
        private int _strokeWidth = 1;

        public MapPolyline() => Points = new MapElementCollection<CoordPoint>(this);

        public MapElementCollection<CoordPoint> Points { get; }
        public Color Stroke { get => _stroke; set => Set(ref _stroke, value); }
        public int StrokeWidth { get => _strokeWidth; set => Set(ref _strokeWidth, value); }
    }

    /// <summary>An ellipse whose Location is its north-west corner and whose size is in kilometres.</summary>
    public class MapEllipse : MapItem
    {
        private CoordPoint _location;
        private double _width, _height;
        private Color _fill = Color.Empty, _stroke = Color.Black;
        private int _strokeWidth = 1;

        public CoordPoint Location { get => _location; set => Set(ref _location, value); }
        public double Width { get => _width; set => Set(ref _width, value); }
        public double Height { get => _height; set => Set(ref _height, value); }
        public Color Fill { get => _fill; set => Set(ref _fill, value); }
        public Color Stroke { get => _stroke; set => Set(ref _stroke, value); }
        public int StrokeWidth { get => _strokeWidth; set => Set(ref _strokeWidth, value); }
    }

    /// <summary>The data of a vector items layer.</summary>
    public abstract class MapDataAdapterBase : MapElement
    {
        protected MapDataAdapterBase() => Items = new MapElementCollection<MapItem>(this);

        public MapElementCollection<MapItem> Items { get; }
    }

    public class MapItemStorage : MapDataAdapterBase
    {
    }

    public class MapItemClickEventArgs : EventArgs
    {
        public MapItemClickEventArgs(MapItem item, MouseEventArgs mouseArgs)
        {
            Item = item;
            MouseArgs = mouseArgs;
        }

        public MapItem Item { get; }
        public MouseEventArgs MouseArgs { get; }
    }

    public delegate void MapItemClickEventHandler(object sender, MapItemClickEventArgs e);

    public abstract class MapOverlayItemBase : MapElement
    {
        private bool _visible = true;

        public bool Visible { get => _visible; set => Set(ref _visible, value); }
    }

    public class MapOverlayTextItem : MapOverlayItemBase
    {
        private string _text;

        public string Text { get => _text; set => Set(ref _text, value); }
    }

    /// <summary>A box of text items drawn over the map at one of its corners or edges.</summary>
    public class MapOverlay : MapElement, IDisposable
    {
        private ContentAlignment _alignment = ContentAlignment.TopLeft;

        public MapOverlay() => Items = new MapElementCollection<MapOverlayItemBase>(this);

        public MapElementCollection<MapOverlayItemBase> Items { get; }
        public ContentAlignment Alignment { get => _alignment; set => Set(ref _alignment, value); }
        /// <summary>
        /// JoiningOrientation is stored but never read in this stub: MapControl always stacks
        /// overlays that share an alignment one below the other, while the real control joins them
        /// side by side when this is Horizontal.
        /// </summary>
        public Orientation JoiningOrientation { get; set; } = Orientation.Vertical;
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }

        public void Dispose() => Items.Clear();
    }
}
