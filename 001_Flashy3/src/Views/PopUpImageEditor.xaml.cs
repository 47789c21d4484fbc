/*
 * Lets the user annotate an image in an editor and store it, with a title, in the app database.
 * The editor's built-in save and reset toolbar items are hidden, so the page's own buttons start
 * those actions. Save raises the editor's ImageSaving event. Its handler then either rejects an
 * empty title or copies the edited image to bytes, saves a UserFlashyStructure tagged with `id`,
 * and navigates to the learn page.
 */
using Flashy3.Models;
using Flashy3.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfImageEditor.XForms;
using System.IO;
using System;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopUpImageEditor : ContentPage
    {
        /// <summary>
        /// Written as FlashId on the record saved by the ImageSaving handler.
        /// </summary>
        public int id;
        public byte[] myOverallBytes;
        public PopUpImageEditor()
        {
            InitializeComponent();
            myIE.SetToolbarItemVisibility("save,reset", false);
        }

        private async void HelpButton_Clicked(object sender, EventArgs e)
        {
            await DisplayAlert("Help",
          "Annotate your selected diagram using the tools from the toolbar below the image. There are plenty of colours to choose from! Then click 'Save', and you can choose to share or delete your annotations.",
                "Ok");
        }

        private void SaveButton_Clicked(object sender, EventArgs e)
        {
            // Raises ImageSaving, where the title check and storage happen.
            myIE.Save();
        }

        private async void ResetButton_Clicked(object sender, EventArgs e)
        {
            if (await DisplayAlert("Confirm?",
            "Are you sure you want to reset?",
                  "Yes", "Cancel") == true)
            {
                myIE.Reset();
            }
        }

        async void myIE_ImageSaving(object sender, ImageSavingEventArgs args)
        {
            if (string.IsNullOrWhiteSpace(entry.Text))
            {
                // Stops the editor's default save. The entry then grows to 1.3x and shrinks back,
                // 350 ms each, to point at the missing title.
                args.Cancel = true;
                await entry.ScaleTo(1.3, 350);
                await entry.ScaleTo(1, 350);
            }
            else
            {
                Stream imageStreamResult = args.Stream;
                MemoryStream memoryStream = new MemoryStream();
                imageStreamResult.CopyTo(memoryStream);
                myOverallBytes = memoryStream.ToArray();

                var SaveToDB = new UserFlashyStructure
                {

                    FlashId = id,
                    FlashTitle = entry.Text,
                    FlashImageBytes = myOverallBytes,
                    FlashDateTime = DateTime.Now,
                };

                // Cancelled after the stream is copied, so the editor's default save does not run
                // and the image is kept only through the database.
                args.Cancel = true;

                await App.Database.SaveItemAsync(SaveToDB);

                // The "//" prefix makes this an absolute Shell route, replacing the navigation
                // stack rather than pushing onto it.
                await Shell.Current.GoToAsync("//learnpage");

            }
        }

    }
}
