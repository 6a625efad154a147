// Stand-in for the Xam.Plugin.Connectivity package, which is not served here: whether the network is
// up, and an event when that changes (App, WebsitePage, TaskCounter).
namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }

        event ConnectivityChangedEventHandler ConnectivityChanged;
    }
}
