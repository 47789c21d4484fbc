/*
 * Sets up the app's shared look and startup state. The constructor fills Resources with colors,
 * fonts and styles built in code, then makes AppShell the main page. Database opens a
 * FlashyDatabase lazily in the app data folder, and OnStart records the first-launch flag. Styles
 * rely on three helpers: DynamicSetter links a property to a resource key, ThemeSetter picks light
 * or dark values, and PlatformValue chooses a per-platform value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using FFImageLoading.Forms;
using Flashy3.DAL;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.StyleSheets;
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI;
using Xamarin.Essentials;

namespace Flashy3
{
    public partial class App : Application
    {
        static FlashyDatabase database;

        /// <summary>
        /// The annotations database in the app's data folder, opened on first use so that
        /// starting the app costs nothing until the Inking zone or Explore needs it.
        /// </summary>
        public static FlashyDatabase Database
        {
            get
            {
                if (database == null)
                {
                    database = new FlashyDatabase(Path.Combine(FileSystem.AppDataDirectory, "Flashy3.db3"));
                }
                return database;
            }
        }

        public App()
        {
            // Runs first so the styles and colors already exist when the shell is built.
            InitializeComponent();

            MainPage = new AppShell();
        }

        /// <summary>
        /// Marks the launch in secure storage: "yes" on the very first launch, when nothing is
        /// stored yet, and "no" on every later one, so Home shows the welcome popup on the first launch only.
        /// </summary>
        protected override async void OnStart()
        {
            var firstLaunch = await SecureStorage.GetAsync("firstlaunch");
            await SecureStorage.SetAsync("firstlaunch", firstLaunch == null ? "yes" : "no");
        }

        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;

            resources.Add("MyFontSize", 16d);
            resources.Add(StyleSheet.FromResource("MyData/gradientStyledWithCss.css", typeof(App).GetTypeInfo().Assembly));

            resources.Add("PrimaryColor", Color.FromHex("#FF7201"));
            resources.Add("PrimaryTintColor", Color.FromHex("#FFFFFF"));
            resources.Add("PageBackgroundColor", Color.WhiteSmoke);
            resources.Add("PrimaryTextColor", Color.Black);
            resources.Add("FrameBackground", Color.FromHex("#FFFFFF"));
            resources.Add("TabbedPageBackgroundColor", Color.FromHex("#D8D8D8"));
            resources.Add("FrameBackgroundDark", Color.FromHex("#2B2B2B"));
            resources.Add("PrimaryTextColorDark", Color.Black);
            resources.Add("PrimaryTintColorDark", Color.FromHex("#FFEE00"));
            resources.Add("FrameBackgroundLight", Color.White);
            resources.Add("PrimaryTextColorLight", Color.Black);
            resources.Add("PrimaryTintColorLight", Color.FromHex("#FF7201"));

            resources.Add("Frame1", new Style(typeof(Frame))
            {
                Setters =
                {
                    new Setter { Property = Frame.HasShadowProperty, Value = true },
                    new Setter { Property = Layout.PaddingProperty, Value = new Thickness(5) },
                    new Setter { Property = Frame.CornerRadiusProperty, Value = 10f },
                    DynamicSetter(VisualElement.BackgroundColorProperty, "FrameBackground"),
                    new Setter { Property = View.MarginProperty, Value = new Thickness(15) }
                }
            });

            resources.Add("LabelBodyStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    DynamicSetter(Label.TextColorProperty, "PrimaryTextColor")
                }
            });

            resources.Add("SubtitleStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 22d },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    DynamicSetter(Label.TextColorProperty, "PrimaryTextColor")
                }
            });

            resources.Add("HtmlLabelBodyStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(5) },
                    new Setter { Property = Label.TextTypeProperty, Value = TextType.Html },
                    DynamicSetter(Label.TextColorProperty, "PrimaryTextColor")
                }
            });

            resources.Add("ButtonStyle1", new Style(typeof(Button))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#ff7201") },
                    new Setter { Property = Button.CornerRadiusProperty, Value = 6 },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(5) },
                    new Setter { Property = Button.PaddingProperty, Value = new Thickness(5) },
                    new Setter { Property = Button.TextColorProperty, Value = Color.White },
                    new Setter { Property = VisualElement.VisualProperty, Value = VisualMarker.Material }
                }
            });

            resources.Add("HeaderLabelStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 22d },
                    DynamicSetter(Label.TextColorProperty, "PrimaryTextColor")
                }
            });

            resources.Add("QuestionStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#2b2b2b") },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 5) }
                }
            });

            resources.Add("AnswerStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = Label.TextColorProperty, Value = Color.Black },
                    new Setter { Property = VisualElement.IsVisibleProperty, Value = false },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 5) }
                }
            });

            resources.Add("ExpanderGridStyle1", new Style(typeof(Grid))
            {
                Setters =
                {
                    new Setter { Property = Layout.PaddingProperty, Value = new Thickness(10) },
                    DynamicSetter(VisualElement.BackgroundColorProperty, "FrameBackground")
                }
            });

            resources.Add("CardStyle1", new Style(typeof(MaterialCard))
            {
                Setters =
                {
                    new Setter { Property = Frame.HasShadowProperty, Value = true },
                    new Setter { Property = MaterialCard.ElevationProperty, Value = PlatformValue(MaterialCard.ElevationProperty, 4, 3, 3) },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(10) },
                    new Setter { Property = Layout.PaddingProperty, Value = new Thickness(10) },
                    new Setter { Property = Frame.CornerRadiusProperty, Value = 10f },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = PlatformValue(VisualElement.BackgroundColorProperty, null, null, Color.White) },
                    new Setter { Property = TouchEffect.PressedAnimationDurationProperty, Value = PlatformValue(TouchEffect.PressedAnimationDurationProperty, null, null, 200) },
                    new Setter { Property = TouchEffect.PressedScaleProperty, Value = PlatformValue(TouchEffect.PressedScaleProperty, null, null, 1.01) },
                    new Setter { Property = TouchEffect.NativeAnimationProperty, Value = PlatformValue(TouchEffect.NativeAnimationProperty, null, null, false) },
                    new Setter { Property = TouchEffect.HoveredScaleProperty, Value = PlatformValue(TouchEffect.HoveredScaleProperty, null, null, 1.03) },
                    new Setter { Property = TouchEffect.HoveredAnimationDurationProperty, Value = PlatformValue(TouchEffect.HoveredAnimationDurationProperty, null, null, 200) },
                    new Setter { Property = TouchEffect.NormalAnimationDurationProperty, Value = PlatformValue(TouchEffect.NormalAnimationDurationProperty, null, null, 200) },
                    new Setter { Property = TouchEffect.NormalScaleProperty, Value = PlatformValue(TouchEffect.NormalScaleProperty, null, null, 1d) }
                }
            });

            resources.Add("CardStyle2", new Style(typeof(MaterialCard))
            {
                Setters =
                {
                    new Setter { Property = MaterialCard.ElevationProperty, Value = PlatformValue(MaterialCard.ElevationProperty, 4, 3, 3) },
                    new Setter { Property = Frame.HasShadowProperty, Value = true },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(10) },
                    new Setter { Property = Layout.PaddingProperty, Value = new Thickness(10) },
                    new Setter { Property = MaterialCard.IsClickableProperty, Value = false },
                    new Setter { Property = Frame.CornerRadiusProperty, Value = 10f },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = PlatformValue(VisualElement.BackgroundColorProperty, null, null, Color.White) }
                }
            });

            resources.Add("CollectionViewStyle1", new Style(typeof(CollectionView))
            {
                Setters =
                {
                    new Setter { Property = SelectableItemsView.SelectionModeProperty, Value = SelectionMode.Single },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(10) },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent }
                }
            });

            resources.Add("ffImageStyle1", new Style(typeof(CachedImage))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent },
                    new Setter { Property = CachedImage.DownsampleToViewSizeProperty, Value = true },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 100d },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 100d },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = CachedImage.LoadingPlaceholderProperty, Value = new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("loading.jpg") }
                }
            });

            resources.Add("MenuLabelStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    DynamicSetter(Label.TextColorProperty, "PrimaryTextColor"),
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.None },
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center }
                }
            });

            resources.Add("MenuStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    DynamicSetter(Label.FontSizeProperty, "MyFontSize"),
                    ThemeSetter(Label.TextColorProperty, resources["PrimaryTextColorLight"], resources["PrimaryTextColorDark"]),
                    new Setter { Property = View.MarginProperty, Value = new Thickness(5) },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap },
                    new Setter { Property = Label.FontFamilyProperty, Value = PlatformValue(Label.FontFamilyProperty, "MO", null, null) }
                }
            });

            resources.Add("LabelStyle1", new Style(typeof(Label))
            {
                Setters =
                {
                    DynamicSetter(Label.FontSizeProperty, "MyFontSize"),
                    ThemeSetter(Label.TextColorProperty, resources["PrimaryTextColorLight"], resources["PrimaryTextColorDark"]),
                    new Setter { Property = View.MarginProperty, Value = new Thickness(5) },
                    new Setter { Property = Label.FontFamilyProperty, Value = PlatformValue(Label.FontFamilyProperty, "MO", null, null) },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.StartAndExpand },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Start }
                }
            });

            resources.Add("RadioStyle2", new Style(typeof(RadioButton))
            {
                Setters =
                {
                    DynamicSetter(RadioButton.FontSizeProperty, "MyFontSize"),
                    ThemeSetter(RadioButton.TextColorProperty, resources["PrimaryTextColorLight"], resources["PrimaryTextColorDark"]),
                    new Setter { Property = VisualElement.VisualProperty, Value = VisualMarker.Default },
                    new Setter { Property = Layout.PaddingProperty, Value = new Thickness(5) },
                    new Setter { Property = RadioButton.FontFamilyProperty, Value = PlatformValue(RadioButton.FontFamilyProperty, "MO", null, null) }
                }
            });

            resources.Add(new Style(typeof(ContentPage))
            {
                ApplyToDerivedTypes = true,
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.WhiteSmoke }
                }
            });

            var materialFontFamily = new OnPlatform<string>();
            materialFontFamily.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "Material Design Icons" });
            materialFontFamily.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = "materialdesignicons-webfont.ttf#Material Design Icons" });
            materialFontFamily.Platforms.Add(new On { Platform = new List<string> { "UWP" }, Value = "Assets/Fonty/materialdesignicons-webfont.ttf#Material Design Icons" });
            resources.Add("MaterialFontFamily", materialFontFamily);

            SetValue(Xamarin.Forms.PlatformConfiguration.WindowsSpecific.Application.ImageDirectoryProperty, "Assets");
        }

        private static Setter DynamicSetter(BindableProperty property, string key)
        {
            // The key is resolved when the style is applied, so changing a resource such as
            // "FrameBackground" later recolors every element using it.
            return new Setter { Property = property, Value = new Xamarin.Forms.Internals.DynamicResource(key) };
        }

        private static Setter ThemeSetter(BindableProperty property, object light, object dark)
        {
            var setter = new Setter { Property = property };
            // Light and dark are read from resources right away, so those color keys must be added
            // before any style that calls this.
            var theme = new AppThemeBindingExtension { Light = light, Dark = dark };
            // ProvideValue needs a service provider, and SetterTarget answers only
            // IProvideValueTarget, with the setter as the target.
            setter.Value = ((IMarkupExtension<BindingBase>)theme).ProvideValue(new SetterTarget(setter));
            return setter;
        }

        private static object PlatformValue(BindableProperty property, object android, object iOS, object uwp)
        {
            object value = null;
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    value = android;
                    break;
                case Device.iOS:
                    value = iOS;
                    break;
                case Device.UWP:
                    value = uwp;
                    break;
            }
            // Null arguments and unlisted platforms fall back to the property's default. For
            // example, (4, 3, 3) for elevation gives 3 on iOS, and ("MO", null, null) for
            // FontFamily leaves iOS and UWP on the default font.
            return value ?? property.DefaultValue;
        }

        private sealed class SetterTarget : IServiceProvider, IProvideValueTarget
        {
            public SetterTarget(Setter setter)
            {
                TargetObject = setter;
            }

            public object TargetObject { get; }

            public object TargetProperty => null;

            public object GetService(Type serviceType)
            {
                return serviceType == typeof(IProvideValueTarget) ? this : null;
            }
        }
    }
}
