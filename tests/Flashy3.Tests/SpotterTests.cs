/*
 * Tests the spotter sets: the landing buttons, the question rotator and its countdown, the zoomed
 * image popup, scoring on Finished or at zero, and the answer walkthrough video. Open routes
 * straight to a set and waits for its ten questions. Item builds one question's view from the
 * rotator template so its image and radio buttons can be reached. Played and Result read the media
 * and alert lines the app prints. Stopped checks that the countdown no longer moves once the page
 * is left or the set is scored.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.StandIn;
using FFImageLoading.Forms;
using Flashy3.Helpers;
using Flashy3.Models;
using Flashy3.ViewModels;
using Flashy3.Views;
using Syncfusion.SfRotator.XForms;
using Xamarin.Forms;
using Xunit;

namespace Flashy3.Tests
{
    public class SpotterTests : DeviceTest
    {
        static SpotterQuestionsPageViewModel Open(string set)
        {
            Input("spotterquestionspage?name=" + set);
            var vm = ViewModel<SpotterQuestionsPageViewModel>();
            // Each set is expected to load exactly ten questions.
            WaitFor(() => vm.obsCollection.Count, n => n == 10);
            return vm;
        }

        /// <summary>The rotator's view of question i, made from its template as the device draws it.</summary>
        static View Item(int i)
        {
            // The view is built from the template, parented to the rotator and bound to item i, so
            // its bindings resolve as on the device.
            var rotator = Find<SfRotator>();
            var view = (View)rotator.ItemTemplate.CreateContent();
            view.Parent = rotator;
            view.BindingContext = rotator.ItemsSource.Cast<object>().ElementAt(i);
            return view;
        }

        /// <summary>The blob's URI up to its SAS query.</summary>
        static string Blob(string name) => new CloudClass().GetBlobSasUri(name).Split('?')[0] + "?";

        /// <summary>
        /// A matching line must also contain "sig=", meaning the played URI is signed. The whole
        /// line is returned.
        /// </summary>
        static string Played(string video) =>
            WaitFor(() => Screen.Lines.LastOrDefault(l => l.StartsWith("[media] play " + Blob(video)) && l.Contains("sig=")), l => l != null);

        static void Stopped(SpotterQuestionsPageViewModel vm)
        {
            // If the label is unchanged after 1.5 seconds, no per-second tick happened, so the
            // countdown has stopped.
            var left = vm.timerLabel;
            Thread.Sleep(1500);
            Assert.Equal(left, vm.timerLabel);
        }

        static void Result(string score, string video)
        {
            WaitForLine("[alert] Result: You scored " + score + " out of 10 [Ok]");
            Input("Ok");
            WaitFor(() => Current, p => p is SpotterAnswersPage);
            Played(video);
        }

        [Fact]
        public void LandingButtonsOpenEachSetsTestAndWalkthrough()
        {
            Input("//learnpage");
            Select(m => ((LearnPageModel)m).LearnPageName == "Spotter Preparation");
            var landing = WaitFor(() => Current, p => p is SpotterLandingPage);
            foreach (var n in new[] { "1", "2" })
            {
                // The two sets' buttons differ only by CommandParameter, "spotter1" or "spotter2".
                var buttons = landing.Descendants().OfType<Button>().Where(b => (string)b.CommandParameter == "spotter" + n).ToList();
                ((IButtonController)buttons.Single(b => b.Text == "Start")).SendClicked();
                WaitFor(() => Current, p => p is SpotterQuestionsPage);
                var vm = ViewModel<SpotterQuestionsPageViewModel>();
                WaitFor(() => vm.obsCollection.FirstOrDefault()?.IMG, i => i == $"Spotter{n}Q1.jpg");
                Input("..");
                ((IButtonController)buttons.Single(b => b.Text == "Answer Walkthrough")).SendClicked();
                WaitFor(() => Current, p => p is SpotterAnswersPage);
                Played(n == "1" ? "AnswerVideo.mp4" : "AnswerVideo2.mp4");
                Input("..");
                WaitFor(() => Current, p => p == landing);
            }
        }

        [Fact]
        public void QuestionsLoadIntoTheRotatorAndCountDownUntilLeft()
        {
            var clock = Stopwatch.StartNew();
            var vm = Open("spotter1");
            // The images must run from Spotter1Q1.jpg to Spotter1Q10.jpg in order.
            Assert.Equal(Enumerable.Range(1, 10).Select(i => $"Spotter1Q{i}.jpg"), vm.obsCollection.Select(q => q.IMG));
            Assert.Same(vm.obsCollection, Find<SfRotator>().ItemsSource);
            Input("");
            Assert.Contains("  " + vm.obsCollection[0].QE, Screen.Lines);
            // Reaching 178 seconds takes two ticks, so at least about 1.9 seconds must have passed
            // since opening.
            WaitFor(() => vm.timerLabel, t => t == TimeSpan.FromSeconds(178));
            Assert.True(clock.Elapsed > TimeSpan.FromSeconds(1.9));
            Input("..");
            Stopped(vm);
        }

        [Fact]
        public void TappedImageShowsItZoomedUntilClosed()
        {
            Open("spotter2");
            Find<SfRotator>().SelectedIndex = 1;
            Find<CachedImage>(Item(1)).GestureRecognizers.OfType<TapGestureRecognizer>().Single().Command.Execute(null);
            var popup = WaitFor(() => Current, p => p is SpotterImageZoomed);
            WaitForLine("[popup]");
            var image = Find<CachedImage>(popup);
            Assert.IsType<PinchToZoomContainer>(image.Parent);
            Assert.StartsWith(Blob("Spotter2Q2.jpg"), ((UriImageSource)image.Source).Uri.ToString());
            Click("Close");
            WaitFor(() => Current, p => p is SpotterQuestionsPage);
        }

        [Fact]
        public void FinishedScoresTheCheckedAnswersAndOpensTheWalkthrough()
        {
            var vm = Open("spotter1");
            for (int i = 0; i < 10; i++)
            {
                var q = vm.obsCollection[i];
                // Question 0 gets a wrong option, QA or QB if QA is the answer; the other nine are
                // answered correctly, for 9 out of 10.
                var pick = i > 0 ? q.ANS : q.QA == q.ANS ? q.QB : q.QA;
                Find<RadioButton>(Item(i), r => (string)r.Content == pick).IsChecked = true;
            }
            Click("Finished");
            Result("9", "AnswerVideo.mp4");
            Stopped(vm);
        }

        [Fact]
        public void CountdownAtZeroSubmitsByItself()
        {
            var vm = Open("spotter2");
            // Dropping the countdown to two seconds lets it reach zero and submit with nothing
            // checked, scoring 0.
            vm.timerLabel = TimeSpan.FromSeconds(2);
            Result("0", "AnswerVideo2.mp4");
        }

        [Fact]
        public void WalkthroughPlaysTheSetsVideoStopsTheSpinnerAndStopsWhenLeft()
        {
            Input("spotteranswerspage?fromlandingpage=spotter1");
            var page = Current;
            // Everything after "[media] play " is the signed source, which must reappear in the
            // stop line.
            var source = Played("AnswerVideo.mp4").Substring("[media] play ".Length);
            WaitFor(() => page.FindByName<ActivityIndicator>("MyAI").IsRunning, r => !r);
            Input("..");
            WaitForLine("[media] stop " + source);
        }
    }
}
