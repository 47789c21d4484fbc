// Stands in for Android.App.ActivityAttribute (Mono.Android): marks an activity and the one the launcher starts.
using System;

namespace Android.App
{
    /// <summary>Marks an activity; the device starts the one with MainLauncher set. Not inherited, so a subclass is no launcher.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        /// <summary>The activity's title.</summary>
        public string Label { get; set; }

        /// <summary>Whether the launcher starts this activity.</summary>
        public bool MainLauncher { get; set; }
    }
}
