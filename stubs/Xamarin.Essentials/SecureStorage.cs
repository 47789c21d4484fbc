// Stands in for Xamarin.Essentials.SecureStorage: values kept in a file in the device's folder.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.StandIn;

namespace Xamarin.Essentials
{
    /// <summary>Keeps string values by key across launches, in a file under DeviceState.Folder.</summary>
    public static class SecureStorage
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(DeviceState.Folder, "securestorage");

        /// <summary>The value stored under the key, or null when none is.</summary>
        public static Task<string> GetAsync(string key)
        {
            lock (gate)
            {
                var line = File.Exists(FilePath)
                    ? File.ReadAllLines(FilePath).FirstOrDefault(l => l.StartsWith(Uri.EscapeDataString(key) + "="))
                    : null;
                return Task.FromResult(line == null ? null : Uri.UnescapeDataString(line.Substring(line.IndexOf('=') + 1)));
            }
        }

        /// <summary>Stores the value under the key, replacing any earlier value.</summary>
        public static Task SetAsync(string key, string value)
        {
            lock (gate)
            {
                var prefix = Uri.EscapeDataString(key) + "=";
                Directory.CreateDirectory(DeviceState.Folder);
                var lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).Where(l => !l.StartsWith(prefix)).ToList() : new System.Collections.Generic.List<string>();
                lines.Add(prefix + Uri.EscapeDataString(value));
                File.WriteAllLines(FilePath, lines);
            }
            return Task.CompletedTask;
        }
    }
}
