/*
 * Builds a fixed menu of seven learning sections, each pairing a label and an icon file with a
 * Shell route, and navigates to the chosen section's route. There are two ways in: a selection
 * binding on Selected, or TappedCommand with the item as its parameter. Both pass LearnPageLink to
 * Shell.Current.GoToAsync with animation on.
 */
using Flashy3.Models;
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace Flashy3.ViewModels
{
    public class LearnPageViewModel : BaseViewModel
    {

		public Command TappedCommand { get; private set; }

		LearnPageModel selected;

		public LearnPageModel Selected
		{
			get => selected;
			set
			{
				if (value == null)
					return;

				selected = value;

				// Navigation starts here without being awaited. The setter then resets selected
				// and raises PropertyChanged, so the bound view reads null back and the pick does
				// not stay selected.
				Shell.Current.GoToAsync(selected.LearnPageLink, true);
				selected = null;
				OnPropertyChanged(nameof(Selected));
			}
		}



		List<LearnPageModel> learnPageModels = new List<LearnPageModel>();

        public LearnPageViewModel()
        {

			// The command parameter must be a LearnPageModel. Any other object becomes null in
			// TappedEvent, and reading its LearnPageLink there throws.
			TappedCommand = new Command<object>(TappedEvent);
			LearnPageModels.Add(new LearnPageModel { LearnPageName = "Anatomical Notes", LearnPageImage = "iconnotes.png", LearnPageLink = "notespage" });
			LearnPageModels.Add(new LearnPageModel { LearnPageName = "Video Tutorials", LearnPageImage = "iconvideos.png", LearnPageLink = "videotutorials" });
			LearnPageModels.Add(new LearnPageModel { LearnPageName = "Downloadable Quizzes", LearnPageImage = "iconquiz.png", LearnPageLink = "quizzespage" });
			LearnPageModels.Add(new LearnPageModel { LearnPageName = "eQuizzes", LearnPageImage = "iconquiz.png", LearnPageLink = "premiumquizzeslist" });
			LearnPageModels.Add(new LearnPageModel { LearnPageName = "Inking Zone", LearnPageImage = "iconink.png", LearnPageLink = "annotationlist" });
			LearnPageModels.Add(new LearnPageModel { LearnPageName = "Spotter Preparation", LearnPageImage = "iconspotter.png", LearnPageLink = "spotterlandingpage" });
			LearnPageModels.Add(new LearnPageModel { LearnPageName = "Clinical Cases", LearnPageImage = "iconclinicalcase.png", LearnPageLink = "clinicalcaselandingpage" });
		}

        private async void TappedEvent(object param)
        {
			LearnPageModel myGridData = param as LearnPageModel;

			await Shell.Current.GoToAsync(myGridData.LearnPageLink, true);
		}


        public List<LearnPageModel> LearnPageModels
        {
            get { return learnPageModels; }
            set
            {
                learnPageModels = value;
            }
        }

    }
}
