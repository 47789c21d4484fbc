/*
 * Drives the Inking Zone through its annotation list, template catalogue, image editor and delete
 * and share buttons. Each test checks both the printed screen lines and the rows in App.Database.
 * Keep first resets that database to known rows, because it is shared by the whole process.
 * OpenList and Edit navigate to the screens. Tap and Toolbar press controls through their
 * controller interfaces, as a user's touch would. Answer waits until a dialog is open before
 * replying, so a reply is never typed ahead of its alert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using Android.StandIn;
using Flashy3.Helpers;
using Flashy3.Models;
using Flashy3.ViewModels;
using Flashy3.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace Flashy3.Tests
{
    public class InkingTests : DeviceTest
    {
        /// <summary>
        /// Image payload for every row that Keep seeds; the share test expects the written file to
        /// hold exactly these three bytes.
        /// </summary>
        static readonly byte[] Bytes = { 1, 2, 3 };

        [Fact]
        public void TheListShowsTheDatabaseAndReloadsWhenItAppears()
        {
            Keep("Heart");
            var list = OpenList();
            WaitTitles(list, "Heart");
            // An empty input reprints the screen, so the next assertion sees the list as it is
            // drawn now.
            Input("");
            Assert.Contains("  Heart", Screen.Lines);
            // The row is added behind the list's back. The list must show Lungs only after the
            // catalogue page is pushed and popped with "..", which shows the list reloads when it
            // appears again.
            Keep("Heart", "Lungs");
            Tap("addicon.png");
            WaitForLine("[page] Select from Catalogue");
            Input("..");
            WaitTitles(list, "Heart", "Lungs");
        }

        [Fact]
        public void AddListsTheTemplatesAndOpensTheChosenOneInTheEditor()
        {
            var vm = (PopUpImageEditorViewModel)Edit("The Heart").BindingContext;
            foreach (var name in new[] { "The Thoracic Wall", "The Lungs", "The Heart", "The Diaphragm" })
                Assert.Contains("  " + name, Screen.Lines);
            Assert.Equal("The Heart", vm.flashTitle);
            var uri = ((UriImageSource)vm.imageSource).Uri;
            // Only the paths are compared, because the query carries the SAS signature; the next
            // line just checks that a signature is present.
            Assert.Equal(new Uri(new CloudClass().GetBlobSasUri("inkingheart.jpg")).AbsolutePath, uri.AbsolutePath);
            Assert.Contains("sig=", uri.Query);
        }

        [Fact]
        public void SaveStoresTheNamedImageAndHelpAndResetAsk()
        {
            Keep();
            var editor = Edit("The Lungs");
            Toolbar(editor, "Help");
            Answer("[alert] Help: Annotate your selected diagram", "Ok");
            Toolbar(editor, "Reset");
            Answer("[alert] Confirm?: Are you sure you want to reset? [Yes, Cancel]", "Cancel");
            Toolbar(editor, "Reset");
            Answer("[alert] Confirm?: Are you sure you want to reset?", "Yes");
            var entry = editor.FindByName<Entry>("entry");
            // peak starts at 1 and keeps the largest Scale the entry reaches. The wait below can
            // then see that saving with an empty title made the entry grow and then settle back to
            // 1.
            double peak = 1;
            entry.PropertyChanged += (s, e) => peak = Math.Max(peak, entry.Scale);
            Toolbar(editor, "Save");
            WaitFor(() => peak > 1 && entry.Scale == 1, done => done);
            // With the title still empty, that save stored nothing.
            Assert.Empty(Db());
            entry.Text = "My lungs";
            // before, together with DateTime.Now after the save, brackets the stored
            // FlashDateTime.
            var before = DateTime.Now;
            Toolbar(editor, "Save");
            WaitForLine("[notification] New Annotations: There are new annotations in the Inking Zone");
            Assert.IsType<LearnPage>(Current);
            var saved = Assert.Single(Db());
            Assert.Equal("My lungs", saved.FlashTitle);
            // The stored bytes must equal the lungs template blob, downloaded through its SAS URI.
            Assert.Equal(new HttpClient().GetByteArrayAsync(new CloudClass().GetBlobSasUri("inkinglungs.jpg")).Result, saved.FlashImageBytes);
            Assert.InRange(saved.FlashDateTime, before, DateTime.Now);
            Assert.DoesNotContain(Screen.Lines, l => l.StartsWith("[image]"));
        }

        [Fact]
        public void DeleteRemovesTheAnnotationOnScreenOnlyOnOk()
        {
            Keep("Heart", "Lungs");
            var list = OpenList();
            WaitTitles(list, "Heart", "Lungs");
            // Cancel must leave both rows in place.
            Delete("Cancel");
            Assert.Equal(2, Db().Count);
            // With the carousel moved to position 1, the next delete removes Lungs and leaves
            // Heart.
            Find<Xamarin.Forms.CarouselView>().Position = 1;
            Delete("Ok");
            WaitTitles(list, "Heart");
            Assert.Equal("Heart", Assert.Single(Db()).FlashTitle);
            Delete("Ok");
            WaitTitles(list);
            // Once the list is empty, tapping delete opens no dialog at all.
            Tap("delete.png");
            Assert.False(Screen.DialogOpen);
        }

        [Fact]
        public void ShareWritesTheAnnotationToAFileAndSharesIt()
        {
            Keep("Heart");
            WaitTitles(OpenList(), "Heart");
            Tap("share.png");
            var path = Path.Combine(FileSystem.AppDataDirectory, "annotation.jpg");
            Assert.Equal("[share] Share Your Annotation: " + path, WaitForLine("[share]"));
            Assert.Equal(Bytes, File.ReadAllBytes(path));
        }

        /// <summary>
        /// Blocks on the async query and returns a fresh snapshot on each call.
        /// </summary>
        static List<UserFlashyStructure> Db() => App.Database.GetItemsAsync().Result;

        /// <summary>Leaves exactly these annotations in the process-wide database.</summary>
        static void Keep(params string[] titles)
        {
            // Deleting every row first means rows from earlier tests never survive. The new rows
            // are saved in the order given, and WaitTitles compares order as well as content.
            foreach (var row in Db())
                App.Database.DeleteItemAsync(row).Wait();
            foreach (var title in titles)
                App.Database.SaveItemAsync(new UserFlashyStructure { FlashTitle = title, FlashImageBytes = Bytes }).Wait();
        }

        /// <summary>Explore > Inking Zone.</summary>
        static AnnotationListViewModel OpenList()
        {
            Input("//learnpage");
            Select(i => ((LearnPageModel)i).LearnPageName == "Inking Zone");
            return (AnnotationListViewModel)WaitFor(() => Current as AnnotationList, p => p != null).BindingContext;
        }

        /// <summary>
        /// Polls until the collection exists and its titles equal titles, in sequence. With no
        /// titles given, it waits for an empty collection that is not null.
        /// </summary>
        static void WaitTitles(AnnotationListViewModel list, params string[] titles) =>
            WaitFor(() => list.obsCollection?.Select(a => a.FlashTitle).ToArray(), t => t != null && t.SequenceEqual(titles));

        /// <summary>Add, then the template of that name from the catalogue: returns the editor.</summary>
        static Page Edit(string template)
        {
            OpenList();
            Tap("addicon.png");
            WaitForLine("[page] Select from Catalogue");
            Select(i => ((InkingTemplatesModel)i).TemplateName == template);
            return WaitFor(() => Current as PopUpImageEditor, p => p != null);
        }

        /// <summary>
        /// Picks the ImageButton whose file source names icon and raises its click; the cast
        /// assumes the button's source is a FileImageSource.
        /// </summary>
        static void Tap(string icon) =>
            ((IButtonController)Find<ImageButton>(match: b => ((FileImageSource)b.Source).File == icon)).SendClicked();

        /// <summary>
        /// First throws if no toolbar item carries the text.
        /// </summary>
        static void Toolbar(Page page, string text) =>
            ((IMenuItemController)page.ToolbarItems.First(t => t.Text == text)).Activate();

        static void Delete(string button)
        {
            Tap("delete.png");
            Answer("[alert] Delete: Are you sure you want to delete this annotation? [Ok, Cancel]", button);
        }

        /// <summary>Waits for the dialog, checks its line and presses the button.</summary>
        static void Answer(string alert, string button)
        {
            WaitFor(() => Screen.DialogOpen, open => open);
            // Only the most recent alert line is checked, and only its start, so a caller may
            // leave off the button list, as the second Reset answer does.
            Assert.StartsWith(alert, Screen.Lines.Last(l => l.StartsWith("[alert]")));
            Input(button);
        }
    }
}
