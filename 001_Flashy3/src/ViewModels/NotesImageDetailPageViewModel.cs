/*
 * Receives a subsection Id through the "name" Shell query and finds that subsection in the static
 * SubsectionObsCollectionClass.subsectionList. It exposes the subsection's image, passed through
 * CloudClass.GetBlobSasUri, as the bindable myImageString.
 */
using System;
using System.Linq;
using Flashy3.Helpers;
using Flashy3.Models;
using Flashy3.MyData;
using Flashy3.Views;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
	[QueryProperty(nameof(Param), "name")]
	public class NotesImageDetailPageViewModel : BaseViewModel
	{

		public SubsectionModel mySubsection { get; set; }

		public string Param
		{
			set
			{
				// An unknown Id leaves mySubsection null, and the next line throws.
				mySubsection = SubsectionObsCollectionClass.subsectionList.FirstOrDefault(m => m.Id == Uri.UnescapeDataString(value));

				CloudClass cloudClassObj = new CloudClass();
				myImageString = cloudClassObj.GetBlobSasUri(mySubsection.ImageString);
			}
		}

		private string _myImageString;
		public string myImageString
		{
			get => _myImageString;
			set
			{
				_myImageString = value;
				OnPropertyChanged(nameof(myImageString));
			}
		}

	}
}
