using System;
using Flashy3.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavouritesPage : ContentPage
    {
        public FavouritesPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads favourites.json each time the tab appears, so a note added or removed on its
        /// page shows here at once.
        /// </summary>
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            ((FavouritesViewModel)BindingContext).LoadAsync();
        }
    }
}
