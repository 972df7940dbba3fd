using System;
using System.Runtime.CompilerServices;
using CommonLib;
using Xamarin.Forms;

namespace ProjectKR
{
    using System.Globalization;

    using Xamarin.Forms;

    /// <summary>
    /// Turns a URL string into an image that skips the Forms image cache. Any non-string value,
    /// null included, throws.
    /// </summary>
    public class NoCacheConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            if (!(value is string))
            {
                throw new InvalidOperationException("Target must be a url string");
            }

            return new UriImageSource { Uri = new Uri((string)value), CachingEnabled = false };
        }

        /// <summary>
        /// One-way only; converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
