/*
 * Code-behind for a page with a web view, showing the activity indicator MyAI only while a
 * navigation is in progress.
 */
using System.CodeDom.Compiler;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Flashy3.ViewModels;




namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoTutorialsDetail : ContentPage
    {
        public VideoTutorialsDetail()
        {


            InitializeComponent();


        }

        private void VideosDetailUrl_Navigating(object sender, WebNavigatingEventArgs e)
        {
            
            MyAI.IsRunning = true;
            MyAI.IsVisible = true;
        }

        /// <summary>
        /// Ignores e, so the indicator is hidden after every completed navigation, including failed
        /// ones.
        /// </summary>
        private void VideosDetailUrl_Navigated(object sender, WebNavigatedEventArgs e)
        {
            
            MyAI.IsRunning = false;
            MyAI.IsVisible = false;
        }
    }
}
