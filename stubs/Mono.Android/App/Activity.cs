// Stands in for Android.App.Activity (Mono.Android): the app's screen on the device.
using Android.Content;
using Android.OS;
using Android.StandIn;

namespace Android.App
{
    /// <summary>An activity: created by the device, which then calls OnCreate; starts other activities.</summary>
    public class Activity : Context
    {
        /// <summary>Called by the device when the activity starts; savedInstanceState is null on a fresh start.</summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>Starts the activity an intent asks for; a chooser of ActionSend is the share sheet.</summary>
        public void StartActivity(Intent intent)
        {
            var inner = intent.Chooser;
            if (inner != null && inner.Action == Intent.ActionSend)
                Screen.Show($"[share] {intent.Title}: {inner.GetExtra(Intent.ExtraText)}");
        }
    }
}
