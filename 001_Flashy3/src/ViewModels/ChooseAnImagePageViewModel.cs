/*
 * Fills obsCollection with inking templates read from a JSON file embedded in the assembly,
 * loading once in the constructor. Tapping a template navigates to the popup image editor, passing
 * the template's file name and display name as the query values "name" and "name2". When the page
 * appears, the view model checks storage write permission. If permission is granted it reloads the
 * templates, and if not it asks for permission.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Windows.Input;
using Flashy3.Models;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Flashy3.ViewModels
{
    public class ChooseAnImagePageViewModel : BaseViewModel
    {

        public ICommand PageAppearingCommand { get; private set; }
        public ICommand PageDisappearingCommand { get; private set; }
        public byte[] myOverallBytes;
        public Command<object> TapCommandButton { get; private set; }
        public MemoryStream memStream;
        ObservableCollection<InkingTemplatesModel> _obsCollection;
        public ObservableCollection<InkingTemplatesModel> obsCollection
        {
            get
            {

                return _obsCollection;
            }
            set
            {
                _obsCollection = value;
                OnPropertyChanged("obsCollection");
            }
        }
        /// <summary>
        /// The setter raises its notification on every assignment, with no equality check.
        /// </summary>
        Azure.Storage.Blobs.BlobClient _UserSelectedItem;
        public Azure.Storage.Blobs.BlobClient UserSelectedItem
        {
            get
            {
                return _UserSelectedItem;
            }
            set
            {
                _UserSelectedItem = value;
                OnPropertyChanged("UserSelectedItem");
            }
        }
        public ChooseAnImagePageViewModel()
        {
            obsCollection = new ObservableCollection<InkingTemplatesModel>();
            PageAppearingCommand = new Command(PermissionGetEvent);
            TapCommandButton = new Command<object>(DownloadImageForUserEvent);

            CallRefresh();

        }
        void CallRefresh()
        {

            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = "Flashy3.MyData.MyInkingTemplates.json";
            // The resource name is the default namespace plus folder and file name; renaming the
            // file or folder makes this stream null and the reader below throws. Disposing the
            // reader also closes the stream.
            var stream = assembly.GetManifestResourceStream(resourceName);

            using (var reader = new StreamReader(stream))
            {
                string json = reader.ReadToEnd();
                // Replaces the whole collection instance, and the view picks it up through the
                // property's change notification.
                obsCollection = JsonConvert.DeserializeObject<ObservableCollection<InkingTemplatesModel>>(json);
            }

        }
        public async void DownloadImageForUserEvent(object param)
        {
            // Expects the tapped template as the command parameter; any other type makes item
            // null.
            var item = param as InkingTemplatesModel;
            // Both names go into the query string exactly as stored, with no escaping.
            await Shell.Current.GoToAsync($"popupimageeditor?name={item.TemplateFileName}&name2={item.TemplateName}");
        }
        async void PermissionGetEvent()
        {

            var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
            if (status == PermissionStatus.Granted)
            {
                CallRefresh();
            }
            else
            {
                // Only the granted branch reloads; after a request the list stays as the
                // constructor loaded it until the page next appears.
                status = await Permissions.RequestAsync<Permissions.StorageWrite>();
            }
        }
    }
}
