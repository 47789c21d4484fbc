// Stands in for Xamarin.CommunityToolkit's Expander: a header that shows or hides its content when tapped.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    /// <summary>
    /// Holds a Header and a Content as its children, so bindings and the screen find them; the
    /// content is visible only while IsExpanded. Tapping the header toggles IsExpanded.
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class Expander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander),
            propertyChanged: (b, o, n) =>
            {
                var expander = (Expander)b;
                ((View)n)?.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => expander.IsExpanded = !expander.IsExpanded) });
                Refresh(b, o, n);
            });

        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), propertyChanged: Refresh);

        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, propertyChanged: Refresh);

        /// <summary>The part always shown; tapping it expands or collapses.</summary>
        public View Header
        {
            get => (View)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>The part shown only while expanded.</summary>
        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        /// <summary>Whether the content is shown.</summary>
        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        static void Refresh(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (Expander)bindable;
            expander.Children.Clear();
            if (expander.Header != null)
                expander.Children.Add(expander.Header);
            if (expander.Content != null)
            {
                expander.Content.IsVisible = expander.IsExpanded;
                expander.Children.Add(expander.Content);
            }
        }
    }
}
