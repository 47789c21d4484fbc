using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotesPage : ContentPage
    {
        /// <summary>
        /// Binding context and the notes list are set in the XAML.
        /// </summary>
        public NotesPage()
        {
            InitializeComponent();
        }
    }
}
