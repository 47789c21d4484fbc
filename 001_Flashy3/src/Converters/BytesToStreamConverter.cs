using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace Flashy3.Converters
{
    /// <summary>
    /// Shows image bytes kept in the database: turns a byte[] into an ImageSource reading them.
    /// </summary>
    public class BytesToStreamConverter : IValueConverter
    {
        /// <summary>
        /// Each load gets a fresh stream over the same bytes, so the image can be loaded again.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            byte[] bytes = (byte[])value;
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
