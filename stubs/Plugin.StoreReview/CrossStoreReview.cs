// Stands in for Plugin.StoreReview's CrossStoreReview: asks the store for an in-app review of the app.
using System.Threading.Tasks;
using Android.StandIn;
using Xamarin.Essentials;

namespace Plugin.StoreReview
{
    /// <summary>The store review service of the device.</summary>
    public class CrossStoreReview
    {
        /// <summary>The service.</summary>
        public static CrossStoreReview Current { get; } = new CrossStoreReview();

        /// <summary>Asks the store to show its review prompt for this app (the device shows it with the package name).</summary>
        public Task RequestReview(bool testMode)
        {
            Screen.Show($"[review] {AppInfo.PackageName}");
            return Task.CompletedTask;
        }
    }
}
