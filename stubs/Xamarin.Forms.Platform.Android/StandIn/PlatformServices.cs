// Stand-in device: the services Xamarin.Forms' Android platform hands to Xamarin.Forms (IPlatformServices,
// the isolated store, the animation Ticker, DeviceInfo and the system resources), for a device with no screen.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Android.StandIn
{
    /// <summary>The Android platform's services, run on the device's threads.</summary>
    class PlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();

        /// <summary>The device has no UI thread of its own, so any thread may touch the pages.</summary>
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new DeviceTicker();

        /// <summary>The loaded assemblies, where DependencyService looks for [assembly: Dependency].</summary>
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        public string GetMD5Hash(string input) => GetHash(input);

        /// <summary>Android's sizes, in scaled pixels, of the named font sizes.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Caption: return 12;
                case NamedSize.Title: return 24;
                case NamedSize.Header: return 96;
                default: return 16;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>Reads a URI over HTTP; a failed request gives no stream.</summary>
        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await http.GetAsync(uri, cancellationToken);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync() : null;
        }

        /// <summary>The app's private files, where image sources keep their download cache.</summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStore();

        public void OpenUriAction(Uri uri) => Screen.Show($"[open] {uri}");

        /// <summary>Calls back after each interval, on a background thread, while the callback returns true.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Task.Run(async () =>
            {
                do
                    await Task.Delay(interval);
                while (callback());
            });
        }

        public void QuitApplication() => Environment.Exit(0);

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
    }

    /// <summary>A folder of the device's own, under the temp folder, for the app's private files.</summary>
    class IsolatedStore : IIsolatedStorageFile
    {
        static readonly string root = Path.Combine(Path.GetTempPath(), "StandInDevice.IsolatedStorage");

        static string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }

    /// <summary>Ticks animations about 60 times a second on a background timer, so awaited animations finish.</summary>
    class DeviceTicker : Ticker
    {
        Timer timer;

        public override int Insert(Func<long, bool> timeout)
        {
            lock (this) return base.Insert(timeout);
        }

        public override void Remove(int handle)
        {
            lock (this) base.Remove(handle);
        }

        protected override void EnableTimer() => timer = new Timer(_ => { lock (this) SendSignals(); }, null, 16, 16);

        protected override void DisableTimer() => timer?.Dispose();
    }

    /// <summary>A phone's screen: 1080 by 1920 pixels at three pixels a point.</summary>
    class PhoneInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);

        public override Size ScaledScreenSize => new Size(360, 640);

        public override double ScalingFactor => 3;
    }

    /// <summary>The platform's resources under the app's own (none are used).</summary>
    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
