/*
 * Shows a welcome popup holding a fixed message and closes it when its button is pressed. The
 * constructor builds the XAML-defined controls and then fills the message label. The click handler
 * pops the most recently pushed popup off the popup navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FirstRunPopUp
    {
        public FirstRunPopUp()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because WelcomeMessage only exists once the XAML
            // has been loaded.
            Init();
        }


        async void Init()
        {
            WelcomeMessage.Text = @"Designed by a student, especially for students, this app aims to help you learn and revise thorax anatomy in a simple and organised way.<br/><br/><ul><li>It provides you with concise, accurate and easy-to-understand notes written from the student perspective.</li><li>It allows you to share diagrams and text to your own notes.</li><li>It encourages learning and revision using quizzes and video tutorials.</li></ul><br/>If you find something that's not working as expected in the app, let me know via the Feedback button below.<br/><br/>Thanks for your support!<br/><br/><b>Skeleton Crew Notes</b>";
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
        }
    }
}
