// Stand-in for the Xamarin.Forms.GoogleMaps package, which is not served here: where the map was
// tapped.
using System;

namespace Xamarin.Forms.GoogleMaps
{
    public class MapClickedEventArgs : EventArgs
    {
        internal MapClickedEventArgs(Position point)
        {
            Point = point;
        }

        public Position Point { get; }
    }
}
