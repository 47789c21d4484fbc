using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReadingList : ContentPage
    {
        public ReadingList()
        {
            // Builds the XAML-defined card list bound to the static reading list.
            InitializeComponent();
        }

        private async void MyCollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionMode is Single, so only the first selected item matters. The selection is
            // cleared so the same card can be tapped again; clearing raises this event with none.
            var item = (Models.ReadingListModel)e.CurrentSelection.FirstOrDefault();
            if (item == null)
                return;
            MyCollectionView.SelectedItem = null;
            await Launcher.OpenAsync(item.Link);
        }
    }
}
