/*
 * Code-behind for a Xamarin.Forms page whose layout comes from XAML compiled at build time.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnnotationList : ContentPage
    {
        public AnnotationList()
        {
            // Builds the controls declared in XAML; named elements stay null until this runs.
            InitializeComponent();
        }

        private void ContentPage_Appearing(object sender, EventArgs e)
        {
        }
    }
}
