/*
 * When the page appears, this loads every stored item and shows a toast notification if any item's
 * FlashDateTime lies within the last five seconds; otherwise the page only builds its XAML-defined
 * layout.
 */
using Plugin.Toast;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LearnPage : ContentPage
    {
        public LearnPage()
        {
            InitializeComponent();
        }

        private void effectsView_AnimationCompleted(object sender, EventArgs e)
        {
        }


        async void ContentPage_Appearing(object sender, EventArgs e)
        {
            // The window is (now minus 5 s, now], so an item stamped exactly five seconds ago is
            // excluded, and DateTime.Now is re-read for each bound and item.
            if ((await App.Database.GetItemsAsync()).Any(p => p.FlashDateTime > DateTime.Now.AddSeconds(-5) && p.FlashDateTime <= DateTime.Now))
            {
                await NotificationManager.Instance.GetBuilder()
                    .AddDescription("There are new annotations in the Inking Zone")
                    .AddTitle("New Annotations")
                    .Build()
                    .ShowAsync();
            }

        }

    }
}
