// Stand-in for the Xam.Plugin.Geolocator package, which is not served here: a GPS stand-in whose fix
// the start or a test sets (CurrentPosition null = no fix, so GetPositionAsync returns null), and
// whether GPS is available and switched on (both true at first).
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
    public class GeolocatorImplementation : IGeolocator
    {
        public double DesiredAccuracy { get; set; } = 100;

        public Position CurrentPosition { get; set; }

        public bool IsGeolocationAvailable { get; set; } = true;

        public bool IsGeolocationEnabled { get; set; } = true;

        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            if (token.HasValue && token.Value.IsCancellationRequested)
                return Task.FromCanceled<Position>(token.Value);
            return Task.FromResult(CurrentPosition);
        }
    }
}
