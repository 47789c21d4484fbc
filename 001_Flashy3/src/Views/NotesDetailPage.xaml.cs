/*
 * Detail page for a note that hides its second info frame when that frame's subtitle is empty.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class NotesDetailPage : ContentPage
    {
        public NotesDetailPage()
        {
            InitializeComponent();
        }
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            //hide frame 2 for info if its empty
            if (DetailSubtitle2.Text == "")
            {
                // Only an exact empty string hides the frame, so null text leaves it visible.
                Frame2.IsVisible = false;
            }
        }
    }
}
