/*
 * Android's entry point: the launcher starts this activity, and its OnCreate hands the activity to
 * each plugin, then starts Forms. The assembly attribute registers ShareTextClass with
 * DependencyService.
 */
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Dependency(typeof(Flashy3.Droid.ShareTextClass))]

namespace Flashy3.Droid
{
    /// <summary>
    /// MainLauncher marks this as the activity the launcher starts on a tap of the app icon.
    /// </summary>
    [Activity(Label = "Flashy3", MainLauncher = true)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Starts the libraries that need the activity before Xamarin.Forms, then Xamarin.Forms
        /// itself, and loads the app.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Rg.Plugins.Popup.Popup.Init(this);
            UserDialogs.Init(this);
            // Plugins that need an activity read it from CrossCurrentActivity.
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            // App builds Forms pages, so this must follow Forms.Init.
            LoadApplication(new App());
        }
    }
}
