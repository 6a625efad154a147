// Stand-in for the Xamarin.Forms.GoogleMaps package, which is not served here: a map view that draws
// nothing. It keeps its pins and the region last moved to, and SendMapClicked stands in for the user
// tapping the map.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.GoogleMaps
{
    public class Map : View
    {
        public MapType MapType { get; set; }

        public bool HasZoomEnabled { get; set; }

        public bool HasScrollEnabled { get; set; }

        public bool IsShowingUser { get; set; }

        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();

        public MapSpan VisibleRegion { get; private set; }

        public event EventHandler<MapClickedEventArgs> MapClicked;

        public void MoveToRegion(MapSpan region)
        {
            VisibleRegion = region ?? throw new ArgumentNullException(nameof(region));
        }

        public void SendMapClicked(Position point)
        {
            MapClicked?.Invoke(this, new MapClickedEventArgs(point));
        }
    }
}
