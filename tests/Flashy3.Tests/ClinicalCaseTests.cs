using System.Linq;
using Flashy3.Models;
using Flashy3.ViewModels;
using Flashy3.Views;
using Xamarin.Forms;
using Xunit;
using static Flashy3.Tests.QuizTests;

namespace Flashy3.Tests
{
    public class ClinicalCaseTests : DeviceTest
    {
        /// <summary>
        /// Set by Start from the current page's BindingContext; each test must call Start before
        /// using it.
        /// </summary>
        ClinicalCasesScenarioViewModel vm;

        [Fact]
        public void CaseOneLoadsItsTenQuestions()
        {
            Start();
            Assert.Equal("Case No. 1: Chest Pain", Current.Title);
            Assert.Equal(Seeded("clinicalcase1.json", "Question"), vm.SubsectionList.Select(q => q.Question));
            Assert.Equal(10, vm.SubsectionList.Count);
            Assert.Contains("  " + vm.SubsectionList[0].Question, Look());
        }

        [Fact]
        public void SubmitShowsTheChosenReasoningGreenOrRed()
        {
            Start();
            var q = vm.SubsectionList[0];
            // Option A is the correct answer, so checking A should turn the question green.
            Assert.Equal(q.CorrectAnswer, q.Answer1);
            Submit(q => q.IsCheckedA = true);
            Assert.Equal(Color.Green, q.myColor);
            var page = Look();
            Assert.Contains("  " + q.Ans1Reasoning, page);
            Assert.DoesNotContain("  " + q.Ans2Reasoning, page);
            // A is cleared before B is checked, so only the wrong answer B is submitted and the
            // color turns red.
            Submit(q => { q.IsCheckedA = false; q.IsCheckedB = true; });
            Assert.Equal(Color.Red, q.myColor);
            page = Look();
            Assert.Contains("  " + q.Ans2Reasoning, page);
            Assert.DoesNotContain("  " + q.Ans1Reasoning, page);
        }

        [Fact]
        public void NextAndPreviousMoveAndTheTenthFinishes()
        {
            Start();
            // Previous on the first question keeps the position at 0.
            Move("Previous", 0);
            Move("Next", 1);
            Assert.Contains("  " + vm.SubsectionList[1].Question, Look());
            Move("Previous", 0);
            // Steps through positions 1 to 9, answering each question before moving on.
            for (int i = 1; i <= 9; i++)
                Move("Next", i);
            // Next on the tenth question, at position 9, finishes the case instead of moving on.
            Click("Next");
            WaitFor(() => Current, p => p is FinishedClinicalCasePopUp);
            Assert.Contains(Look(), l => l.Contains("myocardial infarction in the anterior interventricular artery/LAD"));
            // Back on the finished popup leads to the Explore page.
            Click("Back");
            WaitFor(() => Current, p => p is LearnPage);
        }

        [Fact]
        public void ACaseThatCannotBeDownloadedIsReported()
        {
            // The case's blob link is signed with a wrong key, so its download fails.
            LinksRefused();
            Open("Clinical Cases");
            Click("Case No. 1: Chest Pain");
            WaitForLine("[alert] Error: ");
            // Submit stays disabled because the questions never loaded.
            Assert.False(Find<Button>(match: b => b.Text == "Submit").IsEnabled);
            // Closes the alert: one left open keeps xunit waiting on the dialog's async void when
            // the alert opened as the page appeared on the test's thread.
            Input("Ok");
        }

        /// <summary>Opens case 1 from Explore and waits until Submit is enabled (the questions have loaded).</summary>
        void Start()
        {
            Open("Clinical Cases");
            Click("Case No. 1: Chest Pain");
            // The && short-circuits, so Find runs only once the scenario page is current; on any
            // other page First would throw for lack of a Submit button.
            WaitFor(() => Current is ClinicalCasesScenario && Find<Button>(match: b => b.Text == "Submit").IsEnabled, on => on);
            // Has to come after the wait, since ViewModel casts the current page's BindingContext.
            vm = ViewModel<ClinicalCasesScenarioViewModel>();
        }

        void Submit(System.Action<ClinicalCaseModel> choose)
        {
            choose(vm.SubsectionList[vm.ItemPosition]);
            Click("Submit");
        }

        /// <summary>Submits an answer, presses the button and checks the position and that the reasoning is hidden.</summary>
        void Move(string button, int position)
        {
            // Option D is checked so that its reasoning row appears before the move.
            Submit(q => q.IsCheckedD = true);
            Assert.True(vm.ShowViewCell4);
            Click(button);
            Assert.Equal(position, vm.ItemPosition);
            Assert.False(vm.ShowViewCell1 || vm.ShowViewCell2 || vm.ShowViewCell3 || vm.ShowViewCell4);
        }
    }
}
