/*
 * Value converter that flips a bool in both binding directions.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace ReportingApp
{
    /// <summary>
    /// Binds a bool as its negation.
    /// </summary>
    public class NegateBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-bool value makes the cast throw; the same negation serves both
            // directions, since negating twice gives the original value.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
