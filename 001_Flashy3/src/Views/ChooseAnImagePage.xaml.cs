/*
 * Code-behind for a Xamarin.Forms page built entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Flashy3.ViewModels;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseAnImagePage : ContentPage
    {

        public ChooseAnImagePage()
        {
            // Creates the XAML-declared controls, so any code using them must come after.
            InitializeComponent();

        }
    }
}
