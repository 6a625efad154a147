/*
 * Shows how a report submission ended: the constructor picks localized title and description text
 * from network availability, the button starts over on a fresh reporting page, and the back button
 * is ignored.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FormsPlugin.Iconize;
using i18n = ReportingApp.i18n;

namespace ReportingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmationPage : ContentPage
    {
        public ConfirmationPage(bool isNetworkAvailable)
        {
            // Must run first, because the XAML load creates the title and description elements set
            // below.
            InitializeComponent();

            title.Text = isNetworkAvailable ? i18n.AppResources.Your_report_has_been_sent : i18n.AppResources.Unable_to_send_your_report;
            description.Text = isNetworkAvailable ? i18n.AppResources.Your_report_has_been_sent_successfully_and_will_be_attended_as_soon_as_possible : i18n.AppResources.The_network_is_currently_unavailable_Your_report_will_be_sent_later;
        }

        /// <summary>
        /// Replacing MainPage, rather than pushing a page, leaves no navigation path back to this
        /// screen.
        /// </summary>
        void OnButtonClicked(object sender, System.EventArgs e)
        {
            (Application.Current as App).MainPage = new ReportingAppPageCS();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press as handled, so the button is the only way to leave.
            return true;
        }
    }
}
