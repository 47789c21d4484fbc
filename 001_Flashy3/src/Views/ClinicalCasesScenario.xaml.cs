/*
 * Code-behind for a Xamarin.Forms page whose constructor only loads the layout declared in its
 * XAML.
 */
using System.Numerics;
using Flashy3.ViewModels;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ClinicalCasesScenario : ContentPage
	{
		public ClinicalCasesScenario()
		{
			// Builds the XAML-declared controls; named elements stay null until this call runs.
			InitializeComponent();
		}
	}
}
