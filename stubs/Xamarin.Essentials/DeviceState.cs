// Stand-in device: the state of the phone a test may set (network, a permission, its storage).
using System;
using System.IO;
using Xamarin.Essentials;

namespace Android.StandIn
{
    /// <summary>
    /// What the stand-in device reports to Xamarin.Essentials: its network, the storage-write
    /// permission's status and the folder that holds the app's files. A test sets these.
    /// </summary>
    public static class DeviceState
    {
        /// <summary>The network the device is on; Internet unless a test takes it away.</summary>
        public static NetworkAccess Network { get; set; } = NetworkAccess.Internet;

        /// <summary>The storage-write permission's status, answered to checks and requests.</summary>
        public static PermissionStatus StorageWrite { get; set; } = PermissionStatus.Granted;

        /// <summary>The device's folder for the app: its data, cache and secure storage live under it.</summary>
        public static string Folder { get; set; } = Path.Combine(Path.GetTempPath(), "flashy3-device-" + Guid.NewGuid().ToString("N"));
    }
}
