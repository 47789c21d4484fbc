/*
 * Shows the saved annotations one at a time, tracked by ItemPosition, and lets the user delete or
 * share the one on screen. The list is read from App.Database when the view model is built and
 * again each time the page appears. Each load replaces the whole collection, and the setter then
 * sets ItemPosition back to zero. Delete asks for confirmation, removes the current item and
 * reloads. Share writes the current item's image bytes to a file in app data and passes that file
 * to the system share sheet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Flashy3.Models;
using System.Collections.ObjectModel;

namespace Flashy3.ViewModels
{
    public class AnnotationListViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the image bytes of the last shared annotation; each share overwrites it.
        /// </summary>
        byte[] myOverallBytes;
        

        public Command<object> PageAppearingCommand { get; private set; }
        public Command<object> TapCommandButton { get; private set; }
        public Command<object> DeleteAnnotationCommand { get; private set; }
        public Command ShareCommand { get; private set; }
        ObservableCollection<UserFlashyStructure> _obsCollection;
        public ObservableCollection<UserFlashyStructure> obsCollection
        {
            get
            {

                return _obsCollection;
            }
            set
            {
                _obsCollection = value;
                // Keeps the index inside the new list: with three items at position 2, deleting
                // one and reloading leaves two items, so position 2 would be out of range, and it
                // becomes 0 instead.
                ItemPosition = 0;
                OnPropertyChanged("obsCollection");
            }
        }
        int _itemPosition;
        public int ItemPosition
        {
            get
            {
                return _itemPosition;
            }
            set
            {
                // Skips the notification when the value is unchanged, so the bound view does not
                // react to a redundant set.
                if (_itemPosition == value)
                    return;
                _itemPosition = value;
                OnPropertyChanged("ItemPosition");
            }
        }
        bool _IsDeleteButtonEnabled;
        public bool IsDeleteButtonEnabled
        {
            get
            {
                return _IsDeleteButtonEnabled;
            }
            set
            {
                if (_IsDeleteButtonEnabled == value)
                    return;
                _IsDeleteButtonEnabled = value;
                OnPropertyChanged("IsDeleteButtonEnabled");
            }
        }
        public AnnotationListViewModel()
        {
            // Starts empty, so delete and share find no item until the first load completes.
            obsCollection = new ObservableCollection<UserFlashyStructure>();
            CallRefresh();
            PageAppearingCommand = new Command<object>(AppearingEvent);
            TapCommandButton = new Command<object>(TapCommandEvent);
            DeleteAnnotationCommand = new Command<object>(DeleteAnnotationEvent);
            ShareCommand = new Command(ShareEvent);
        }
        void AppearingEvent(Object obj)
        {

            CallRefresh();

        }
        /// <summary>
        /// Async void, so the constructor does not wait for it and obsCollection stays empty until
        /// the query completes.
        /// </summary>
        private async void CallRefresh()
        {
            List<UserFlashyStructure> annotations = await App.Database.GetItemsAsync();

            obsCollection = new ObservableCollection<UserFlashyStructure>(annotations);

        }
        private async void TapCommandEvent(object obj)
        {
            await Shell.Current.GoToAsync("chooseanimagepage");
        }
        private async void DeleteAnnotationEvent(object param)
        {
            // With no items, the method only disables the button and never indexes the collection.
            if (obsCollection.Count == 0)
            {
                IsDeleteButtonEnabled = false;
            }
            else
            {
                IsDeleteButtonEnabled = true;
                // The item is taken before the confirmation dialog, so the item deleted is the one
                // that was on screen when the command ran.
                var annotation = obsCollection[ItemPosition];
                bool answer = await UserDialogs.Instance.ConfirmAsync("Are you sure you want to delete this annotation?", "Delete", "Ok", "Cancel", null);
                if (answer)
                {
                    await App.Database.DeleteItemAsync(annotation);
                    // Not awaited, because CallRefresh is async void; the list is replaced later,
                    // and ItemPosition then returns to 0.
                    CallRefresh();
                }
            }
        }
        private async void ShareEvent()
        {
            if (obsCollection.Count == 0)
            {
                IsDeleteButtonEnabled = false;
            }
            else
            {
                IsDeleteButtonEnabled = true;
                var annotation = obsCollection[ItemPosition];
                myOverallBytes = annotation.FlashImageBytes;
                // The file name is fixed, so each share overwrites the file that the previous
                // share wrote.
                string filename = "annotation.jpg";
                string path = Path.Combine(FileSystem.AppDataDirectory, filename);
                File.WriteAllBytes(path, myOverallBytes);

                await Share.RequestAsync(new ShareFileRequest
                {
                    Title = "Share Your Annotation",
                    File = new ShareFile(path)
                });
            }
        }
    }
}
