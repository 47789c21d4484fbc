/*
 * Popup shown when a clinical case ends: the constructor fills its label with a summary chosen by
 * a case key, and the close button sends the shell to the learn page before removing the popup.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinishedClinicalCasePopUp : Rg.Plugins.Popup.Pages.PopupPage
    {
        public FinishedClinicalCasePopUp(string paramForEnd)
        {
            InitializeComponent();

            // Only these two exact lowercase keys match, and any other value, null included, keeps
            // the text set in the XAML.
            if (paramForEnd == "clinicalcaseone")
            {
                textForHtmlLabel.Text = "In this Clinical Case, the patient experienced a myocardial infarction in the anterior interventricular artery/LAD. Primary percutaneous coronary intervention was initiated (instead of fibrinolysis) based on ECG findings and this facilitated return of circulation to the cardiac muscle.";
            }

            if (paramForEnd == "clinicalcasetwo")
            {
                textForHtmlLabel.Text = "In this Clinical Case, the patient suffered from Parkinson's disease. In this neurodegenerative disease, dopaminergic neurons connecting the substantia nigra and putamen die, leading to tremor, bradykinesia and dystonia. Well done on completing the questions. Now, hit the 'Back' button to go back to the main menu.";
            }
        }

        private async void CloseButton_Clicked(object sender, EventArgs e)
        {
            // The shell route change is awaited first, so the popup stays on top until it
            // completes.
            await Shell.Current.GoToAsync("//learnpage");
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
