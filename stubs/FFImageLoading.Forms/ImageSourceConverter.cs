// Stands in for FFImageLoading.Forms' ImageSourceConverter: turns text into an image source.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>Converts text to an ImageSource: an absolute non-file URI gives a URI source, anything else a file.</summary>
    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value) => (ImageSource)value;
    }
}
