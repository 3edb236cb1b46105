using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VnLauncher.Converters
{
    /// <summary>
    /// True shows, false collapses; IsInverse swaps the two.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        public bool IsInverse { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value is true) != IsInverse ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
