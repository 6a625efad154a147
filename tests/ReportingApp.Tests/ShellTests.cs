/*
 * Checks the app's shell in a running instance. This covers the first-launch disclaimer and what
 * accepting or declining it does, the menu tab and its highlight, the Useful information tab while
 * offline, and a chosen language that holds after a restart. Dialogs are answered ahead with
 * Answer, and alerts, toasts and notices are read from Output.
 */
using System.Linq;
using HeadlessForms;
using ReportingApp.Core.Views;
using Xamarin.Forms;
using Xunit;

namespace ReportingApp.Tests
{
    public class ShellTests : AppTest
    {
        static string Text(string key) => LanguageManager.SharedInstance().Localize(key, null);

        [Fact]
        public void FirstStartShowsTheDisclaimerInFrenchAndAcceptingOpensPhoneNumbersForGood()
        {
            StartApp(firstLaunch: true);
            var disclaimer = WaitForPage<DisclaimerPage>();

            // The French label shows that French is the language on a first start.
            TapText(disclaimer, "J'accepte");

            WaitForPage<ContactsPage>();
            // Acceptance must be stored: after a restart the app opens straight on ContactsPage,
            // without the disclaimer.
            RestartApp();
            Assert.IsType<ContactsPage>(WaitForPage<ContactsPage>());
        }

        [Fact]
        public void DecliningTheDisclaimerWarnsThenCancelStaysAndOkCloses()
        {
            StartApp(firstLaunch: true);
            var disclaimer = WaitForPage<DisclaimerPage>();

            // The first reply, false, cancels the warning and must leave the app running on the
            // same disclaimer. The second reply, true, must close the app, as
            // HeadlessPlatform.HasQuit shows.
            Answer(false);
            TapText(disclaimer, Text("NOT_ACCEPT_DISCLAIMER"));
            WaitFor(() => Output.Contains("[alert] " + Text("WARNING")), "the warning");
            Assert.False(HeadlessPlatform.HasQuit);
            Assert.Same(disclaimer, TopPage);

            Answer(true);
            TapText(disclaimer, Text("NOT_ACCEPT_DISCLAIMER"));
            WaitFor(() => HeadlessPlatform.HasQuit, "the app to close");
        }

        [Fact]
        public void MenuMarksTheTabLeftAndSwitchesToTheChosenOne()
        {
            StartApp();
            WaitForPage<ContactsPage>();
            var tabs = (ReportingAppPageCS)OnMain(() => Application.Current.MainPage);

            OnMain(() => tabs.CurrentPage = tabs.Children[0]);
            var menu = WaitForPage<MenuPage>();
            // Opening the menu records index 2, the phone numbers tab that was left, and draws
            // that tab's label in bold.
            Assert.Equal(2, ((MenuViewModel)menu.BindingContext).CurrentMenuIndex);
            Assert.Equal(FontAttributes.Bold, Find<Label>(menu, l => l.Text == Text("Phone_numbers")).FontAttributes);

            TapText(menu, Text("Useful_information"));

            WaitForPage<WebsitePage>();
            // Choosing an entry must both empty the modal stack and select tab 3.
            WaitFor(() => OnMain(() => tabs.Navigation.ModalStack.Count == 0 && tabs.CurrentPage == tabs.Children[3]), "the menu to close on the tab");
        }

        [Fact]
        public void UsefulInformationOfflineToastsAndStillRunsItsNavigationHandlers()
        {
            Connectivity.IsConnected = false;
            StartApp();
            var tabs = (ReportingAppPageCS)OnMain(() => Application.Current.MainPage);

            OnMain(() => tabs.CurrentPage = tabs.Children[3]);
            var website = WaitForPage<WebsitePage>();

            // The offline toast is checked at once; the web view must still become visible and
            // stop loading.
            Assert.Contains("[toast] " + Text("No_internet_connection_available"), Output);
            WaitFor(() => OnMain(() => website.GetFWWebView().IsVisible && !((WebsiteViewModel)website.BindingContext).IsLoading), "Navigated to show the page");
        }

        [Fact]
        public void ChosenLanguageIsSpokenAfterARestart()
        {
            StartApp();
            var tabs = (ReportingAppPageCS)OnMain(() => Application.Current.MainPage);
            OnMain(() => tabs.CurrentPage = tabs.Children[1]);
            var categories = WaitForPage<ReportCategoryPage>();

            Answer("English");
            // The globe icon opens the language choice, which Answer fills with English.
            Tap(Find<View>(categories, v => (v as Label)?.Text == "fa-globe"));
            WaitFor(() => Output.Contains(Text("LANG_CHANGED_RESTART")), "the restart notice");

            try
            {
                // A new LanguageManager reads the stored choice as a restart would, and a fresh
                // ConfirmationPage must show English text.
                Assert.Equal("I agree", new LanguageManager().Localize("ACCEPT_DISCLAIMER", null));
                var confirmation = OnMain(() => new ConfirmationPage(true));
                Assert.Equal("Your report has been sent.", Find<Label>(confirmation, l => l.StyleId == "title").Text);
            }
            finally
            {
                // Puts French back and builds a LanguageManager again, so later tests speak French
                // even when an assertion above fails.
                LanguageManager.SharedInstance().OverrideLanguage("fr-FR");
                new LanguageManager();
            }
        }
    }
}
