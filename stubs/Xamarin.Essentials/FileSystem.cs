// Stands in for Xamarin.Essentials.FileSystem: the app's folders on the device.
using System.IO;
using Android.StandIn;

namespace Xamarin.Essentials
{
    /// <summary>The app's data and cache folders, under DeviceState.Folder; made when first asked for.</summary>
    public static class FileSystem
    {
        /// <summary>The folder for the app's cached files (Folder/cache).</summary>
        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(DeviceState.Folder, "cache")).FullName;

        /// <summary>The folder for the app's own files (Folder/files).</summary>
        public static string AppDataDirectory => Directory.CreateDirectory(Path.Combine(DeviceState.Folder, "files")).FullName;
    }
}
