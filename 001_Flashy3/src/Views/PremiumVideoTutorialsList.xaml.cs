/*
 * Xamarin.Forms page whose constructor only loads its build-time-compiled XAML layout.
 */
using Flashy3.MyData;
using Flashy3.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PremiumVideoTutorialsList : ContentPage
    {
        public PremiumVideoTutorialsList()
        {
            // Builds the XAML-declared controls; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
