/*
 * Code-behind for a page without a navigation bar that hands its work to a
 * ReportDescriptionViewModel held as its binding context: load runs once at construction, reload
 * runs on every appearance, and ConfirmWithUser forwards to the confirm command.
 */
using ReportingApp.Core.ViewModels;
using Refractored.XamForms.PullToRefresh;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using Plugin.Geolocator;
using Xamarin.Forms.GoogleMaps;

namespace ReportingApp.Core.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DomesticViolencePage : ContentPage
	{
		public DomesticViolencePage ()
		{
			InitializeComponent ();


            // This must be set before the commands below run, because ViewModel reads
            // BindingContext and would otherwise be null.
            this.ViewModel = new ReportDescriptionViewModel(this, UserDialogs.Instance);

            NavigationPage.SetHasNavigationBar(this, false);

            ViewModel.LoadCommand.Execute(null);
		}

        public void ConfirmWithUser()
        {
            ViewModel.ConfirmWithUserCommand.Execute(null);
        }

        private ReportDescriptionViewModel ViewModel
        {
            get { return BindingContext as ReportDescriptionViewModel; }
            set { BindingContext = value; }
        }

        // Lifecycle events
        protected override void OnAppearing()
        {
            ViewModel.ReloadCommand.Execute(null);
            base.OnAppearing();
        }
   
    }
}
