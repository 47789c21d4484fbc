// Stands in for Plugin.CurrentActivity's CrossCurrentActivity: keeps the activity on screen for libraries that need one.
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    /// <summary>The activity on screen, set by MainActivity's Init.</summary>
    public class CrossCurrentActivity
    {
        /// <summary>The app's current-activity tracker.</summary>
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        /// <summary>The activity on screen.</summary>
        public Activity Activity { get; private set; }

        /// <summary>Starts tracking with the activity being created.</summary>
        public void Init(Activity activity, Bundle bundle)
        {
            Activity = activity;
        }
    }
}
