/*
 * Xamarin.Forms page whose layout lives in compiled XAML, with no added behavior.
 */
using Flashy3.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuizzesPremiumPage : ContentPage
    {
        public QuizzesPremiumPage()
        {
            // Builds the XAML-declared controls; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
