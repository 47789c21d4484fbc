/*
 * Checks the app's start state on the Shell already built: four tabs in order, the Home page's
 * printed entries, and a single stylesheet in the application resources.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.StandIn;
using Xamarin.Forms;
using Xamarin.Forms.StyleSheets;
using Xunit;

namespace Flashy3.Tests
{
    public class StartTests : DeviceTest
    {
        [Fact]
        public void StartShowsHomeInAShellOfFourTabsWithTheStylesheet()
        {
            var shell = (Shell)Application.Current.MainPage;
            // Flattening items, sections and contents checks the titles in tab order.
            Assert.Equal(new[] { "Home", "Explore", "Faves", "Settings" },
                shell.Items.SelectMany(i => i.Items).SelectMany(s => s.Items).Select(c => c.Title));
            var home = Screen.Lines.SkipWhile(l => l != "[page] Home").ToList();
            Assert.Contains("  Play Intro Video", home);
            Assert.Contains("  Leave Feedback", home);
            // StyleSheets is not public on ResourceDictionary, so it is read through reflection.
            var sheets = typeof(ResourceDictionary).GetProperty("StyleSheets", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.IsType<StyleSheet>(Assert.Single((IEnumerable<StyleSheet>)sheets.GetValue(Application.Current.Resources)));
        }
    }
}
