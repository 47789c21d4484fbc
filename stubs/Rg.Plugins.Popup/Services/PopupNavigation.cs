// Stands in for Rg.Plugins.Popup's PopupNavigation: the stack of popups over the app's pages.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
    /// <summary>Shows and closes popups by handing them to the device's page stack.</summary>
    public class PopupNavigation
    {
        /// <summary>The app's popup stack.</summary>
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        /// <summary>Shows a popup over the page on screen.</summary>
        public Task PushAsync(PopupPage page, bool animate = true) => Android.StandIn.Pages.PushPopup(page);

        /// <summary>Closes the popup on top.</summary>
        public Task PopAsync(bool animate = true) => Android.StandIn.Pages.PopPopup();
    }
}
