// Stands in for Syncfusion's SfImageEditor: an image editor whose saved image goes to the app first.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Http;
using System.Threading;
using Android.StandIn;
using Xamarin.Forms;

namespace Syncfusion.SfImageEditor.XForms
{
    /// <summary>
    /// Edits the image of Source with the colours of ColorPalette. Save hands the current image to
    /// ImageSaving handlers as a stream; unless one cancels, the device shows the image saved.
    /// </summary>
    public class SfImageEditor : View
    {
        static readonly HttpClient http = new HttpClient();

        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(SfImageEditor));

        public static readonly BindableProperty ColorPaletteProperty = BindableProperty.Create(nameof(ColorPalette), typeof(ObservableCollection<Color>), typeof(SfImageEditor),
            defaultValueCreator: b => new ObservableCollection<Color>());

        /// <summary>Raised by Save with the image to save; a handler may cancel the editor's own save.</summary>
        public event EventHandler<ImageSavingEventArgs> ImageSaving;

        /// <summary>The image being edited.</summary>
        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        /// <summary>The colours the drawing tools offer.</summary>
        public ObservableCollection<Color> ColorPalette
        {
            get => (ObservableCollection<Color>)GetValue(ColorPaletteProperty);
            set => SetValue(ColorPaletteProperty, value);
        }

        /// <summary>
        /// Saves the current image: its bytes (fetched from the URI of a URI source, read from a
        /// stream source) go to ImageSaving, then, unless cancelled, the device shows the save.
        /// </summary>
        public async void Save()
        {
            var source = Source is UriImageSource uri ? await http.GetStreamAsync(uri.Uri) : await ((StreamImageSource)Source).Stream(CancellationToken.None);
            var image = new MemoryStream();
            await source.CopyToAsync(image);
            image.Position = 0;
            var args = new ImageSavingEventArgs(image);
            ImageSaving?.Invoke(this, args);
            if (!args.Cancel)
                Screen.Show($"[image] saved {image.Length} bytes");
        }

        /// <summary>Undoes the edits; no tool can draw on the stand-in, so the image has none.</summary>
        public void Reset()
        {
        }

        /// <summary>Shows or hides toolbar items (comma-separated names); the stand-in draws no toolbar.</summary>
        public void SetToolbarItemVisibility(string itemNames, bool isVisible)
        {
        }
    }

    /// <summary>The image Save is about to store, and whether the editor's own save is cancelled.</summary>
    public class ImageSavingEventArgs : EventArgs
    {
        public ImageSavingEventArgs(Stream stream)
        {
            Stream = stream;
        }

        /// <summary>The image's bytes.</summary>
        public Stream Stream { get; }

        /// <summary>Set by a handler to stop the editor's own save.</summary>
        public bool Cancel { get; set; }
    }
}
