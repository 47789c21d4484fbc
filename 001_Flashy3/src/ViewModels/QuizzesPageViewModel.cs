/*
 * Offers two ways to open a PDF quiz. Setting Selected hands the asset's URL from
 * CloudClass.GetBlobSasUri to Launcher.OpenAsync, outside the app, and keeps the chosen item.
 * TappedCommand navigates to quizzespdfpage with the QuizNumber as the "name" query, which
 * QuizzesPDFPageViewModel.Param looks up.
 */
using System;
using Flashy3.Helpers;
using Flashy3.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
    public class QuizzesPageViewModel : BaseViewModel
    {

		public Command TappedCommand { get; private set; }


		public QuizzesPageViewModel()
        {

			TappedCommand = new Command<object>(TappedEvent);

		}


        QuizPDFModel selected;

		public QuizPDFModel Selected
		{
			get => selected;
			set
			{
				if (value == null)
					return;

				selected = value;

				CloudClass cloudObj = new CloudClass();

				Launcher.OpenAsync(cloudObj.GetBlobSasUri(selected.QuizAssetString));

			}

		}

		private async void TappedEvent(object param)
        {

			QuizPDFModel myGridData = param as QuizPDFModel;


			await Shell.Current.GoToAsync("quizzespdfpage?name="+myGridData.QuizNumber, true);
		}
		



	}

}
