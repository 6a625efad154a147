// Stand-in for the Xam.Plugin.Geolocator package, which is not served here: the GPS calls that
// GeolocationHelper makes.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }

        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);

        bool IsGeolocationAvailable { get; }

        bool IsGeolocationEnabled { get; }
    }
}
