/*
 * Code-behind for a page whose constructor only loads its XAML-defined layout, adding no behavior
 * of its own.
 */
using Flashy3.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserPage : ContentPage
    {
        public UserPage()
        {
            InitializeComponent();
        }

    }
}
