using System.Linq;
using ReportingApp.Core.Views;
using Xamarin.Forms;
using Xunit;

namespace ReportingApp.Tests
{
    public class ShellTests : AppTest
    {
        [Fact]
        public void FirstStartShowsTheDisclaimerAndAcceptingOpensPhoneNumbers()
        {
            StartApp(firstLaunch: true);
            var disclaimer = WaitForPage<DisclaimerPage>();

            TapText(disclaimer, LanguageManager.SharedInstance().Localize("ACCEPT_DISCLAIMER", null));

            WaitForPage<ContactsPage>();
            RestartApp();
            WaitForPage<ContactsPage>();
        }
    }
}
