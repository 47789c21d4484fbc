// Stands in for Xamarin.CommunityToolkit's MediaSource: where a MediaElement's media comes from.
using System;

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>A media URI; a string or Uri converts to it, so code can assign either to MediaElement.Source.</summary>
    public class MediaSource
    {
        /// <summary>The media's address.</summary>
        public Uri Uri { get; private set; }

        public static implicit operator MediaSource(string source) => new MediaSource { Uri = new Uri(source) };

        public static implicit operator MediaSource(Uri uri) => new MediaSource { Uri = uri };

        /// <summary>The address exactly as it was given, as the device shows it.</summary>
        public override string ToString() => Uri.OriginalString;
    }
}
