// Stands in for Xamarin.Essentials.Launcher: the device shows the address it hands on.
using System.Threading.Tasks;
using Android.StandIn;

namespace Xamarin.Essentials
{
    /// <summary>Hands an address to whichever app on the device opens it.</summary>
    public static class Launcher
    {
        /// <summary>Opens the address with the app that handles it; the device shows it.</summary>
        public static Task OpenAsync(string uri)
        {
            Screen.Show("[open] " + uri);
            return Task.CompletedTask;
        }
    }
}
