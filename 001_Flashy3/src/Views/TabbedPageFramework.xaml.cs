/*
 * Builds a tabbed page from its compiled XAML and, on Android, turns off swipe paging so swiping
 * does not move between tabs.
 */
using Xamarin.CommunityToolkit.Effects;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabbedPageFramework : TabbedPage
    {
        public TabbedPageFramework()
        {
            // Loads the XAML layout first; the Android-specific setting below has no effect on
            // other platforms.
            InitializeComponent();

            //Disallow swiping between tabs
            Xamarin.Forms.PlatformConfiguration.AndroidSpecific.TabbedPage.SetIsSwipePagingEnabled(On<Xamarin.Forms.PlatformConfiguration.Android>(), false);
        }
    }
}
