/*
 * Shows a single blob image in a popup, loading it through a signed URI when the page is built,
 * and closes the popup when its button is clicked.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SpotterImageZoomed : PopupPage
	{
        /// <summary>
        /// Shows the named blob's image, through a signed URI.
        /// </summary>
        public SpotterImageZoomed(String blobName)
        {
			InitializeComponent();

			Helpers.CloudClass cloudClass = new Helpers.CloudClass();

			myImage.Source = cloudClass.GetBlobSasUri(blobName); 
		}

        private async void SfButton_Clicked(object sender, EventArgs e)
        {
			// This removes the topmost popup from the shared popup stack, and true animates the
			// close.
			await PopupNavigation.Instance.PopAsync(true);
		}
    }
}
