// Stands in for FFImageLoading.Forms' CachedImage: an image view that caches and downsamples what it loads.
using System;
using System.Net.Http;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>Where a CachedImage keeps what it loaded.</summary>
    public enum CacheType
    {
        All
    }

    /// <summary>
    /// An Image (Source, Aspect) with the loading settings it holds: a placeholder shown while
    /// loading, downsampling to the view's size and the cache to use. A URI source is loaded
    /// when set; when the load fails, Error is raised.
    /// </summary>
    public class CachedImage : Image
    {
        static readonly HttpClient http = new HttpClient();

        public static readonly BindableProperty LoadingPlaceholderProperty = BindableProperty.Create(nameof(LoadingPlaceholder), typeof(ImageSource), typeof(CachedImage));

        public static readonly BindableProperty DownsampleToViewSizeProperty = BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty CacheTypeProperty = BindableProperty.Create(nameof(CacheType), typeof(CacheType), typeof(CachedImage), CacheType.All);

        /// <summary>Raised when the image fails to load.</summary>
        public event EventHandler<CachedImageEvents.ErrorEventArgs> Error;

        /// <summary>The image shown while the source loads.</summary>
        public ImageSource LoadingPlaceholder
        {
            get => (ImageSource)GetValue(LoadingPlaceholderProperty);
            set => SetValue(LoadingPlaceholderProperty, value);
        }

        /// <summary>Whether the loaded image is scaled down to the view's size.</summary>
        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        /// <summary>The cache the loaded image goes to.</summary>
        public CacheType CacheType
        {
            get => (CacheType)GetValue(CacheTypeProperty);
            set => SetValue(CacheTypeProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SourceProperty.PropertyName && Source is UriImageSource source)
                Load(source.Uri);
        }

        async void Load(Uri uri)
        {
            try
            {
                using (var response = await http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead))
                    response.EnsureSuccessStatusCode();
            }
            catch (HttpRequestException exception)
            {
                Error?.Invoke(this, new CachedImageEvents.ErrorEventArgs(exception));
            }
        }
    }
}
