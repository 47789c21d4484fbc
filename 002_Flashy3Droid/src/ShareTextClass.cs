/*
 * Shares an HTML string through Android's share chooser: an ActionSend intent carries the string
 * converted to styled text, and the chooser is started from the activity that CrossCurrentActivity
 * reports as current.
 */
using Android.Content;
using Android.OS;
using Android.Text;
using Flashy3.Interfaces;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using static Android.OS.Build;

namespace Flashy3.Droid
{
    public class ShareTextClass : MainActivity, ITextShare
    {
        public void ShareText(string descriptCombined)
        {
            var intent = new Intent(Intent.ActionSend);
            // From API 24 (N), FromHtml takes a mode flag, so legacy mode is passed; older
            // versions use the overload without flags.
            if(Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                intent.SetType("text/html");
                intent.PutExtra(Intent.ExtraText, Html.FromHtml(descriptCombined, FromHtmlOptions.ModeLegacy));
            } else
            {
                intent.SetType("text/html");
                intent.PutExtra(Intent.ExtraText, Html.FromHtml(descriptCombined));
            }

            CrossCurrentActivity.Current.Activity.StartActivity(Intent.CreateChooser(intent, "Share Text"));
        }
    }
}
