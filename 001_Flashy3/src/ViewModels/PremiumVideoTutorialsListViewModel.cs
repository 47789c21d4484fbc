/*
 * Setting Selected to a video navigates to videotutorialsdetail with its VideoName appended as the
 * "name2" query, but only while the device reports internet access. Otherwise an alert is shown.
 * In both cases the selection is reset to null.
 */
using Acr.UserDialogs;
using Flashy3.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
    class PremiumVideoTutorialsListViewModel : BaseViewModel
    {


        public Command TappedCommand { get; private set; }
		
		VideosModel selected;




		public PremiumVideoTutorialsListViewModel()
		{
			
		}

		public VideosModel Selected
		{
			get => selected;
			set
			{
				if (value == null)
					return;

				selected = value;

				if (Connectivity.NetworkAccess == NetworkAccess.Internet)
				{
					Shell.Current.GoToAsync("videotutorialsdetail?name2=" + selected.VideoName, true);
				}
				else
				{
					UserDialogs.Instance.Alert("You need an internet connection to stream the video tutorials", "Error: No Internet Connection", "Ok");
				}

				selected = null;
				OnPropertyChanged(nameof(Selected));

			}

		}
	}
}
