/*
 * Xamarin.Forms page whose content is declared in XAML that is compiled at build time.
 */
using Flashy3.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoTutorials : ContentPage
    {
        public VideoTutorials()
        {
            // Builds the controls declared in the XAML.
            InitializeComponent();
        }
    }
}
