// Stand-in for the Xam.Plugin.Connectivity package, which is not served here: a device stand-in whose
// connection state the start or a test sets (connected at first); a change raises ConnectivityChanged.
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public class ConnectivityImplementation : IConnectivity
    {
        private readonly object gate = new object();
        private bool isConnected = true;

        public event ConnectivityChangedEventHandler ConnectivityChanged;

        public bool IsConnected
        {
            get { lock (gate) return isConnected; }
            set
            {
                lock (gate)
                {
                    if (isConnected == value)
                        return;
                    isConnected = value;
                }
                ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = value });
            }
        }
    }
}
