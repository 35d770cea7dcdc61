#region

using System;
using System.Globalization;
using System.Windows.Data;

#endregion

namespace DarkNote.Converters
{
    /// <summary>
    /// Turns a note's date into its text, the date and the short time in the given culture, and
    /// reads such text back.
    /// </summary>
    public class DateToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((DateTime)value).ToString("g", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DateTime.Parse((string)value, culture);
        }
    }
}
