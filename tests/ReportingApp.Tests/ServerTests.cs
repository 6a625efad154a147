/*
 * Calls RemoteService and GeolocationHelper directly after StartApp and checks their answers
 * against Server: finds with and without a filter, a create followed by a find-one, a failing
 * call's exception, and forward and reverse geocoding. Each call blocks on Result or Wait, so
 * failures arrive wrapped in AggregateException.
 */
using System;
using System.Linq;
using LBXamarinSDK;
using ReportingApp.Core;
using ReportingApp.Core.Helpers;
using ReportingApp.Core.Services;
using Xunit;

namespace ReportingApp.Tests
{
    /// <summary>The REST client and the geocoding helper against the server stand-in, as the started app reaches them.</summary>
    public class ServerTests : AppTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts its own app.
        /// </summary>
        public ServerTests()
        {
            StartApp();
        }

        [Fact]
        public void FindReturnsWhatTheServerHoldsAndSendsTheFilter()
        {
            Assert.Equal(Server.Categories.Count, RemoteService.Instance.FetchCategories().Result.Count);
            Assert.Single(RemoteService.Instance.FetchStatuses().Result, s => s.isInitialStatus);

            // The filter is a JSON where clause on code, so only the CHILD_ABUSE category, with id
            // 1, may come back.
            var childAbuse = RemoteService.Instance.FetchCategories("{\"where\":{\"code\":\"CHILD_ABUSE\"}}").Result;

            Assert.Equal("1", Assert.Single(childAbuse).id);
        }

        [Fact]
        public void CreateGivesTheServersIdAndFindOneFetchesIt()
        {
            var guid = Guid.NewGuid().ToString();

            var created = RemoteService.Instance.CreateReport(new Report { guid = guid, description = "seen at the bus stop" }).Result;
            // The find-one filter is built from the same guid, so it can only match the report
            // just created.
            var fetched = RemoteService.Instance.FetchReport($"{{\"where\":{{\"guid\":\"{guid}\"}}}}").Result;

            Assert.False(string.IsNullOrEmpty(created.getID()));
            Assert.Equal(created.id, fetched.id);
            Assert.Equal("seen at the bus stop", fetched.description);
        }

        [Fact]
        public void AServerErrorIsARestExceptionWithItsStatusCode()
        {
            // A guid that no report holds makes the server answer 404. The inner exception is read
            // by reflection, by its type name and its StatusCode property.
            var error = Assert.Throws<AggregateException>(() => RemoteService.Instance.FetchReport("{\"where\":{\"guid\":\"none\"}}").Wait()).InnerException;

            Assert.Equal("RestException", error.GetType().Name);
            Assert.Equal(404, error.GetType().GetProperty("StatusCode").GetValue(error));
        }

        [Fact]
        public void GeocodingFindsMauritianPlacesOnly()
        {
            var key = GlobalSetting.Instance.GoogleApiKey;

            Assert.Contains("Curepipe", GeolocationHelper.GeocodeAsync(key, "Curepipe").Result.formatted_address);
            // A place outside Mauritius and a name that matches nothing must both give null rather
            // than a result.
            Assert.Null(GeolocationHelper.GeocodeAsync(key, "Saint-Denis").Result);
            Assert.Null(GeolocationHelper.GeocodeAsync(key, "Atlantis").Result);
        }

        [Fact]
        public void ReverseGeocodingNamesTheNearestPlace()
        {
            var place = GeolocationHelper.ReverseGeocodeAsync(GlobalSetting.Instance.GoogleApiKey, -20.40, 57.71).Result;

            Assert.Contains("Mahebourg", place.formatted_address);
        }
    }
}
