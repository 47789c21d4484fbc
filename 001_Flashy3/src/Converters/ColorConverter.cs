using System;
using System.Globalization;
using Xamarin.Forms;

namespace Flashy3.Converters
{
    /// <summary>
    /// Turns a colour's name or hex string into a Color.
    /// </summary>
    public class ColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new ColorTypeConverter().ConvertFromInvariantString((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
