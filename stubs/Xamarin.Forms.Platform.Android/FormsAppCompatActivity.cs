// Stands in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that shows a Xamarin.Forms app.
using Android.App;
using Android.StandIn;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>An activity that runs a Xamarin.Forms application on the device's screen.</summary>
    public class FormsAppCompatActivity : Activity
    {
        /// <summary>Starts the app and shows its main page, then each page it navigates to.</summary>
        protected void LoadApplication(Application application)
        {
            Pages.Load(application);
        }
    }
}
