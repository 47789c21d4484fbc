/*
 * Holds a list of FirstTimeRotatorModel items and a loading flag for binding. The constructor sets
 * nothing, so ImageCollection starts as an empty list and IsLoading as false, and neither setter
 * raises PropertyChanged.
 */
using System.Collections.Generic;


using Xamarin.Forms;
using Xamarin.Essentials;

using Flashy3.Helpers;
using Flashy3.Views;
using Flashy3.Models;
using FFImageLoading.Forms;

namespace Flashy3.ViewModels
{
    public class MainPageViewModel : BaseViewModel
    {

		public Command HeartCentrePremiumCommand { get; private set; }

		List<FirstTimeRotatorModel> imageCollection = new List<FirstTimeRotatorModel>();
		private bool _isLoading;

		public MainPageViewModel()
        {

		}

		public List<FirstTimeRotatorModel> ImageCollection
		{
			get { return imageCollection; }
			set
			{
				imageCollection = value;
			}
		}

		public bool IsLoading
		{
			get => _isLoading;
			set { _isLoading = value;  }
				
		}

	}
}
