/*
 * Lists seven premium quizzes and opens one on selection. PopulatePremiumData fills the list once
 * at construction. Each entry gets a QuizId, a label, a name, a local image, and a QuizFile URL
 * made by passing a JSON blob name through CloudClass.GetBlobSasUri. Setting Selected navigates to
 * quizzespremiumpage with the QuizId as the "name" query, but only while the device reports
 * internet access; otherwise it shows an alert.
 */
using System.Collections.ObjectModel;
using Acr.UserDialogs;
using Flashy3.Helpers;
using Flashy3.Models;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
	public class PremiumQuizzesListViewModel : BaseViewModel
    {

		public Command TappedCommand { get; private set; }
		private ObservableCollection<QuizListClass> _premiumObsCollection;
		
		public ObservableCollection<QuizListClass> premiumObsCollection
		{
			get => _premiumObsCollection;
			set
			{
				_premiumObsCollection = value;
				OnPropertyChanged(nameof(premiumObsCollection));

			}
		}
		

		QuizListClass selected;

		
		public PremiumQuizzesListViewModel()
        {
			// The collection must exist before PopulatePremiumData adds to it. Assigning it
			// through the setter also raises PropertyChanged for any binding made earlier.
			premiumObsCollection = new ObservableCollection<QuizListClass>();
			PopulatePremiumData();
		}

		public QuizListClass Selected
		{
			get => selected;
			set
			{
				if (value == null)
					return;

				selected = value;

				// Only NetworkAccess.Internet passes here; ConstrainedInternet, Local, None and
				// Unknown all get the alert instead.
				if (Connectivity.NetworkAccess == NetworkAccess.Internet)
				{
					Shell.Current.GoToAsync("quizzespremiumpage?name=" + selected.QuizId, true);
				}
				else
                {
					UserDialogs.Instance.Alert("You need an internet connection to download these quizzes", "Error: No Internet Connection", "Ok");
				}

				// The selection is cleared whether or not navigation started, so the bound list
				// reads null back after each pick.
				selected = null;
				OnPropertyChanged(nameof(Selected));

			}

		}


		

		private void PopulatePremiumData()
        {

			// One CloudClass instance derives all seven QuizFile URLs, so they are fixed when the
			// view model is built.
			CloudClass cc = new CloudClass();

			premiumObsCollection.Add(new QuizListClass { QuizId = "premiumquiz1", QuizNumber = "Quiz 1", QuizName = "Anatomy of the Lungs", QuizFile = cc.GetBlobSasUri("PremiumQuiz1Json.json"), QuizImage = "quizlung.jpg" });
			premiumObsCollection.Add(new QuizListClass { QuizId = "premiumquiz2", QuizNumber = "Quiz 2", QuizName = "The Left Side of the Heart", QuizFile = cc.GetBlobSasUri("PremiumQuiz2Json.json"), QuizImage = "quizleftventricle.jpg" });
			premiumObsCollection.Add(new QuizListClass { QuizId = "premiumquiz3", QuizNumber = "Quiz 3", QuizName = "Nerves of the Thorax", QuizFile = cc.GetBlobSasUri("PremiumQuiz3Json.json"), QuizImage = "intercostaldistrib.jpg" });
			premiumObsCollection.Add(new QuizListClass { QuizId = "premiumquiz4", QuizNumber = "Quiz 4", QuizName = "Clinical Applications (1)", QuizFile = cc.GetBlobSasUri("PremiumQuiz4Json.json"), QuizImage = "quizecg.jpg" });
			premiumObsCollection.Add(new QuizListClass { QuizId = "premiumquiz5", QuizNumber = "Quiz 5", QuizName = "Mix-up (1)", QuizFile = cc.GetBlobSasUri("PremiumQuiz5Json.json"), QuizImage = "pects.jpg" });
			premiumObsCollection.Add(new QuizListClass { QuizId = "premiumquiz6", QuizNumber = "Quiz 6", QuizName = "Mix-up (2)", QuizFile = cc.GetBlobSasUri("PremiumQuiz6Json.json"), QuizImage = "transversus.jpg" });
			premiumObsCollection.Add(new QuizListClass { QuizId = "premiumquiz7", QuizNumber = "Quiz 7", QuizName = "Mix-up (3)", QuizFile = cc.GetBlobSasUri("PremiumQuiz7Json.json"), QuizImage = "diaphragmstruct.jpg" });

		}

    }
}
