/*
 * Checks the date-and-location step, pushed onto the second tab over a draft report. A chosen date
 * is saved to the not-sent report. The current GPS fix or a tapped map point is named through the
 * server's reverse geocoding. A place search on the map pins only Mauritian results. Without a GPS
 * fix, without connectivity, or for places the geocoder does not accept, a message is shown and
 * nothing is stored. Every test starts the app afresh through Open.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xunit;

namespace ReportingApp.Tests
{
    public class DateAndLocationTests : AppTest
    {
        static string Text(string key) => LanguageManager.SharedInstance().Localize(key, null);

        /// <summary>
        /// The page is pushed on the second tab and made current, because TopPage follows the
        /// current tab. The wait for the view model's Report makes sure the draft has loaded before
        /// any test acts on it.
        /// </summary>
        ReportDateAndLocationPage Open()
        {
            StartApp();
            WaitForPage<Core.Views.ContactsPage>();
            OnMain(() =>
            {
                var tabs = (ReportingAppPageCS)Application.Current.MainPage;
                tabs.CurrentPage = tabs.Children[1];
                tabs.Children[1].Navigation.PushAsync(new ReportDateAndLocationPage());
            });
            var page = WaitForPage<ReportDateAndLocationPage>();
            WaitFor(() => Draft(page) != null, "the draft to load");
            return page;
        }

        static Core.Models.Report Draft(Page page) => OnMain(() => ((ReportDateAndLocationViewModel)page.BindingContext).Report);

        /// <summary>
        /// The draft lives in the database as the not-sent report; this reads it there rather than
        /// from the page.
        /// </summary>
        static Core.Models.Report Stored() => App.Database.GetNotSentReportAsync().Result;

        /// <summary>
        /// Types the place into the picker's search bar and presses search. Pins arrive
        /// asynchronously, so callers wait on the returned map.
        /// </summary>
        static Map SearchOnMap(ReportDateAndLocationPage page, string place)
        {
            TapText(page, Text("Find_location_on_map"));
            var picker = WaitForPage<LocationPickerPage>();
            OnMain(() =>
            {
                var bar = Find<SearchBar>(picker);
                bar.Text = place;
                bar.OnSearchButtonPressed();
            });
            return Find<Map>(picker);
        }

        [Fact]
        public void ChosenDateIsSavedAndNextOpensTheMediaStep()
        {
            var page = Open();

            OnMain(() => Find<DatePicker>(page).Date = new DateTime(2024, 5, 3));
            TapText(page, Text("Next"));

            WaitForPage<ReportUploadPage>();
            // Only the day is compared, since the stored Date may also carry a time.
            Assert.Equal(new DateTime(2024, 5, 3), Stored().Date.Date);
        }

        [Fact]
        public void CurrentLocationIsFoundAndNamed()
        {
            var page = Open();
            // The new fix is set after Open, so the button reads it rather than the default one
            // from AppTest.
            Gps.CurrentPosition = new Plugin.Geolocator.Abstractions.Position(-20.3163, 57.5259);

            TapText(page, Text("Select_current_location"));

            // The expected text has the shape of formatted_address from the geocoding route, the
            // place name then the country.
            WaitFor(() => Find<Label>(page, l => l.Text == "Curepipe, Mauritius") != null, "the place to be named");
            Assert.Equal((-20.3163, 57.5259), (Draft(page).CurrentLatitude.Value, Draft(page).CurrentLongitude.Value));
        }

        [Theory]
        [InlineData(true, "GPS_is_currently_switched_off_Kindly_enable_GPS_on_your_device_to_proceed")]
        [InlineData(false, "GPS_not_available")]
        public void WithoutAPositionTheUserIsToldAndNothingIsStored(bool gpsOff, string message)
        {
            var page = Open();
            // For gpsOff true, geolocation is disabled and the switched-off message is expected.
            // For false it stays enabled but CurrentPosition is null, which gives
            // GPS_not_available.
            Gps.IsGeolocationEnabled = !gpsOff;
            if (!gpsOff) Gps.CurrentPosition = null;

            TapText(page, Text("Select_current_location"));

            WaitFor(() => Output.Contains(Text(message)), "the message");
            Assert.Null(Draft(page).CurrentLatitude);
            Assert.Null(Draft(page).CurrentLocation);
        }

        [Fact]
        public void AMauritianPlaceSearchedOnTheMapIsPinnedAndConfirmingStoresIt()
        {
            var page = Open();

            var map = SearchOnMap(page, "Curepipe");
            WaitFor(() => OnMain(() => map.Pins.Count == 1), "the pin");
            // fa-check is the icon text of the picker's confirm control.
            TapText(TopPage, "fa-check");

            WaitForPage<ReportDateAndLocationPage>();
            WaitFor(() => Find<Label>(page, l => l.Text == "Curepipe, Mauritius") != null, "the picked place");
            // A map pick fills Latitude and Longitude, while the current-location button fills
            // CurrentLatitude and CurrentLongitude.
            Assert.Equal((-20.3163, 57.5259), (Draft(page).Latitude.Value, Draft(page).Longitude.Value));
        }

        [Theory]
        [InlineData("Saint-Denis", true, "Not_available")]
        [InlineData("Atlantis", true, "Not_available")]
        [InlineData("Curepipe", false, "No_internet_connection_available_Kindly_enable_WiFi_or_mobile_data_on_your_device_to_proceed")]
        public void APlaceOutsideMauritiusUnknownOrOfflineIsNotPinned(string place, bool online, string message)
        {
            // Saint-Denis (not in Mauritius) and Atlantis (unknown) searched online give
            // Not_available. Curepipe searched offline gives the no-internet message.
            var page = Open();
            Connectivity.IsConnected = online;

            var map = SearchOnMap(page, place);

            WaitFor(() => Output.Contains(Text(message)), "the message");
            Assert.Empty(OnMain(() => map.Pins.ToList()));
            // The confirm icon stays hidden while nothing is pinned.
            Assert.False(Find<Label>(TopPage, l => l.Text == "fa-check").IsVisible);
        }

        [Fact]
        public void ATapOnTheMapPinsThatPointWithItsName()
        {
            var page = Open();
            TapText(page, Text("Find_location_on_map"));
            var map = Find<Map>(WaitForPage<LocationPickerPage>());

            // SendMapClicked raises MapClicked as a user's tap would; the pin's Address comes back
            // from reverse geocoding of that point.
            OnMain(() => map.SendMapClicked(new Position(-20.2373, 57.4688)));

            WaitFor(() => OnMain(() => map.Pins.FirstOrDefault()?.Address == "Rose Hill, Mauritius"), "the named pin");
        }
    }
}
