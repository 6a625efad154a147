// Stand-in for the Xam.Plugin.Connectivity package, which is not served here: the entry point; cast
// Current to ConnectivityImplementation to set the state.
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new ConnectivityImplementation();
    }
}
