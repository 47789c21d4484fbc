// Stands in for Rg.Plugins.Popup's Popup: the library's start-up on Android.
using Android.Content;

namespace Rg.Plugins.Popup
{
    /// <summary>Starts the popup library for an activity.</summary>
    public static class Popup
    {
        /// <summary>Nothing to set up: the stand-in hands popups to the device's page stack.</summary>
        public static void Init(Context context)
        {
        }
    }
}
