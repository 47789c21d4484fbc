/*
 * Covers the anatomical notes: the subsection list, the detail page and its diagrams, the
 * full-screen image, favourites kept in favourites.json, and the share options. Open goes to the
 * notes list, selects a subsection by Id and waits until the current page's view model reports
 * that Id. Tool, Heart and Press therefore always act on that detail page. Between steps,
 * DeviceState switches storage permission and network access to reach the denied, offline and
 * failed branches. Seeded blob files on disk provide the expected bytes for every downloaded
 * diagram.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Android.StandIn;
using FFImageLoading.Forms;
using Flashy3.Models;
using Flashy3.ViewModels;
using Flashy3.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Flashy3.Tests
{
    public class NotesTests : DeviceTest
    {
        /// <summary>
        /// One client shared by every AssertBlob download in the class.
        /// </summary>
        static readonly HttpClient http = new HttpClient();

        /// <summary>Asserts the bytes are those of the seeded blob (downloading them when given a URI).</summary>
        internal static void AssertBlob(string blob, object uriOrBytes) =>
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/blob-server/seed", blob)),
                uriOrBytes as byte[] ?? http.GetByteArrayAsync((string)uriOrBytes).Result);

        /// <summary>Chooses a tab of the Shell's tab bar, as a tap on it does.</summary>
        internal static void Tab(string title)
        {
            var bar = Shell.Current.CurrentItem;
            // Setting the current ShellItem's CurrentItem switches the section with no tap event
            // involved.
            bar.CurrentItem = bar.Items.First(s => s.Title == title);
        }

        static NotesDetailPageViewModel Open(string id)
        {
            Input("//learnpage/notespage");
            Select(n => ((SubsectionModel)n).Id == id);
            // Waiting for the matching Id keeps a previously open detail page from satisfying the
            // wait.
            return WaitFor(() => Current.BindingContext as NotesDetailPageViewModel, v => v?.Id == id);
        }

        static void Tool(string text) => Current.ToolbarItems.First(t => t.Text == text).Command.Execute(null);

        /// <summary>
        /// The first toolbar item's icon file stands for the favourite state: favesyes.png or
        /// favesno.png.
        /// </summary>
        static string Heart() => ((FileImageSource)Current.ToolbarItems[0].IconImageSource).File;

        static void Answer(string button)
        {
            WaitFor(() => Screen.DialogOpen, o => o);
            Input(button);
        }

        static int Count(string line) => Screen.Lines.Count(l => l == line);

        static void Press(string toast)
        {
            // The existing copies of the toast are counted first, so the wait passes only on a new
            // one, even if the same toast appeared earlier.
            var n = Count("[toast] " + toast);
            Tool("Favourite");
            WaitFor(() => Count("[toast] " + toast), c => c > n);
        }

        [Fact]
        public void ListOpensNoteWithDiagramAndHidesEmptySecondFrame()
        {
            Input("notespage");
            // SkipWhile limits the search to lines from the Anatomical Notes header onward.
            Assert.Contains("  The Diaphragm", Screen.Lines.SkipWhile(l => l != "[page] Anatomical Notes"));
            var vm = Open("thorax01");
            var page = Screen.Lines.SkipWhile(l => l != "[page] The Thoracic Wall").ToList();
            Assert.Contains("  Ribs", page);
            Assert.Contains("  Sternum", page);
            Assert.Contains(page, l => l.StartsWith("  There are 12 pairs of ribs. Ribs 1 to 7 are true ribs"));
            // thorax01 has a second frame shown, while thorax04 below must hide its empty one.
            Assert.True(Current.FindByName<Frame>("Frame2").IsVisible);
            AssertBlob("thorax01.jpg", vm.ImageString);
            Open("thorax04");
            Assert.False(Current.FindByName<Frame>("Frame2").IsVisible);
        }

        [Fact]
        public void TappingDiagramOpensItFullScreen()
        {
            Open("thorax02");
            Find<CachedImage>().GestureRecognizers.OfType<TapGestureRecognizer>().Single().Command.Execute(null);
            var page = WaitFor(() => Current as NotesImageDetailPage, p => p != null);
            var image = page.FindByName<CachedImage>("MyAndroid");
            var uri = ((NotesImageDetailPageViewModel)page.BindingContext).myImageString;
            Assert.True(image.IsVisible);
            Assert.Equal(uri, ((UriImageSource)image.Source).Uri.OriginalString);
            AssertBlob("thorax02.jpg", uri);
        }

        [Fact]
        public void FavouritesAddListInNumberOrderAndRemove()
        {
            var file = Path.Combine(FileSystem.AppDataDirectory, "favourites.json");
            Click("Continue");
            Tab("Faves");
            // Before anything is added, the list is null rather than empty.
            Assert.Null(ViewModel<FavouritesViewModel>().FavouritesList);

            // With storage write disabled, favouriting shows the denial alert and writes no file.
            DeviceState.StorageWrite = PermissionStatus.Disabled;
            Open("thorax02");
            Tool("Favourite");
            WaitForLine("[alert] External Storage Access Denied: ");
            Answer("OK");
            Assert.False(File.Exists(file));

            DeviceState.StorageWrite = PermissionStatus.Granted;
            // The favourites are added as 3 and then 1, but the Faves list must come back ordered
            // as numbers 1, 3.
            foreach (var id in new[] { "thorax03", "thorax01" })
            {
                Open(id);
                Press("Added to Favourites");
                Assert.Equal("favesyes.png", Heart());
            }
            Tab("Faves");
            var faves = WaitFor(() => ViewModel<FavouritesViewModel>().FavouritesList, l => l?.Count == 2);
            Assert.Equal(new[] { 1, 3 }, faves.Select(s => s.Number));

            // Selecting from the Faves list opens the same detail page, already marked as a
            // favourite.
            Select(s => ((SubsectionModel)s).Id == "thorax01");
            WaitFor(() => Current.BindingContext as NotesDetailPageViewModel, v => v?.Id == "thorax01");
            Assert.Equal("favesyes.png", Heart());
            Press("Removed from Favourites");
            Assert.Equal("favesno.png", Heart());
            // Removing thorax01 rewrites the file, leaving only thorax03.
            Assert.DoesNotContain("thorax01", File.ReadAllText(file));
            Assert.Contains("thorax03", File.ReadAllText(file));
        }

        [Fact]
        public void ShareDiagramSharesDownloadedFileAndAlertsOffline()
        {
            Open("thorax01");
            Tool("Share");
            WaitForLine("[sheet] Share Options: Diagram [Cancel]");
            Answer("Diagram");
            // A split count of 2 keeps any later ": " inside the path.
            var path = WaitForLine("[share] ").Split(": ", 2)[1];
            Assert.Equal(Path.Combine(FileSystem.CacheDirectory, "tga.jpg"), path);
            AssertBlob("thorax01.jpg", File.ReadAllBytes(path));

            DeviceState.Network = NetworkAccess.None;
            Tool("Share");
            Answer("Diagram");
            WaitForLine("[alert] Error: No Internet Connection: ");
            // There is still exactly one share line, so the offline attempt shared nothing.
            Assert.Single(Screen.Lines, l => l.StartsWith("[share]"));
            Input("Ok");

            // With the network back but LinksRefused in force, the share ends in a Download Failed
            // alert and adds no second share line.
            DeviceState.Network = NetworkAccess.Internet;
            LinksRefused();
            Open("thorax01");
            Tool("Share");
            Answer("Diagram");
            WaitForLine("[alert] Error: Download Failed: ");
            Assert.Single(Screen.Lines, l => l.StartsWith("[share]"));
        }

        [Fact]
        public void ShareTextSendsBothDescriptionsAsText()
        {
            var vm = Open("thorax02");
            Tool("Share Text");
            WaitForLine("[share] Share Text: ");
            // Removes anything between angle brackets. The shared text must be Description1
            // without tags, then a blank line, then Description2 without tags, on successive
            // lines.
            Func<string, string> text = html => Regex.Replace(html, "<[^>]+>", "");
            Assert.Equal(new[] { "[share] Share Text: " + text(vm.Description1), "", text(vm.Description2) },
                Screen.Lines.SkipWhile(l => !l.StartsWith("[share]")).Take(3));
        }
    }
}
