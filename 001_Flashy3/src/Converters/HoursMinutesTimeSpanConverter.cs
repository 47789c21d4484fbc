/*
 * Formats a bound TimeSpan as hours and minutes for one-way display.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Flashy3.Converters
{
    /// <summary>
    /// Shows a TimeSpan as its hours and minutes ("hh:mm").
    /// </summary>
    public class HoursMinutesTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // hh takes only the hours component, so 1 day 2 h 5 min shows "02:05"; custom TimeSpan
            // formats need the colon escaped.
            return ((TimeSpan)value).ToString(@"hh\:mm", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
