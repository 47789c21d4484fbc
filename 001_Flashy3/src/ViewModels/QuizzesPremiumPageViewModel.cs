using System;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using Flashy3.Models;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
	/// <summary>
	/// Shell fills Param from the "name" query value, the QuizId; the quiz is looked up in the
	/// eQuizzes list and its questions are downloaded from its JSON blob.
	/// </summary>
	[QueryProperty(nameof(Param), "name")]
	public class QuizzesPremiumPageViewModel : BaseViewModel
	{

		public Command GetScoreCommand { get; private set; }

		public string Param
		{
			set
			{
				// The eQuizzes list is the one table of quizzes, so the quiz is found there by its Id.
				QuizListClass myQuiz = new PremiumQuizzesListViewModel().premiumObsCollection.FirstOrDefault(m => m.QuizId == Uri.UnescapeDataString(value));

				PageTitle = myQuiz.QuizNumber + ". " + myQuiz.QuizName;
				MyImage = myQuiz.QuizImage;
				LoadQuestions(myQuiz.QuizFile);
			}
		}

		private string _PageTitle;
		public string PageTitle
		{
			get => _PageTitle;
			set
			{
				_PageTitle = value;
				OnPropertyChanged(nameof(PageTitle));
			}
		}

		private string _MyImage;
		public string MyImage
		{
			get => _MyImage;
			set
			{
				_MyImage = value;
				OnPropertyChanged(nameof(MyImage));
			}
		}

		private ObservableCollection<QuizQuestionClass> _QuizList;
		public ObservableCollection<QuizQuestionClass> QuizList
		{
			get => _QuizList;
			set
			{
				_QuizList = value;
				OnPropertyChanged(nameof(QuizList));
			}
		}

		private bool _ShowViewCell;
		/// <summary>
		/// Hides each question's answer and reasoning until the quiz has been scored.
		/// </summary>
		public bool ShowViewCell
		{
			get => _ShowViewCell;
			set
			{
				_ShowViewCell = value;
				OnPropertyChanged(nameof(ShowViewCell));
			}
		}

		public QuizzesPremiumPageViewModel()
		{
			GetScoreCommand = new Command(GetScoreEvent);
		}

		/// <summary>
		/// Async void: the title and image show at once, and QuizList fills when the download ends.
		/// </summary>
		private async void LoadQuestions(string quizFile)
		{
			using (var wc = new System.Net.WebClient())
			{
				string json = await wc.DownloadStringTaskAsync(new Uri(quizFile));
				QuizList = JsonConvert.DeserializeObject<ObservableCollection<QuizQuestionClass>>(json);
			}
		}

		/// <summary>
		/// A question scores when its checked option's text is the answer; the score shows first,
		/// then the answers and reasoning.
		/// </summary>
		private void GetScoreEvent()
		{
			int score = QuizList.Count(q => (q.QAIsActive && q.QA == q.ANS) || (q.QBIsActive && q.QB == q.ANS)
				|| (q.QCIsActive && q.QC == q.ANS) || (q.QDIsActive && q.QD == q.ANS));

			UserDialogs.Instance.Alert("You scored " + score + " out of " + QuizList.Count, "Your Score", "Ok");
			ShowViewCell = true;
		}

	}
}
