// Stand-in for the Xamarin.Forms.GoogleMaps package, which is not served here: the map kinds that
// LocationPickerPage.xaml can name.
namespace Xamarin.Forms.GoogleMaps
{
    public enum MapType
    {
        Street,
        Satellite,
        Hybrid,
        None
    }
}
