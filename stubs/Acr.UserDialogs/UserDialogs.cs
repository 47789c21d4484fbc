// Stands in for Acr.UserDialogs' UserDialogs: alerts, confirmations, action sheets and toasts.
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.StandIn;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    /// <summary>
    /// The app's dialogs. Alerts, confirmations and action sheets go through the page on screen
    /// (DisplayAlert, DisplayActionSheet), so every dialog reaches the device the same way.
    /// </summary>
    public class UserDialogs
    {
        /// <summary>The dialogs of the app.</summary>
        public static UserDialogs Instance { get; } = new UserDialogs();

        /// <summary>Nothing to set up: the dialogs go through the page on screen, not the activity.</summary>
        public static void Init(Activity activity)
        {
        }

        /// <summary>Shows a message with one button.</summary>
        public void Alert(string message, string title, string okText) => Page.DisplayAlert(title, message, okText);

        /// <summary>Asks a question; true when the OK button is pressed.</summary>
        public Task<bool> ConfirmAsync(string message, string title, string okText, string cancelText, CancellationToken? cancelToken) =>
            Page.DisplayAlert(title, message, okText, cancelText);

        /// <summary>Offers the options and runs the action of the one chosen (Cancel's on Back).</summary>
        public async void ActionSheet(ActionSheetConfig config)
        {
            var chosen = await Page.DisplayActionSheet(config.Title, config.Cancel?.Text, null, config.Options.Select(o => o.Text).ToArray());
            (config.Options.FirstOrDefault(o => o.Text == chosen) ?? config.Cancel)?.Action?.Invoke();
        }

        /// <summary>Shows a short message that goes by itself.</summary>
        public void Toast(string message) => Screen.Show($"[toast] {message}");

        /// <summary>The page on screen: the main page, or for a Shell its current page.</summary>
        static Page Page => (Application.Current.MainPage as Shell)?.CurrentPage ?? Application.Current.MainPage;
    }
}
