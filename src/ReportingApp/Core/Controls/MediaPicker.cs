/*
 * A bindable tile strip for media items. Setting ItemsSource moves the collection-changed
 * subscription from the old collection to the new one, then rebuilds. IsEditable changes and
 * changes to an observable collection also rebuild. Each rebuild discards every tile and creates
 * new ones. Taps on a media tile raise MediaTapped with that item; taps on the trailing add tile
 * raise MediaAdded.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using FormsPlugin.Iconize;
using ReportingApp.Core.Events;
using ReportingApp.Core.Models;
using Xamarin.Forms;

namespace ReportingApp.Core.Controls
{
    /// <summary>
    /// A row of tiles, one per media of ItemsSource (its image, or a video mark), then an add tile
    /// while IsEditable. Rebuilt whenever the collection changes.
    /// </summary>
    public class MediaPicker : ContentView
    {
        /// <summary>
        /// Any IEnumerable is accepted, but Build casts each element to Media, so other element
        /// types throw InvalidCastException.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(MediaPicker),
            propertyChanged: OnItemsSourceChanged);
        /// <summary>
        /// Defaults to true, so a new picker shows the add tile until it is told otherwise.
        /// </summary>
        public static readonly BindableProperty IsEditableProperty = BindableProperty.Create(nameof(IsEditable), typeof(bool), typeof(MediaPicker), true,
            propertyChanged: (bindable, oldValue, newValue) => ((MediaPicker)bindable).Build());

        readonly StackLayout tiles = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center };

        public event EventHandler<MediaItemTappedEventArgs> MediaTapped;
        public event EventHandler<MediaItemTappedEventArgs> MediaAdded;

        public MediaPicker()
        {
            Content = tiles;
            // The first Build runs with ItemsSource null, which gives only the add tile because
            // IsEditable starts true.
            Build();
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var picker = (MediaPicker)bindable;
            // Detaching from the old collection stops its later changes from rebuilding this
            // picker.
            if (oldValue is INotifyCollectionChanged oldItems) oldItems.CollectionChanged -= picker.OnCollectionChanged;
            if (newValue is INotifyCollectionChanged newItems) newItems.CollectionChanged += picker.OnCollectionChanged;
            picker.Build();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Build();
        }

        void Build()
        {
            tiles.Children.Clear();

            // A null source is treated as empty.
            foreach (Media media in ItemsSource ?? new Media[0])
            {
                // Any media that is not a video is shown as an image loaded from its Path.
                View tile = media.Type == MediaType.Video
                    ? new IconLabel { Text = "fa-video-camera" }
                    : (View)new Image { Source = ImageSource.FromFile(media.Path), Aspect = Aspect.AspectFill };
                // Each iteration captures its own media, so each tile raises its own item;
                // IsEditable is read when tapped, not when built.
                AddTile(tile, () => MediaTapped?.Invoke(this, new MediaItemTappedEventArgs { Media = media, IsEditable = IsEditable }));
            }

            if (IsEditable)
            {
                // The add event carries no Media, only IsEditable set to true.
                AddTile(new IconLabel { Text = "fa-plus" }, () => MediaAdded?.Invoke(this, new MediaItemTappedEventArgs { IsEditable = true }));
            }
        }

        void AddTile(View tile, Action tapped)
        {
            // Only icon tiles are labels, and their glyph is enlarged and centred.
            if (tile is Label label)
            {
                label.FontSize = 30;
                label.HorizontalTextAlignment = label.VerticalTextAlignment = TextAlignment.Center;
            }
            // Every tile, icon or image, is a 70 by 70 square.
            tile.WidthRequest = tile.HeightRequest = 70;
            tile.BackgroundColor = Color.FromHex("#EEEEEE");
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => tapped();
            tile.GestureRecognizers.Add(tap);
            tiles.Children.Add(tile);
        }
    }
}
