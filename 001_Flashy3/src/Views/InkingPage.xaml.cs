/*
 * Code-behind for a content page whose constructor only builds its XAML-defined layout, adding no
 * behaviour of its own.
 */
using Flashy3.DAL;
using Flashy3.Models;
using Flashy3.ViewModels;
using Syncfusion.SfImageEditor.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InkingPage : ContentPage
    {
        public InkingPage()
        {
            InitializeComponent();
        }
    }
}
