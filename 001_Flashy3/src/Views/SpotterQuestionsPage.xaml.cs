/*
 * Page code-behind that builds its XAML layout on construction, shows an alert when a cached image
 * fails to load, and calls StopTimer when the page disappears.
 */
using FFImageLoading.Forms;
using Flashy3.ViewModels;
using Rg.Plugins.Popup.Pages;
using Syncfusion.SfRotator.XForms;
using System;
using System.Security.Cryptography;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SpotterQuestionsPage : ContentPage
    {
        public SpotterQuestionsPage()
        {
            InitializeComponent();
            
        }

        private void imageForFlipView_Error(object sender, FFImageLoading.Forms.CachedImageEvents.ErrorEventArgs e)
        {

            // The task from DisplayAlert is not awaited, so the handler returns while the alert is
            // still open.
            DisplayAlert("title", e.Exception.Message, "Ok");
        }
        void PageName_Disappearing(System.Object sender, System.EventArgs e)
        {
            vM.StopTimer();
        }
    }
}
