/*
 * Builds a page from XAML and shows the MyAndroid element on Android only, hiding it on UWP.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class NotesImageDetailPage : ContentPage
    {
        public NotesImageDetailPage()
        {

            InitializeComponent();

            // Other platforms match neither branch, so MyAndroid keeps its XAML visibility.
            if (Device.RuntimePlatform == "Android")
            {
                MyAndroid.IsVisible = true;
            }
            else if (Device.RuntimePlatform == "UWP")
            {
                MyAndroid.IsVisible = false;
            }

        }
    }
}
