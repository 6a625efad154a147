// Stand-in for the Xamarin.Forms.GoogleMaps package, which is not served here: the part of the map
// in view, as a center and a radius.
namespace Xamarin.Forms.GoogleMaps
{
    public class MapSpan
    {
        private MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }

        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius) => new MapSpan(center, radius);
    }
}
