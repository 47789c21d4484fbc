/*
 * Exercises the two quiz kinds. PDF quizzes open their blob by URI. eQuizzes load questions, each
 * with four radio buttons, and are scored on Submit. Open, Look and Seeded are internal so other
 * test classes can use them; Seeded reads expected field values from the seed JSON files. Loaded
 * waits until the view model's questions and the drawn radio buttons agree in number, so Check and
 * Submit never act on a page that is only partly built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.StandIn;
using Flashy3.Models;
using Flashy3.ViewModels;
using Flashy3.Views;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Flashy3.Tests
{
    public class QuizTests : DeviceTest
    {
        [Fact]
        public async Task PdfQuizOpensItsBlob()
        {
            Open("Downloadable Quizzes");
            Assert.Equal(8, Quizzes());
            Select(q => ((QuizPDFModel)q).QuizNumber == "Quiz 3");
            // Substring(7) drops the seven characters of "[open] ", leaving the URI.
            var uri = WaitForLine("[open] ").Substring(7);
            Assert.Contains("/flashy3/PDFQuiz3.pdf?", uri);
            // The downloaded bytes must match the seed file for Quiz 3.
            Assert.Equal(File.ReadAllBytes(Seed("PDFQuiz3.pdf")), await new HttpClient().GetByteArrayAsync(uri));
        }

        [Fact]
        public void EQuizOpensWithItsQuestionsOnlyOnline()
        {
            Open("eQuizzes");
            Assert.Equal(7, Quizzes());
            DeviceState.Network = NetworkAccess.None;
            // When offline, picking a quiz alerts and leaves the list page on top.
            Pick();
            WaitForLine("[alert] Error: No Internet Connection: You need an internet connection to download these quizzes [Ok]");
            Input("Ok");
            Assert.IsType<PremiumQuizzesList>(Current);
            DeviceState.Network = NetworkAccess.Internet;
            Pick();
            var vm = Loaded();
            Assert.Equal("Quiz 2. The Left Side of the Heart", Current.Title);
            Assert.Equal("quizleftventricle.jpg", vm.MyImage);
            // The question texts must match the seed JSON's QTEXT values, in order.
            Assert.Equal(Seeded("PremiumQuiz2Json.json", "QTEXT"), vm.QuizList.Select(q => q.QTEXT));
            var page = Look();
            Assert.Contains("  " + vm.QuizList[0].QTEXT, page);
            // Answers stay hidden until Submit.
            Assert.DoesNotContain(page, l => l.Contains("The correct answer is"));
        }

        [Fact]
        public void SubmitScoresAndShowsTheAnswers()
        {
            Input("quizzespremiumpage?name=premiumquiz1");
            var vm = Loaded();
            int n = vm.QuizList.Count;
            foreach (var q in vm.QuizList)
                Check(q, q.ANS);
            Submit($"You scored {n} out of {n}");
            Assert.True(vm.ShowViewCell);
            var q0 = vm.QuizList[0];
            Assert.Contains("  The correct answer is: " + q0.ANS, Look());
            // The first option that differs from ANS is always a wrong answer, so the score drops
            // by exactly one; for example, 10 out of 10 becomes 9 out of 10.
            Check(q0, new[] { q0.QA, q0.QB, q0.QC, q0.QD }.First(o => o != q0.ANS));
            Submit($"You scored {n - 1} out of {n}");
        }

        void Pick() => Select(q => ((QuizListClass)q).QuizId == "premiumquiz2");

        /// <summary>
        /// For five questions, the wait needs 20 radio buttons drawn.
        /// </summary>
        static QuizzesPremiumPageViewModel Loaded() =>
            WaitFor(() => Current.BindingContext as QuizzesPremiumPageViewModel,
                v => v?.QuizList != null && Current.Descendants().OfType<RadioButton>().Count() == 4 * v.QuizList.Count);

        /// <summary>
        /// Matches a button by its bound question, by reference, and by its content text.
        /// </summary>
        static void Check(QuizQuestionClass q, string option) =>
            Find<RadioButton>(match: r => r.BindingContext == q && (string)r.Content == option).IsChecked = true;

        static void Submit(string score)
        {
            Current.ToolbarItems.Single(t => t.Text == "Submit").Command.Execute(null);
            WaitForLine($"[alert] Your Score: {score} [Ok]");
            Input("Ok");
        }

        /// <summary>
        /// Counts only lines that read "  Quiz " followed by a single digit.
        /// </summary>
        static int Quizzes() => Look().Count(l => Regex.IsMatch(l, @"^  Quiz \d$"));

        /// <summary>Goes to Explore and selects the item of that name.</summary>
        internal static void Open(string name)
        {
            Input("//learnpage");
            Select(m => ((LearnPageModel)m).LearnPageName == name);
            WaitFor(() => Current, p => !(p is LearnPage));
        }

        /// <summary>Prints the screen again and returns the lines of the page or popup on top.</summary>
        internal static List<string> Look()
        {
            Input("");
            var lines = Screen.Lines.ToList();
            // "[p" matches both "[page]" and "[popup]". If no such line exists, FindLastIndex
            // gives -1, and Skip(-1) keeps every line.
            return lines.Skip(lines.FindLastIndex(l => l.StartsWith("[p"))).ToList();
        }

        internal static IEnumerable<string> Seeded(string blob, string field) =>
            JArray.Parse(File.ReadAllText(Seed(blob))).Select(q => (string)q[field]);

        static string Seed(string blob)
        {
            var dir = AppContext.BaseDirectory;
            // Walks up parent directories until the seed folder exists; at the root
            // GetDirectoryName returns null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(dir, "stubs/blob-server/seed")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs/blob-server/seed", blob);
        }
    }
}
