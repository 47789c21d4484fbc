/*
 * Loads the favourite subsections from favourites.json in the app data folder once storage write
 * permission is granted, then orders them by Number. Choosing an item navigates to the notes
 * detail page with its Id and then clears the selection, so the same item can be chosen again.
 */
using System;
using System.Collections.ObjectModel;
using Flashy3.Models;
using System.IO;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Acr.UserDialogs;
using Flashy3.Helpers;

namespace Flashy3.ViewModels
{
    public class FavouritesViewModel : BaseViewModel
    {


        ObservableCollection<SubsectionModel> _FavouritesList;
        public ObservableCollection<SubsectionModel> FavouritesList
        {
            get { return _FavouritesList; }
            set
            {
                _FavouritesList = value;
                OnPropertyChanged("FavouritesList");
            }
        }

        public FavouritesViewModel()
        {

        }
        public async void LoadAsync()
        {
            var writestatus = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
            // Denied, Restricted or Unknown trigger a request, and the result is checked again
            // below, so a grant in that dialog loads the list straight away. Disabled only shows
            // an alert.
            if (writestatus == PermissionStatus.Denied || writestatus == PermissionStatus.Restricted || writestatus == PermissionStatus.Unknown)
            {
                writestatus = await Permissions.RequestAsync<Permissions.StorageWrite>();
            }
            else if (writestatus == PermissionStatus.Disabled)
            {
                UserDialogs.Instance.Alert("Cannot continue, please go to System Settings > Apps > The Goofy Anatomist and grant storage permissions", "External Storage Access Denied", "OK");
            }
            if (writestatus == PermissionStatus.Granted)
            {
                // If the file is missing, FavouritesList keeps its previous value, which is null
                // the first time.
                if (File.Exists(FileSystem.AppDataDirectory + "/favourites.json"))
                {
                    var myJsonString = File.ReadAllText(FileSystem.AppDataDirectory + "/favourites.json");
                    FavouritesList = JsonConvert.DeserializeObject<ObservableCollection<SubsectionModel>>(myJsonString);

                    // Orders the loaded list by each item's Number.
                    ObservableCollection.Sort(FavouritesList, p => p.Number);
                }
            }
        }
        

        SubsectionModel selected;
        public SubsectionModel Selected
        {
            get { return selected; }
            set
            {
                // Ignores null, so clearing the selection never navigates.
                if (value != null)
                {
                    selected = value;
                    // Navigation is not awaited; the setter goes on before the page changes.
                    Shell.Current.GoToAsync($"notesdetailpage?name={selected.Id}");
                    // Resetting to null and notifying clears the highlight in the list, so tapping
                    // the same item again sets a new value.
                    selected = null;

                    OnPropertyChanged("Selected");
                }
            }
        }
    }

}
