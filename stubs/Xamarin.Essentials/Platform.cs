// Stands in for Xamarin.Essentials.Platform (Android) and FeatureNotSupportedException.
using System;
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    /// <summary>Ties the library to the Android activity.</summary>
    public static class Platform
    {
        /// <summary>Called by the activity's OnCreate; the stand-in device reads nothing from the activity, so there is nothing to keep.</summary>
        public static void Init(Activity activity, Bundle bundle)
        {
        }
    }

    /// <summary>Thrown when the device lacks a feature.</summary>
    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
