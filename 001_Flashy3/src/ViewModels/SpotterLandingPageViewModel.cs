using Xamarin.Forms;

namespace Flashy3.ViewModels
{
    /// <summary>
    /// The spotter landing page's buttons; each passes its set ("spotter1" or "spotter2") as the
    /// CommandParameter.
    /// </summary>
    public class SpotterLandingPageViewModel : BaseViewModel
    {
        public Command NavToStartTest { get; private set; }
        public Command NavToAnswerWalkthrough { get; private set; }

        public SpotterLandingPageViewModel()
        {
            NavToStartTest = new Command<string>(StartTestEvent);
            NavToAnswerWalkthrough = new Command<string>(AnswerWalkthroughEvent);
        }

        /// <summary>
        /// Opens the timed test of the given set.
        /// </summary>
        private async void StartTestEvent(string set)
        {
            await Shell.Current.GoToAsync("spotterquestionspage?name=" + set);
        }

        /// <summary>
        /// Opens the answer video of the given set without taking the test first.
        /// </summary>
        private async void AnswerWalkthroughEvent(string set)
        {
            await Shell.Current.GoToAsync("spotteranswerspage?fromlandingpage=" + set);
        }
    }
}
