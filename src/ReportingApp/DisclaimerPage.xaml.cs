/*
 * Shows a disclaimer in an embedded web view and gates entry to the app on it. Accepting records
 * the first launch as done and swaps the root page. Cancelling asks for confirmation and then
 * closes the app through a platform service.
 */
#region

using ReportingApp.Helpers;
using ReportingApp.i18n;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace ReportingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DisclaimerPage : ContentPage
    {
        public DisclaimerPage()
        {
            // Must run first so the browser control declared in XAML exists before its Source is
            // set below.
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            var htmlSource = new HtmlWebViewSource();
            // The inline style justifies every paragraph of the markup built here.
            htmlSource.Html="<html>\r\n            <style type=\"text/css\">p { text-align: justify}</style>\r\n            <body>\r\n            <p>The content of this application is provided as an information source only.</p>\r\n            <p>In view of the dynamic nature of the information being provided, this mobile application makes no statements, representations, or warranties about the accuracy or completeness of its information with time, and you should not rely solely on, any information contained in this application for any future actions you might take.</p>\r\n            <p>The Family Welfare mobile application disclaims all responsibility and all liability (including without limitation, liability in negligence) for all expenses, losses, damages and costs you might incur as a result of the information being inaccurate or incomplete in any way, and for any reason.</p>\r\n            <p>Despite our best efforts, Family Welfare mobile application makes no warranties that the information in this publication is free of infection by computer viruses or other contamination.</p>\r\n            </body>\r\n            </html>";
            browser.Source = htmlSource;
        }

        public void AcceptDisclaimer(object sender, System.EventArgs e)
        {
            // Clearing this flag before swapping pages stores the acceptance in Settings.
            Settings.FirstTimeLaunch = false;
            // Replacing MainPage rather than pushing a page removes this one from navigation, so
            // back cannot return to it.
            Application.Current.MainPage = new ReportingAppPageCS();
        }

        public async void OnCancel(object sender, System.EventArgs e)
        {
            // DisplayAlert resolves true only when the OK button is tapped, so tapping Cancel
            // leaves the app open.
            if (await DisplayAlert(
                AppResources.WARNING,
                AppResources.APP_CLOSE,
                AppResources.OK,
                AppResources.CANCEL)
                )
            {
                // Closing the app is platform-specific, so it goes through the ICloseApp
                // implementation that DependencyService resolves.
                DependencyService.Get<ICloseApp>().CloseApplication();
            }
        }
    }
}
