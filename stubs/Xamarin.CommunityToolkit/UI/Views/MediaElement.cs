// Stands in for Xamarin.CommunityToolkit's MediaElement: a video player whose playing shows on the stand-in device.
using System;
using System.Net.Http;
using Android.StandIn;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>
    /// Plays a media source. Setting Source opens it (asks its URI over HTTP); once it answers,
    /// MediaOpened is raised and, with AutoPlay, playback starts. Play and Stop show on the screen.
    /// </summary>
    public class MediaElement : View
    {
        static readonly HttpClient http = new HttpClient();

        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(MediaSource), typeof(MediaElement),
            propertyChanged: (b, o, n) => ((MediaElement)b).Open((MediaSource)n));

        public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(MediaElement), true);

        public static readonly BindableProperty ShowsPlaybackControlsProperty = BindableProperty.Create(nameof(ShowsPlaybackControls), typeof(bool), typeof(MediaElement), false);

        public static readonly BindableProperty AspectProperty = BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(MediaElement), Aspect.AspectFit);

        /// <summary>Raised once the source has been opened.</summary>
        public event EventHandler MediaOpened;

        /// <summary>The media to play; opened as soon as it is set.</summary>
        public MediaSource Source
        {
            get => (MediaSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        /// <summary>Whether playback starts by itself once the source has opened.</summary>
        public bool AutoPlay
        {
            get => (bool)GetValue(AutoPlayProperty);
            set => SetValue(AutoPlayProperty, value);
        }

        /// <summary>Whether the player's own controls are drawn (the stand-in draws none).</summary>
        public bool ShowsPlaybackControls
        {
            get => (bool)GetValue(ShowsPlaybackControlsProperty);
            set => SetValue(ShowsPlaybackControlsProperty, value);
        }

        /// <summary>How the video is fitted into the view.</summary>
        public Aspect Aspect
        {
            get => (Aspect)GetValue(AspectProperty);
            set => SetValue(AspectProperty, value);
        }

        /// <summary>Starts playback: the device shows the source playing.</summary>
        public void Play() => Show("play");

        /// <summary>Stops playback: the device shows the source stopped.</summary>
        public void Stop() => Show("stop");

        void Show(string action)
        {
            // With no source there is nothing to play or stop.
            if (Source != null)
                Screen.Show($"[media] {action} {Source}");
        }

        async void Open(MediaSource source)
        {
            if (source == null)
                return;
            try
            {
                using (var response = await http.GetAsync(source.Uri, HttpCompletionOption.ResponseHeadersRead))
                    if (!response.IsSuccessStatusCode)
                        return;
            }
            catch (HttpRequestException)
            {
                // A source that does not answer never opens, as on a phone.
                return;
            }
            // A source replaced meanwhile is no longer this player's.
            if (Source != source)
                return;
            MediaOpened?.Invoke(this, EventArgs.Empty);
            if (AutoPlay)
                Play();
        }
    }
}
