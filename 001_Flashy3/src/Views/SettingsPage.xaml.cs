/*
 * Backs a settings screen. On construction it fills in the app name and the installed version. Its
 * click handlers open web pages, compose a support email in the device's mail client, or navigate
 * within the Shell to a references route. Email errors are caught and shown as an alert, so they
 * do not escape the async void handler.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using Xamarin.Essentials;
using System.Threading.Tasks;

namespace Flashy3.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {   
        public SettingsPage()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it writes to the AppName and
            // AppVersion controls that the XAML creates.
            OnLoad();
            
        }

        private void OnLoad()
        {
            AppName.Text = "The SelneNix";
            AppVersion.Text = AppInfo.VersionString;
        }

        private async void PrivacyPolicyLinkOut_Clicked(object sender, EventArgs e)
        {
            await Browser.OpenAsync("https://www.studyapp.example/privacy-policies", BrowserLaunchMode.SystemPreferred);
        }        

        private async void EmailSupportButton_Clicked(object sender, EventArgs e)
        {

            List<string> recipientList = new List<string>();
            recipientList.Add("support@studyapp.example");

            // The body is left empty so the user writes the query into the composed message.
            await SendEmail("Support Query: The SelneNix on Android", "", recipientList);

        }

        public async Task SendEmail(string subject, string body, List<string> recipients)
        {
            try
            {
                var message = new EmailMessage
                {
                    Subject = subject,
                    Body = body,
                    To = recipients,
                };
                await Email.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException fbsEx)
            {
                // Both catch blocks show the same alert, so the separate catch only tells the
                // exception type apart.
                UserDialogs.Instance.Alert(fbsEx.Message, "Warning", "Ok");
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Alert(ex.Message, "Warning", "Ok");
            }
        }       

        private async void WebsiteLinkOutButton_Clicked(object sender, EventArgs e)
        {
            await Browser.OpenAsync("https://www.studyapp.example", BrowserLaunchMode.SystemPreferred);
        }

        private async void Twitter_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Launcher may hand the link to another app; if it throws, the catch block opens
                // the same link in the browser.
                await Launcher.OpenAsync("https://twitter.com/studyapp_example?lang=e");
            }
            catch
            {
                await Browser.OpenAsync("https://twitter.com/studyapp_example?lang=e");
            }
        }

        private void ReferencesButton_Clicked(object sender, EventArgs e)
        {
            // The returned task is not awaited, so the handler returns while the animated
            // navigation continues.
            Shell.Current.GoToAsync("referencespage", true);
        }

    }
}
