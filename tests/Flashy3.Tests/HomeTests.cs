/*
 * Tests for the Home, Explore and Settings tabs. Each test launches the app on a new device
 * folder, so the first-run popup is on top until Continue is pressed. The tests move between tabs
 * with Shell routes through Input, and they read results from the screen lines the device prints.
 * Some also read the bound view models and the app's database.
 */
using System;
using System.Linq;
using Android.StandIn;
using Flashy3.Models;
using Flashy3.MyData;
using Flashy3.ViewModels;
using Flashy3.Views;
using Xamarin.CommunityToolkit.UI.Views;
using Xunit;

namespace Flashy3.Tests
{
    public class HomeTests : DeviceTest
    {
        [Fact]
        public void WelcomeShowsOnFirstLaunchOnly()
        {
            // The folder is new, so this launch counts as the first one and the welcome popup sits
            // on top of the page.
            Assert.IsType<FirstRunPopUp>(Current);
            Assert.Contains("  Welcome to Skeleton Crew Notes app", Screen.Lines);
            Click("Continue");
            Assert.IsType<MainPage>(Current);
            AppLauncher.Start(); // same DeviceState.Folder: the second launch on this device
            WaitForLine("[page] Home");
            // The second launch on the same folder shows no popup.
            Assert.False(Shown("[popup]"));
            Assert.IsType<MainPage>(Current);
        }

        [Fact]
        public void IntroVideoPlaysAndStopsOnLeavingTab()
        {
            Click("Continue");
            Click("Play Intro Video");
            var media = Find<MediaElement>();
            var uri = media.Source.ToString();
            Assert.True(media.IsVisible);
            // The play line has to name the same URI as the element's source.
            Assert.Equal("[media] play " + uri, WaitForLine("[media] play"));
            NotesTests.AssertBlob("TheGoofyAnatomistProj.mp4", uri);
            // Going to the Explore tab leaves Home, which should stop the video.
            Input("//learnpage");
            Assert.Equal("[media] stop " + uri, WaitForLine("[media] stop"));
        }

        [Fact]
        public void LeaveFeedbackAsksStoreForReview()
        {
            Click("Continue");
            Click("Leave Feedback");
            WaitForLine("[review] com.selnenix.flashy3");
        }

        [Fact]
        public void ExploreEntriesOpenTheirPages()
        {
            // Listed in the same order as the view model's entries, so pages[i] is the page that
            // entry i opens.
            var pages = new[] { typeof(NotesPage), typeof(VideoTutorials), typeof(QuizzesPage), typeof(PremiumQuizzesList),
                typeof(AnnotationList), typeof(SpotterLandingPage), typeof(ClinicalCaseLandingPage) };
            Input("//learnpage");
            var entries = ViewModel<LearnPageViewModel>().LearnPageModels;
            Assert.Equal(7, entries.Count);
            Assert.All(entries, e => Assert.Contains("  " + e.LearnPageName, Screen.Lines));
            for (var i = 0; i < 7; i++)
            {
                var name = entries[i].LearnPageName;
                // The last selection navigated away, so each entry is selected from a fresh visit
                // to Explore.
                Input("//learnpage");
                Select(e => ((LearnPageModel)e).LearnPageName == name);
                // Waits until the page is no longer Explore, then checks which page took its
                // place.
                Assert.Equal(pages[i], WaitFor(() => Current.GetType(), t => t != typeof(LearnPage)));
            }
        }

        [Fact]
        public void ExploreNoticeOnlyForAnnotationJustSaved()
        {
            var db = App.Database;
            // Removes rows stamped in the last five seconds, so only the rows this test saves can
            // count as new.
            foreach (var row in db.GetItemsAsync().Result.Where(r => r.FlashDateTime > DateTime.Now.AddSeconds(-5)))
                db.DeleteItemAsync(row).Wait();
            // A row a minute old should not raise the notice on the first visit.
            var old = new UserFlashyStructure { FlashTitle = "old", FlashDateTime = DateTime.Now.AddMinutes(-1) };
            db.SaveItemAsync(old).Wait();
            Input("//learnpage");
            WaitForLine("[page] Explore");

            // Stamped a second ahead, so a late check of the first visit ignores it (future times don't count).
            var fresh = new UserFlashyStructure { FlashTitle = "new", FlashDateTime = DateTime.Now.AddSeconds(1) };
            db.SaveItemAsync(fresh).Wait();
            // Waits until the clock has passed the fresh row's stamp, so the row is no longer in
            // the future.
            WaitFor(() => DateTime.Now, t => t > fresh.FlashDateTime);
            // Leaves the tab and comes back, so that Explore appears again and checks for new
            // rows.
            NotesTests.Tab("Home");
            Input("//learnpage");
            WaitForLine("[notification] New Annotations: There are new annotations in the Inking Zone");
            // Exactly one notification line: the first visit raised none.
            Assert.Single(Screen.Lines, l => l.StartsWith("[notification]"));
            // Rows stay in the app's database after the test, so both are removed here.
            db.DeleteItemAsync(old).Wait();
            db.DeleteItemAsync(fresh).Wait();
        }

        [Fact]
        public void SettingsShowsAppAndOpensSupportLinks()
        {
            Click("Continue");
            NotesTests.Tab("Settings");
            WaitFor(() => Current, p => p is SettingsPage);
            // Only the lines printed from the Settings page onward are searched.
            var shown = Screen.Lines.SkipWhile(l => l != "[page] Settings").ToList();
            Assert.Contains("  The SelneNix", shown);
            Assert.Contains("  1.0", shown);
            foreach (var (button, line) in new[] {
                ("Email Support", "[email] support@studyapp.example: Support Query: The SelneNix on Android"),
                ("The SelneNix website", "[browser] https://www.studyapp.example"),
                ("Privacy Policy", "[browser] https://www.studyapp.example/privacy-policies"),
                ("Twitter", "[open] https://twitter.com/studyapp_example?lang=e") })
            {
                Click(button);
                // Waits for the last screen line to carry the expected tag, which is its first
                // word such as "[browser]", then compares the whole line.
                Assert.Equal(line, WaitFor(() => Screen.Lines.Last(), l => l.StartsWith(line.Split(' ')[0])));
            }
            Click("References and Reading List");
            WaitFor(() => Current, p => p is ReadingList);
            var list = ReadingListObsCollection.readingList;
            Assert.All(list, r => Assert.Contains("  " + r.Name, Screen.Lines));
            // Selecting the second reading-list entry should open its link.
            Select(r => r == list[1]);
            WaitForLine("[open] " + list[1].Link);
        }
    }
}
