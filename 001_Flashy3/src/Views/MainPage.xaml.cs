/*
 * Main page that asks for a store review, shows a first-run popup and plays an intro video. The
 * review handler tries the in-app review plugin first and, if that throws, opens a store link
 * picked by the runtime platform. Each time the page appears, the secure-storage key "firstlaunch"
 * decides whether the popup is pushed. The video player stays hidden until the play button sets
 * its source and starts it, and leaving the page stops it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.StoreReview;
using Rg.Plugins.Popup.Services;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            // Hidden at start so no empty player shows until the play button makes it visible.
            mediaElement.IsVisible = false;
        }
        async void LeaveFeedbackButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                await CrossStoreReview.Current.RequestReview(false);
            }
            catch
            {
                // Any exception from the review request falls back to opening the store listing,
                // and an unrecognised platform gets the Android market link.
                var osType = Device.RuntimePlatform;
                var packageName = AppInfo.PackageName;
                //android
                if (osType == "Android")
                    await Launcher.OpenAsync("market://details?id=" + packageName);
                //windows
                else if (osType == "UWP")
                    await Launcher.OpenAsync("ms-windows-store://review/?ProductId=" + "YOUR_STORE_PRODUCT_ID");
                //ios
                else if (osType == "iOS")
                    await Launcher.OpenAsync(String.Format("itms-apps://itunes.apple.com/app/id{0}?action=write-review",
                    "YOUR_APP_STORE_ID"));
                //other
                else
                    await Launcher.OpenAsync("market://details?id=" + packageName);
            }
        }

        async private void ContentPage_Appearing(object sender, EventArgs e)
        {
            //show first launch popup
            var result = await SecureStorage.GetAsync("firstlaunch");
            // Only the exact value "yes" shows the popup, so a missing key (null) shows nothing,
            // and this check runs on every appearance.
            if (result == "yes")
            {
                await PopupNavigation.Instance.PushAsync(new FirstRunPopUp(), true);
            }
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            //handle play intro video button
            mediaElement.IsVisible = true;
            Helpers.CloudClass cloudClass = new Helpers.CloudClass();
            // Each press sets the source again before playing.
            mediaElement.Source = cloudClass.GetBlobSasUri("TheGoofyAnatomistProj.mp4");
            mediaElement.Play();
        }

        /// <summary>
        /// Stops playback so the video does not keep running after the page is left.
        /// </summary>
        private void myPage_Disappearing(object sender, EventArgs e)
        {
            //stop video play when page disappears
            mediaElement.Stop();
            mediaElement.IsEnabled = false;
        }
    }
}
