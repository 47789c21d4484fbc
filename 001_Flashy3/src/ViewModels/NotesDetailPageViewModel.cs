/*
 * Shows one notes subsection and lets the user share its diagram or toggle it as a favourite.
 * Shell navigation puts a subsection Id into Param, whose setter finds that subsection in the
 * static SubsectionObsCollectionClass.subsectionList and copies its fields into notifying
 * properties. It then turns the image name into a download URL through CloudClass.GetBlobSasUri
 * and calls LoadFaves. Sharing a diagram downloads that URL to the cache folder and hands the file
 * to the system share sheet. AddToFavouritesEvent and LoadFaves share favourites.json in the app
 * data folder, a JSON array of SubsectionModel matched by Id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Flashy3.Helpers;
using Flashy3.Interfaces;
using Flashy3.Models;
using Flashy3.MyData;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
	[QueryProperty(nameof(Param), "name")]
	public class NotesDetailPageViewModel : BaseViewModel
	{

		public SubsectionModel mySubsection { get; set; }

		public string Param
		{
			set
			{
				// The query value may arrive percent-encoded, so it is unescaped before comparing;
				// for example "heart%20a" becomes "heart a". The Id must exist in the list: with
				// no match mySubsection is null and the next line throws.
				mySubsection = SubsectionObsCollectionClass.subsectionList.FirstOrDefault(m => m.Id == Uri.UnescapeDataString(value));

				Number1 = mySubsection.Number;
				Id = mySubsection.Id;
				Title1 = mySubsection.Title;
				Subtitle1 = mySubsection.Subtitle1;
				Description1 = mySubsection.Description1;
				Subtitle2 = mySubsection.Subtitle2;
				Description2 = mySubsection.Description2;

				CloudClass cloudClassObj = new CloudClass();
				// ShareDiagramEvent builds a Uri from ImageString inside its try block, so a value
				// that is not an absolute URL ends in the download-failed alert rather than a
				// share.
				ImageString = cloudClassObj.GetBlobSasUri(mySubsection.ImageString);

				// LoadFaves compares against Id, so it has to run after Id is assigned above;
				// called earlier, it would check the previous subsection's Id or null.
				LoadFaves();
			}
		}

		private string _id;
		public string Id
		{
			get => _id;
			set
			{
				_id = value;
				OnPropertyChanged(nameof(Id));
			}
		}

		private int _number1;
		public int Number1
		{
			get => _number1;
			set
			{
				_number1 = value;
				OnPropertyChanged(nameof(Number1));
			}
		}

		private string _category;
		public string Category
		{
			get => _category;
			set
			{
				_category = value;
				OnPropertyChanged(nameof(Category));
			}
		}

		private string _title;
		public string Title1
		{
			get => _title;
			set
			{
				_title = value;
				OnPropertyChanged(nameof(Title1));
			}
		}

		private string _subtitle1;
		public string Subtitle1
		{
			get => _subtitle1;
			set
			{
				_subtitle1 = value;
				OnPropertyChanged(nameof(Subtitle1));
			}
		}

		private string _description1;
		public string Description1
		{
			get => _description1;
			set
			{
				_description1 = value;
				OnPropertyChanged(nameof(Description1));
			}
		}

		private string _subtitle2;
		public string Subtitle2
		{
			get => _subtitle2;
			set
			{
				_subtitle2 = value;
				OnPropertyChanged(nameof(Subtitle2));
			}
		}

		private string _description2;
		public string Description2
		{
			get => _description2;
			set
			{
				_description2 = value;
				OnPropertyChanged(nameof(Description2));
			}
		}

		private string _imageString;
		public string ImageString
		{
			get => _imageString;
			set
			{
				_imageString = value;
				OnPropertyChanged(nameof(ImageString));
			}
		}

		private bool _IsMyAIRunning;
		public bool IsMyAIRunning
		{
			get => _IsMyAIRunning;
			set 
			{
				_IsMyAIRunning = value;
				OnPropertyChanged(nameof(IsMyAIRunning));
			}
		}
		
		public Command ShareMenuOpen { get; private set; }
		public Command TapGestureRecogCommand { get; private set; }
		public ICommand ShareTextCommand { get; private set; }
		public ICommand ShareDiagramCommand { get; private set; }
		public Command GoBackCommand { get; private set; }


		private ImageSource _FavesImageSource;

		public ImageSource FavesImageSource
		{

			get => _FavesImageSource;
			set
			{
				_FavesImageSource = value;
				OnPropertyChanged(nameof(FavesImageSource));
				
			}

		}


		public ICommand AddToFavouritesCommand { get; private set; }


		public NotesDetailPageViewModel()
		{

			// ShareMenuOpen shows the action sheet first, while ShareDiagramCommand runs the same
			// diagram share directly without it.
			TapGestureRecogCommand = new Command<object>(TapGestureRecogEvent);
			ShareTextCommand = new Command(ShareTextEvent);
			ShareDiagramCommand = new Command(ShareDiagramEvent);
			ShareMenuOpen = new Command(ShareMenuOpenEvent);
			AddToFavouritesCommand = new Command(AddToFavouritesEvent);

		}


		/// <summary>
		/// Builds an Acr.UserDialogs action sheet whose one option, Diagram, runs
		/// ShareDiagramEvent. Cancel runs CancelEvent, which does nothing, so dismissing leaves the
		/// page as it was.
		/// </summary>
		private void ShareMenuOpenEvent()
		{

			List<ActionSheetOption> options = new List<ActionSheetOption>();

			options.Add(new ActionSheetOption("Diagram", ShareDiagramEvent, null));

			ActionSheetOption cancel = new ActionSheetOption("Cancel", CancelEvent, null);
			ActionSheetConfig config = new ActionSheetConfig
			{
				Title = "Share Options",
				Message = "What would you like to Share?",
				Options = options,
				Cancel = cancel
			};
			UserDialogs.Instance.ActionSheet(config);
		}

		private void CancelEvent()
		{
			return;
		}

        private async void TapGestureRecogEvent(object param)
        {
			// The Id goes into the query as it stands; NotesImageDetailPageViewModel.Param
			// unescapes it and looks it up in the same static list.
			await Shell.Current.GoToAsync("notesimagedetailpage?name=" + mySubsection.Id, true);
		}

        private void ShareTextEvent()
        {
			// DependencyService returns the platform's registered ITextShare. The two descriptions
			// are joined with HTML line breaks, so "A" and "B" become "A<br/><br/>B".
			var shareText = DependencyService.Get<ITextShare>();
			shareText.ShareText(Description1 + "<br/><br/>" + Description2);
		}

		/// <summary>
		/// Checks storage-write permission and asks for it only when it is not already granted,
		/// returning whichever status results.
		/// </summary>
		public async Task<PermissionStatus> CheckAndRequestPermissionAsync<TPermission>()
		{
			var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
			
			if (status != PermissionStatus.Granted)
			{
				status = await Permissions.RequestAsync<Permissions.StorageWrite>();
			}

			return status;
		}
		

		private async void ShareDiagramEvent()
		{

			// Denied, Restricted and Unknown lead to a system request. Disabled only shows the
			// settings alert: status stays Disabled, the Granted test below fails, and nothing is
			// downloaded or shared.
			var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();

			if (status == PermissionStatus.Denied || status == PermissionStatus.Restricted || status == PermissionStatus.Unknown)
			{
				status = await Permissions.RequestAsync<Permissions.StorageWrite>();
			}
			else if (status == PermissionStatus.Disabled)
			{
				UserDialogs.Instance.Alert("You need to give Flashy3 permissions in Settings > Apps > Flashy3 > Permissions to share diagrams", "Permission Required", "Ok");
			}

			if (status == PermissionStatus.Granted)
            {
				if (Connectivity.NetworkAccess == NetworkAccess.Internet)
				{

					// Every share writes to the same cache file name, so each download replaces
					// the previous diagram.
					string fileName = "tga.jpg";
					string localFilename = Path.Combine(FileSystem.CacheDirectory, fileName);
					try
					{
						using (var wc = new System.Net.WebClient())
						{
							await wc.DownloadFileTaskAsync(new Uri(ImageString), localFilename);
						}
					}
					catch (Exception ex)
					{
						// A failed download (a timeout, an expired link) is reported and nothing is shared.
						UserDialogs.Instance.Alert(ex.Message, "Error: Download Failed", "Ok");
						return;
					}

					await Share.RequestAsync(new ShareFileRequest
					{
						Title = Title,
						File = new ShareFile(localFilename)
					});
				}
                else
                {
					UserDialogs.Instance.Alert("It looks like you don't have an internet connection, so you can't download and share diagrams at present.", "Error: No Internet Connection", "Ok");
				}
			}

		}


		/// <summary>
		/// Toggles the current subsection in favourites.json after the same permission steps as
		/// diagram sharing. When the file exists it is read and deserialized. An entry with the
		/// current Id is removed and the heart set to favesno; otherwise the whole SubsectionModel
		/// is appended and the heart set to favesyes. For example, a file holding [A, B] while B is
		/// shown is rewritten as [A], and a second tap writes [A, B] again. Each branch rewrites
		/// the whole file.
		/// </summary>
		private async void AddToFavouritesEvent()
        {

			var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();

			if (status == PermissionStatus.Denied || status == PermissionStatus.Restricted || status == PermissionStatus.Unknown)
			{
				status = await Permissions.RequestAsync<Permissions.StorageWrite>();
			}
			else if (status == PermissionStatus.Disabled)
			{
				UserDialogs.Instance.Alert("Cannot continue, please go to System Settings > Apps > LoveNeuro and grant storage permissions", "External Storage Access Denied", "OK");
			}

			if (status == PermissionStatus.Granted)
            {


				if (System.IO.File.Exists(FileSystem.AppDataDirectory + "/favourites.json"))
				{

					string MyData = System.IO.File.ReadAllText(FileSystem.AppDataDirectory + "/favourites.json");

					if (MyData == null)
					{
						ObservableCollection<SubsectionModel> favesList = new ObservableCollection<SubsectionModel>();
						favesList.Add(mySubsection);

						var myFavesJson = JsonConvert.SerializeObject(favesList);
						System.IO.File.WriteAllText(FileSystem.AppDataDirectory + "/favourites.json", myFavesJson);

						UserDialogs.Instance.Toast("Added to Favourites");
						FavesImageSource = ImageSource.FromFile("favesyes.png");
					}
					else
					{
						ObservableCollection<SubsectionModel> favesList = JsonConvert.DeserializeObject<ObservableCollection<SubsectionModel>>(MyData);

						// Matching is by Id alone, so a stored entry whose titles or text differ
						// from the current subsection still counts as the same favourite.
						var alreadyFave = favesList.FirstOrDefault(i => i.Id == mySubsection.Id);

						if (alreadyFave != null)
						{
							favesList.Remove(alreadyFave);

							var myFavesJson = JsonConvert.SerializeObject(favesList);
							System.IO.File.WriteAllText(FileSystem.AppDataDirectory + "/favourites.json", myFavesJson);

							UserDialogs.Instance.Toast("Removed from Favourites");
							FavesImageSource = ImageSource.FromFile("favesno.png");
						}
						else
                        {
							favesList.Add(mySubsection);

							var myFavesJson = JsonConvert.SerializeObject(favesList);
							System.IO.File.WriteAllText(FileSystem.AppDataDirectory + "/favourites.json", myFavesJson);

							UserDialogs.Instance.Toast("Added to Favourites");
							FavesImageSource = ImageSource.FromFile("favesyes.png");
						}
					}

				}
				else
                {


					// A missing file means there are no favourites yet, so a new one-item list is
					// written and the heart set to favesyes.
					ObservableCollection<SubsectionModel> favesList = new ObservableCollection<SubsectionModel>();
					favesList.Add(mySubsection);

					var myFavesJson = JsonConvert.SerializeObject(favesList);
					System.IO.File.WriteAllText(FileSystem.AppDataDirectory + "/favourites.json", myFavesJson);

					UserDialogs.Instance.Toast("Added to Favourites");
					FavesImageSource = ImageSource.FromFile("favesyes.png");

				}

			}
        }


		/// <summary>
		/// Sets the heart icon by checking whether the favourites file holds a subsection with this
		/// Id, matched whole as the favourites toggle matches it.
		/// </summary>
		public void LoadFaves()
		{
			// Without the file nothing has been made a favourite, so the heart shows as not
			// chosen.
			if (System.IO.File.Exists(FileSystem.AppDataDirectory + "/favourites.json"))
			{
				if (JsonConvert.DeserializeObject<ObservableCollection<SubsectionModel>>(System.IO.File.ReadAllText(FileSystem.AppDataDirectory + "/favourites.json")).Any(i => i.Id == Id))
				{
					// The string converts implicitly to an ImageSource, the same file image that
					// AddToFavouritesEvent sets through ImageSource.FromFile.
					FavesImageSource = "favesyes.png";

				}
				else
				{
					FavesImageSource = "favesno.png";

				}
			}
			else
			{
				FavesImageSource = "favesno.png";

			}
		}


	}
}
