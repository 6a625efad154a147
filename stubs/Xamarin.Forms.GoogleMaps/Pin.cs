// Stand-in for the Xamarin.Forms.GoogleMaps package, which is not served here: a marker on the map.
namespace Xamarin.Forms.GoogleMaps
{
    public class Pin
    {
        public string Label { get; set; }

        public string Address { get; set; }

        public Position Position { get; set; }
    }
}
