using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.StandIn;
using Flashy3.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms and the device's screen are process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Flashy3.Tests
{
    /// <summary>
    /// Launches the app on the stand-in device as the device program does (MainActivity's OnCreate)
    /// and acts as a user: routes and dialog answers go through the device's input, results are
    /// read from the screen, bound values, files and the blob server.
    /// </summary>
    public abstract class DeviceTest
    {
        protected DeviceTest()
        {
            DeviceState.Folder = Path.Combine(Path.GetTempPath(), "flashy3-test-" + Guid.NewGuid().ToString("N"));
            DeviceState.Network = NetworkAccess.Internet;
            DeviceState.StorageWrite = PermissionStatus.Granted;
            CloudClass.ConnectionString = "UseDevelopmentStorage=true";
            AppLauncher.Start();
        }

        /// <summary>Has the app sign its blob links with a wrong key, so the blob server refuses them as it does an expired link.</summary>
        protected static void LinksRefused() => CloudClass.ConnectionString =
            "DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=a2V5;BlobEndpoint=http://127.0.0.1:10000/devstoreaccount1";

        /// <summary>One line of device input: a route, a dialog's button, or an empty line (Back).</summary>
        protected static void Input(string line) => Pages.Input(line);

        protected static Page Current => Pages.Current;

        protected static T ViewModel<T>() => (T)Current.BindingContext;

        /// <summary>Waits (bounded) until the value is there, for async work such as downloads.</summary>
        protected static T WaitFor<T>(Func<T> get, Func<T, bool> done, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            T value;
            while (!done(value = get()) && DateTime.Now < end)
                Thread.Sleep(50);
            Assert.True(done(value), "timed out waiting; screen:\n" + string.Join("\n", Screen.Lines));
            return value;
        }

        /// <summary>Waits for a screen line starting with the text and returns it.</summary>
        protected static string WaitForLine(string start) =>
            WaitFor(() => Screen.Lines.LastOrDefault(l => l.StartsWith(start)), l => l != null);

        protected static bool Shown(string start) => Screen.Lines.Any(l => l.StartsWith(start));

        /// <summary>The first element of the type under the root (the current page when none is given).</summary>
        protected static T Find<T>(Element root = null, Func<T, bool> match = null) where T : Element =>
            (root ?? Current).Descendants().OfType<T>().First(e => match == null || match(e));

        /// <summary>Selects an item of the page's list, as a tap on it does.</summary>
        protected static void Select(Func<object, bool> item)
        {
            var list = Find<CollectionView>();
            list.SelectedItem = list.ItemsSource.Cast<object>().First(item);
        }

        protected static void Click(string text) =>
            ((IButtonController)Find<Button>(match: b => b.Text == text)).SendClicked();
    }
}
