using System;
using System.Globalization;
using Flashy3.Helpers;
using Xamarin.Forms;

namespace Flashy3.Converters
{
    /// <summary>
    /// Shows an image kept in the cloud container: turns a blob name into an ImageSource at the
    /// blob's SAS URI, so lists can bind blob names directly.
    /// </summary>
    public class CloudImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ImageSource.FromUri(new Uri(new CloudClass().GetBlobSasUri((string)value)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
