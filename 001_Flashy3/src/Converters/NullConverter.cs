/*
 * Turns any bound value into a bool telling whether it is null, for one-way bindings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Flashy3.Converters
{
    /// <summary>
    /// Turns a value into whether it is null.
    /// </summary>
    public class NullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An empty string or a zero still counts as not null here.
            return value == null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
