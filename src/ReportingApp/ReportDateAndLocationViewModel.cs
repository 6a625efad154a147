/*
 * Stores where the reported event happened on the draft, in two forms: the phone's current GPS
 * position, with its address when online, and a point picked on a map, with its address. The same
 * instance is both the step page's view model and the modal LocationPickerPage's, because
 * PushModal hands it over. That means Map, Search, IsPinSet and Report are shared between the two
 * pages. In the picker, a search (SetPin) or a map tap puts the single pin through PutPin, and
 * PickMapLocation copies that pin into the draft and closes the picker. PushCommand saves the
 * draft and moves on to the upload step.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Plugin.Connectivity;
using ReportingApp.Core;
using ReportingApp.Core.Helpers;
using ReportingApp.Core.ViewModels;
using ReportingApp.i18n;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace ReportingApp
{
    /// <summary>
    /// Step 3: when and where it happened. The location picker shares it for its map.
    /// </summary>
    public class ReportDateAndLocationViewModel : BaseViewModel
    {
        bool isPinSet;
        string search;
        Map map;

        public ICommand LoadCommand { get; private set; }
        public ICommand SelectCurrentLocationCommand { get; private set; }
        public ICommand PushModalCommand { get; private set; }
        public ICommand LoadMapCommand { get; private set; }
        public ICommand SetPinCommand { get; private set; }
        public ICommand PickMapLocationCommand { get; private set; }
        public ICommand PopModalCommand { get; private set; }
        public ICommand PushCommand { get; private set; }

        public ReportDateAndLocationViewModel(Page page, IUserDialogs dialogs) : base(page, dialogs)
        {
            // Reloads the draft through the base class, so the page binds to what is stored.
            LoadCommand = new Command(async () => await LoadReportAsync());
            SelectCurrentLocationCommand = new Command(async () => await SelectCurrentLocation());
            PushModalCommand = new Command(async () => await PushModal());
            LoadMapCommand = new Command(async () => await LoadMap());
            SetPinCommand = new Command(async () => await SetPin());
            PickMapLocationCommand = new Command(async () => await PickMapLocation());
            // Closes the picker and leaves the draft's picked location as it was.
            PopModalCommand = new Command(async () => await page.Navigation.PopModalAsync());
            // The factory builds the upload page only when SaveAndPushAsync asks for it.
            PushCommand = new Command(async () => await SaveAndPushAsync(() => new ReportUploadPage()));
        }

        /// <summary>The picker's map; a tap on it pins that point.</summary>
        public Map Map
        {
            get { return map; }
            set
            {
                map = value;
                // Each Map assigned gets its own tap handler. The pin is placed only once the
                // reverse geocode returns. A null result gives a pin with a null label and
                // address, and PickMapLocation would then store that null as Report.Location.
                map.MapClicked += async (sender, e) => PutPin(e.Point,
                    (await GeolocationHelper.ReverseGeocodeAsync(GlobalSetting.Instance.GoogleApiKey, e.Point.Latitude, e.Point.Longitude))?.formatted_address);
            }
        }

        /// <summary>The address the picker searches for.</summary>
        public string Search
        {
            get { return search; }
            set
            {
                search = value;
                OnPropertyChanged();
            }
        }

        /// <summary>Whether the map holds a pin to pick.</summary>
        public bool IsPinSet
        {
            get { return isPinSet; }
            set
            {
                isPinSet = value;
                OnPropertyChanged();
            }
        }

        async Task SelectCurrentLocation()
        {
            // The GPS switch is checked before asking for a position, so the user gets this
            // specific message rather than the generic one below.
            if (GeolocationHelper.IsGpsSwitchedOff())
            {
                await Dialogs.AlertAsync(AppResources.GPS_is_currently_switched_off_Kindly_enable_GPS_on_your_device_to_proceed, AppResources.Sorry, AppResources.OK);
                return;
            }

            var position = await GeolocationHelper.CurrentPositionAsync();
            if (position == null)
            {
                await Dialogs.AlertAsync(AppResources.GPS_not_available, AppResources.Sorry, AppResources.OK);
                return;
            }

            Report.CurrentLatitude = position.Latitude;
            Report.CurrentLongitude = position.Longitude;
            // Offline, the coordinates are still kept and the address is set to null, so an
            // address from an earlier call does not stay paired with new coordinates.
            Report.CurrentLocation = CrossConnectivity.Current.IsConnected
                ? (await GeolocationHelper.ReverseGeocodeAsync(GlobalSetting.Instance.GoogleApiKey, position.Latitude, position.Longitude))?.formatted_address
                : null;
            // The draft raises no change of its own, so its bindings are refreshed through Report.
            OnPropertyChanged(nameof(Report));
        }

        async Task PushModal()
        {
            // The picker's map starts without pins.
            IsPinSet = false;
            // The picker gets this same instance, so the pin it picks lands in the Report that the
            // step page binds to.
            await page.Navigation.PushModalAsync(new LocationPickerPage { ViewModel = this });
        }

        /// <summary>Centres the map on the picked location, else on the current position.</summary>
        async Task LoadMap()
        {
            // Both coordinates are needed. A location picked on an earlier visit wins over GPS,
            // and the map opens on a 1 km radius around it.
            if (Report.Latitude.HasValue && Report.Longitude.HasValue)
            {
                Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(Report.Latitude.Value, Report.Longitude.Value), Distance.FromKilometers(1)));
                return;
            }

            var position = await GeolocationHelper.CurrentPositionAsync();
            // With no position available the map is left where it was.
            if (position != null)
            {
                Map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(position.Latitude, position.Longitude), Distance.FromKilometers(1)));
            }
        }

        async Task SetPin()
        {
            // Geocoding needs the network. Offline, an alert is shown and any pin already on the
            // map stays.
            if (!CrossConnectivity.Current.IsConnected)
            {
                await Dialogs.AlertAsync(AppResources.No_internet_connection_available_Kindly_enable_WiFi_or_mobile_data_on_your_device_to_proceed, AppResources.Sorry, AppResources.OK);
                return;
            }

            var result = await GeolocationHelper.GeocodeAsync(GlobalSetting.Instance.GoogleApiKey, Search);
            // An address that the geocoder cannot resolve changes nothing on the map.
            if (result == null)
            {
                await Dialogs.AlertAsync(AppResources.Not_available, AppResources.Sorry, AppResources.OK);
                return;
            }

            // The pin's label and address are the geocoder's formatted address, not the text typed
            // in Search.
            PutPin(new Position(result.geometry.location.lat, result.geometry.location.lng), result.formatted_address);
        }

        void PutPin(Position position, string address)
        {
            // Clearing first keeps at most one pin, so the pin PickMapLocation reads is the last
            // one placed.
            Map.Pins.Clear();
            Map.Pins.Add(new Pin { Label = address, Address = address, Position = position });
            Map.MoveToRegion(MapSpan.FromCenterAndRadius(position, Distance.FromKilometers(1)));
            // Set after the pin is on the map, so anything bound to IsPinSet sees a pin that can
            // be picked.
            IsPinSet = true;
        }

        async Task PickMapLocation()
        {
            // Reads the one pin that PutPin leaves on the map.
            var pin = Map.Pins.First();
            Report.Latitude = pin.Position.Latitude;
            Report.Longitude = pin.Position.Longitude;
            Report.Location = pin.Address;
            // As in SelectCurrentLocation, the draft raises no change of its own, so this refresh
            // lets the step page show the picked location before the picker closes.
            OnPropertyChanged(nameof(Report));
            await page.Navigation.PopModalAsync();
        }
    }
}
