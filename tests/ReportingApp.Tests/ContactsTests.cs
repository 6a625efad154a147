/*
 * Checks the contacts page the app opens on. Tapping a hotline card dials its number. Panic asks
 * for agreement only the first time, then on confirmation posts the GPS fix as a panic alert and
 * dials 113. Offline, it still dials but posts nothing. Dials and alerts are read from the printed
 * output; posted alerts are read from the server's Store.
 */
using System.Linq;
using ReportingApp.Core.Views;
using ReportingApp.Core.Views.Templates;
using Xamarin.Forms;
using Xunit;

namespace ReportingApp.Tests
{
    public class ContactsTests : AppTest
    {
        static string Text(string key) => LanguageManager.SharedInstance().Localize(key, null);

        ContactsPage Contacts()
        {
            StartApp();
            return WaitForPage<ContactsPage>();
        }

        [Fact]
        public void OpensOnBothHotlinesAndATapDialsItsNumber()
        {
            var page = Contacts();
            // Cards are matched by phone number, and Find yields null when no card matches, so the
            // DoesNotContain check proves both hotlines are shown.
            var cards = OnMain(() => new[] { 113, 139 }.Select(n => Find<ContactItemTemplate>(page, c => c.GetContact().PhoneNumber == n)).ToList());
            Assert.DoesNotContain(null, cards);

            // The card's Frame carries the tap gesture; cards[1] is the 139 card.
            Tap(Find<Frame>(cards[1]));

            WaitFor(() => Output.Contains("[dial] 139"), "the FWPU hotline to be dialled");
        }

        [Fact]
        public void PanicAsksAgreementOnceThenSendsThePositionAndDials()
        {
            var page = Contacts();
            var before = Server.PanicAlerts.Count;

            // The first panic shows two alerts, the agreement and the confirmation, and each takes
            // one queued yes.
            Answer(true, true);
            TapText(page, Text("Panic"));
            WaitFor(() => Output.Contains("[dial] 113"), "the emergency number to be dialled");

            var alert = Server.PanicAlerts.Last();
            Assert.Equal(before + 1, Server.PanicAlerts.Count);
            // -20.1609 is the latitude of the GPS fix that AppTest sets before each test.
            Assert.Equal(-20.1609, alert.GetProperty("location").GetProperty("lat").GetDouble());
            Assert.Equal("113", alert.GetProperty("phoneNumber").GetString());

            // With agreement already given, the second tap shows only the confirmation. Answering
            // no gives three alerts in all, still one Panic_Permissions line and one dial, and no
            // new panic alert.
            Answer(false);
            TapText(page, Text("Panic"));
            WaitFor(() => Output.Split('\n').Count(l => l.StartsWith("[alert]")) == 3, "the second confirmation");
            Assert.Single(Output.Split('\n'), l => l.Contains(Text("Panic_Permissions")));
            Assert.Single(Output.Split('\n'), l => l.StartsWith("[dial]"));
            Assert.Equal(before + 1, Server.PanicAlerts.Count);
        }

        [Fact]
        public void PanicOfflineStillDialsWithoutSending()
        {
            var page = Contacts();
            // Going offline after the page has loaded means only the panic path sees the missing
            // connection.
            Connectivity.IsConnected = false;
            var before = Server.PanicAlerts.Count;

            Answer(true, true);
            TapText(page, Text("Panic"));

            WaitFor(() => Output.Contains("[dial] 113"), "the emergency number to be dialled");
            Assert.Equal(before, Server.PanicAlerts.Count);
        }
    }
}
