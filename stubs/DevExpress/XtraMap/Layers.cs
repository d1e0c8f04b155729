// Stand-in for DevExpress.XtraMap's layers, tile data providers and mini map, written from the program's calls.
// No tiles are fetched (there is no network): a visible image layer raises its data-loading events and lets its
// provider's WebRequest handlers set the request headers, then reports its data loaded.
using System;

namespace DevExpress.XtraMap
{
    public abstract class LayerBase : MapElement
    {
        private bool _visible = true;

        public bool Visible { get => _visible; set => Set(ref _visible, value); }
        public string Name { get; set; }
    }

    public class ImageLayer : LayerBase
    {
        private MapDataProviderBase _dataProvider;

        public event EventHandler RequestDataLoading;
        public event DataLoadedEventHandler DataLoaded;

        public MapDataProviderBase DataProvider
        {
            get => _dataProvider;
            set
            {
                if (value != null)
                    value.ParentElement = this;
                Set(ref _dataProvider, value);
            }
        }

        internal override void Changed()
        {
            Map?.TilesChanged();
            base.Changed();
        }

        /// <summary>Requests the tiles of the current view: the provider prepares the requests, none is sent.</summary>
        internal void LoadData()
        {
            RequestDataLoading?.Invoke(this, EventArgs.Empty);
            DataProvider?.PrepareRequest();
            DataLoaded?.Invoke(this, new DataLoadedEventArgs());
        }
    }

    public class VectorItemsLayer : LayerBase
    {
        private MapDataAdapterBase _data;

        public MapDataAdapterBase Data
        {
            get => _data;
            set
            {
                if (value != null)
                    value.ParentElement = this;
                Set(ref _data, value);
            }
        }

        public object SelectedItem { get; set; }
    }

    public class DataLoadedEventArgs : EventArgs
    {
    }

    public delegate void DataLoadedEventHandler(object sender, DataLoadedEventArgs e);

    public class MapWebRequestEventArgs : EventArgs
    {
        public string Referer { get; set; }
        public string UserAgent { get; set; }
    }

    public delegate void MapWebRequestEventHandler(object sender, MapWebRequestEventArgs e);

    public abstract class MapDataProviderBase : MapElement
    {
        public event MapWebRequestEventHandler WebRequest;

        /// <summary>The headers the last tile request was given by the WebRequest handlers.</summary>
        internal MapWebRequestEventArgs LastRequest { get; private set; }

        internal void PrepareRequest()
        {
            var args = new MapWebRequestEventArgs();
            WebRequest?.Invoke(this, args);
            LastRequest = args;
        }
    }

    public enum OpenStreetMapKind { Basic, CycleMap, Hot, GrayScale, Transport, SeaMap, SkiMap }

    public class OpenStreetMapDataProvider : MapDataProviderBase
    {
        private OpenStreetMapKind _kind;
        private string _tileUriTemplate;

        public OpenStreetMapKind Kind { get => _kind; set => Set(ref _kind, value); }
        public string TileUriTemplate { get => _tileUriTemplate; set => Set(ref _tileUriTemplate, value); }
    }

    public enum BingMapKind { Road }

    public class BingMapDataProvider : MapDataProviderBase
    {
        private BingMapKind _kind;

        public BingMapKind Kind { get => _kind; set => Set(ref _kind, value); }
        public string BingKey { get; set; }
    }

    public abstract class MiniMapBehaviorBase
    {
    }

    public class DynamicMiniMapBehavior : MiniMapBehaviorBase
    {
    }

    public class MiniMap
    {
        public MiniMapBehaviorBase Behavior { get; set; }
        public bool Visible { get; set; } = true;
    }
}
