/*
 * Introduces the thorax clinical cases: the constructor builds the XAML controls and then fills
 * the intro label. Each of the three button handlers opens the same "clinicalcasesscenario" Shell
 * route, with a different name query value choosing the case.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClinicalCaseLandingPage : ContentPage
    {
        public ClinicalCaseLandingPage()
        {
            // This must run before htmlLabel is used, because it creates the controls declared in
            // XAML.
            InitializeComponent();
            htmlLabel.Text = @"In this section you will find fictional patients with symptoms of diseases, disorders and injuries related to the thorax. The goal is to answer the 10 questions correctly about the anatomy underlying their conditions. The questions are not timed.<br/><br/>When you select an answer, tap 'Submit' and this will reveal if you are correct. Then, tap 'Next' to proceed. Tap a Clinical Case below to get started.";
        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            // The name value goes to the page behind this route, and true animates the transition.
            await Shell.Current.GoToAsync("clinicalcasesscenario?name=clinicalcaseone", true);

        }
        private async void Button_Clicked_1(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("clinicalcasesscenario?name=clinicalcasetwo", true);

        }
        private async void Button_Clicked_2(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("clinicalcasesscenario?name=clinicalcasethree", true);

        }

    }
}
