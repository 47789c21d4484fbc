/*
 * Code-behind for a Xamarin.Forms page; its constructor only loads the compiled XAML layout.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Flashy3.Models;
using Syncfusion.SfImageEditor.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PremiumQuizzesList : ContentPage
    {

        public PremiumQuizzesList()
        {
            // Builds the XAML-declared controls; code using them must follow this call.
            InitializeComponent();
        }
    }
}
