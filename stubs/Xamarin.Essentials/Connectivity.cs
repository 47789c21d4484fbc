// Stands in for Xamarin.Essentials.Connectivity and NetworkAccess: the device's network.
using Android.StandIn;

namespace Xamarin.Essentials
{
    /// <summary>How far the device's network reaches.</summary>
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }

    /// <summary>The device's network state.</summary>
    public static class Connectivity
    {
        /// <summary>The network the device is on (DeviceState.Network).</summary>
        public static NetworkAccess NetworkAccess => DeviceState.Network;
    }
}
