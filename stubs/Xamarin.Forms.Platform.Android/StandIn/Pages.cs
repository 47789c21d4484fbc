// Stand-in device: what Xamarin.Forms' Android renderers do for the pages, without pixels.
// Shows each page that appears as text on the stand-in screen and runs the input loop's steps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Android.StandIn
{
    /// <summary>
    /// The pages on the device's screen: the app's Shell page and any popups over it. Shows a
    /// page as its title and the text of its visible labels and buttons, one per line.
    /// </summary>
    public static class Pages
    {
        static readonly List<Page> popups = new List<Page>();
        static readonly HttpClient http = new HttpClient();
        static Page onScreen;

        /// <summary>The page on top: the last popup, else the Shell's current page, or the app's main page when it is no Shell.</summary>
        public static Page Current
        {
            get
            {
                lock (popups)
                    if (popups.Count > 0)
                        return popups[popups.Count - 1];
                var main = Application.Current?.MainPage;
                return main is Shell shell ? shell.CurrentPage : main;
            }
        }

        /// <summary>Prints a page under a tag ("page" or "popup"): its title, then each visible Label's and Button's text.</summary>
        public static void Show(string tag, Page page)
        {
            var lines = new List<string> { $"[{tag}] {page.Title}" };
            Walk(page, lines);
            lines.AddRange(page.ToolbarItems.Select(t => t.Text));
            Screen.Show(string.Join("\n", lines.Where(l => !string.IsNullOrEmpty(l)).Select((l, i) => i == 0 ? l : "  " + l.Replace("\n", "\n  "))));
        }

        /// <summary>
        /// One step of the input loop: an open dialog takes the line as its answer; otherwise an
        /// empty line prints the screen again, and any other line is a Shell route to go to
        /// (open popups close first, as the Back button closes them, since a popup covers the tabs).
        /// </summary>
        public static void Input(string line)
        {
            if (Screen.Answer(line))
                return;
            if (line.Length == 0)
                ShowCurrent();
            else
            {
                try
                {
                    while (Close() != null) { }
                    Shell.Current.GoToAsync(line).Wait();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine((e.InnerException ?? e).GetBaseException());
                }
            }
        }

        /// <summary>
        /// Shows a popup over the current page, as the popup library's window does: the popup
        /// appears, the page stays (shown first if it opens the popup while it appears).
        /// </summary>
        public static Task PushPopup(Page page)
        {
            if (Current != onScreen)
                ShowCurrent();
            lock (popups) popups.Add(page);
            page.Parent = page.Parent ?? Application.Current.MainPage;
            page.IsPlatformEnabled = true;
            page.SendAppearing();
            return Task.CompletedTask;
        }

        /// <summary>Closes the popup on top and shows what it covered again.</summary>
        public static Task PopPopup()
        {
            Close();
            ShowCurrent();
            return Task.CompletedTask;
        }

        static Page Close()
        {
            Page page;
            lock (popups)
            {
                page = popups.LastOrDefault();
                popups.Remove(page);
            }
            page?.SendDisappearing();
            return page;
        }

        /// <summary>
        /// Starts the app as the Android activity does: sends Start, then its main page appears.
        /// Each page that appears on top from then on is shown; Xamarin.Forms sends Appearing and
        /// Disappearing itself as Shell navigates, once the device has made the tab's page.
        /// </summary>
        internal static void Load(Application application)
        {
            lock (popups) popups.Clear();
            application.PageAppearing += (sender, page) =>
            {
                if (page == Current)
                    ShowCurrent();
            };
            application.DescendantAdded += (sender, e) => Browse(e.Element as WebView);
            application.SendStart();
            var main = application.MainPage;
            main.IsPlatformEnabled = true;
            main.SendAppearing();
            if (main is Shell shell)
            {
                // A tab's page is made when its tab is chosen: by a route, or by setting the current item.
                ((IShellController)shell).StructureChanged += (sender, e) => CreateTabPage(shell);
                shell.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(Shell.CurrentState))
                        CreateTabPage(shell);
                };
                CreateTabPage(shell);
            }
        }

        /// <summary>
        /// Loads a WebView's URL source as the Android WebView renderer does: sends Navigating,
        /// fetches the URL over HTTP, then sends Navigated with how the load went.
        /// </summary>
        static async void Browse(WebView web)
        {
            if (!(web?.Source is UrlWebViewSource source))
                return;
            ((IWebViewController)web).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, source.Url));
            var result = WebNavigationResult.Failure;
            try
            {
                using (var response = await http.GetAsync(source.Url))
                    if (response.IsSuccessStatusCode)
                        result = WebNavigationResult.Success;
            }
            catch (HttpRequestException)
            {
            }
            ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, source.Url, result));
        }

        static void CreateTabPage(Shell shell)
        {
            (shell.CurrentItem?.CurrentItem?.CurrentItem as IShellContentController)?.GetOrCreateContent();
        }

        static void ShowCurrent()
        {
            var page = Current;
            bool popup;
            lock (popups) popup = popups.Contains(page);
            Show(popup ? "popup" : "page", page);
            onScreen = page;
            // Now on screen: dialogs the page asked for before it was shown open over it.
            page.IsPlatformEnabled = true;
        }

        static void Walk(Element element, List<string> lines)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    lines.Add(label.TextType == TextType.Html && text != null ? Android.Text.Html.FromHtml(text).ToString() : text);
                    return;
                case Button button:
                    lines.Add(button.Text);
                    return;
                case RadioButton radio:
                    lines.Add(radio.Content as string);
                    return;
            }
            var type = element.GetType();
            if (type.GetProperty("ItemsSource")?.GetValue(element) is IEnumerable items
                && type.GetProperty("ItemTemplate")?.GetValue(element) is DataTemplate template)
            {
                // An item view shows each item (a carousel the item at its position) through the template.
                var list = items.Cast<object>().ToList();
                var position = (type.GetProperty("Position") ?? type.GetProperty("SelectedIndex"))?.GetValue(element);
                if (position != null)
                    list = list.Skip((int)position).Take(1).ToList();
                foreach (var item in list)
                {
                    var content = (template as DataTemplateSelector)?.SelectTemplate(item, element).CreateContent() ?? template.CreateContent();
                    var view = (Element)((content as ViewCell)?.View ?? content);
                    view.Parent = element;
                    view.BindingContext = item;
                    Walk(view, lines);
                }
                return;
            }
            // A content view shows its content; an expander its header, and its content when expanded.
            var names = type.GetProperty("IsExpanded")?.GetValue(element) is false ? new[] { "Header" } : new[] { "Header", "Content" };
            var parts = names.Select(n => type.GetProperty(n)?.GetValue(element) as Element).Where(e => e != null).ToList();
            if (parts.Count > 0)
            {
                parts.ForEach(e => Walk(e, lines));
                return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, lines);
        }
    }
}
