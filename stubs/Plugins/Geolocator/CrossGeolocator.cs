// Stand-in for the Xam.Plugin.Geolocator package, which is not served here: the entry point; cast
// Current to GeolocatorImplementation to set the state.
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new GeolocatorImplementation();
    }
}
