// Stands in for Xamarin.Essentials.AppInfo: the package name and version from the app's manifest.
using System;
using System.IO;
using System.Xml.Linq;

namespace Xamarin.Essentials
{
    /// <summary>The installed app's identity, read from the AndroidManifest.xml beside the running app.</summary>
    public static class AppInfo
    {
        static XElement Manifest => XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root;

        /// <summary>The manifest's package attribute.</summary>
        public static string PackageName => (string)Manifest.Attribute("package");

        /// <summary>The manifest's android:versionName.</summary>
        public static string VersionString => (string)Manifest.Attribute(XName.Get("versionName", "http://schemas.android.com/apk/res/android"));
    }
}
