// Stand-in for the Xamarin.Forms.GoogleMaps package, which is not served here: a distance, kept in
// meters.
namespace Xamarin.Forms.GoogleMaps
{
    public struct Distance
    {
        private Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public static Distance FromMeters(double meters) => new Distance(meters);

        public static Distance FromKilometers(double kilometers) => new Distance(kilometers * 1000.0);
    }
}
