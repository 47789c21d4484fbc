// Stands in for Android.OS.Build and BuildVersionCodes (Mono.Android): the Android version the device runs.
namespace Android.OS
{
    /// <summary>Facts about the device's build.</summary>
    public static class Build
    {
        /// <summary>The Android version.</summary>
        public static class VERSION
        {
            /// <summary>The API level the stand-in device runs (Android 7.0).</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.N;
        }
    }

    /// <summary>API levels.</summary>
    public enum BuildVersionCodes
    {
        /// <summary>Android 7.0, API 24.</summary>
        N = 24
    }
}
