/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using Flashy3.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SpotterLandingPage : ContentPage
    {
        public SpotterLandingPage()
        {            
            // Builds the XAML-declared controls; must run before any of them is used.
            InitializeComponent();
        }
    }
}
