using System;
using System.Collections;
using ReportingApp.Core.Events;
using Xamarin.Forms;

namespace ReportingApp.Core.Controls
{
    // Smallest shape that compiles; its issue fills it in.
    public class MediaPicker : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(MediaPicker));

        public event EventHandler<MediaItemTappedEventArgs> MediaTapped;
        public event EventHandler<MediaItemTappedEventArgs> MediaAdded;

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
    }
}
