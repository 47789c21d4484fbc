/*
 * Opens tutorials from the free and premium lists, checking the free list's offline alert and each
 * detail page. Opens hooks DescendantAdded before selecting a video so it catches the spinner and
 * the WebView as the page is built. It then records every IsRunning value and the WebView's
 * navigation result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.StandIn;
using Flashy3.Helpers;
using Flashy3.Models;
using Flashy3.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using Videos = Flashy3.MyData.VideoTutorialsObsCollectionClass;

namespace Flashy3.Tests
{
    public class VideoTests : DeviceTest
    {
        [Fact]
        public void AVideoOpensWithInternetAndAlertsOffline()
        {
            Input("//learnpage");
            Select(i => ((LearnPageModel)i).LearnPageName == "Video Tutorials");
            var list = WaitFor(() => Current as VideoTutorials, p => p != null);
            DeviceState.Network = NetworkAccess.None;
            // The offline pick must alert and leave the same list page on top.
            Select(v => v == Videos.videoTutorialsList[2]);
            WaitForLine("[alert] Error: No Internet Connection: You need an internet connection to stream the video tutorials [Ok]");
            Input("Ok");
            Assert.Same(list, Current);
            DeviceState.Network = NetworkAccess.Internet;
            Opens(Videos.videoTutorialsList[2]);
        }

        [Fact]
        public void APremiumVideoOpens()
        {
            Input("premiumvideotutorialslist");
            WaitFor(() => Current as PremiumVideoTutorialsList, p => p != null);
            Opens(Videos.videoTutorialsPremiumList[1]);
        }

        /// <summary>Selects the video and checks its page: title, the WebView at its SAS URI, the spinner on while loading.</summary>
        static void Opens(VideosModel video)
        {
            Assert.Contains("  " + video.VideoName, Screen.Lines);
            var spinner = new List<bool>();
            // Cancel marks "not navigated yet"; the wait below ends on any other result, which
            // must then be Success.
            var loaded = WebNavigationResult.Cancel;
            // The handler is attached before Select so the new page's elements are seen as they
            // are added.
            Application.Current.DescendantAdded += (s, e) =>
            {
                if (e.Element is ActivityIndicator ai)
                {
                    spinner.Add(ai.IsRunning);
                    ai.PropertyChanged += (o, p) => { if (p.PropertyName == "IsRunning") spinner.Add(ai.IsRunning); };
                }
                if (e.Element is WebView web)
                    web.Navigated += (o, n) => loaded = n.Result;
            };
            Select(v => v == video);
            var page = WaitFor(() => Current as VideoTutorialsDetail, p => p != null);
            Assert.Equal(video.VideoName, page.Title);
            var url = new Uri(((UrlWebViewSource)Find<WebView>(page).Source).Url);
            Assert.Equal(new Uri(new CloudClass().GetBlobSasUri(video.VideoFile)).AbsolutePath, url.AbsolutePath);
            Assert.Equal(WebNavigationResult.Success, WaitFor(() => loaded, r => r != WebNavigationResult.Cancel));
            // The spinner must start running and then stop exactly once: true, then false.
            Assert.Equal(new[] { true, false }, spinner);
        }
    }
}
