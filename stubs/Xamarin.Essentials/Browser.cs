// Stands in for Xamarin.Essentials.Browser and BrowserLaunchMode: the device shows the page it opens.
using System.Threading.Tasks;
using Android.StandIn;

namespace Xamarin.Essentials
{
    /// <summary>How the browser opens a page.</summary>
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    /// <summary>Opens a web address in the device's browser.</summary>
    public static class Browser
    {
        /// <summary>Opens the address in the browser; the device shows it.</summary>
        public static Task OpenAsync(string uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        /// <summary>Opens the address in the browser (either mode ends in the device's one browser).</summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Screen.Show("[browser] " + uri);
            return Task.CompletedTask;
        }
    }
}
