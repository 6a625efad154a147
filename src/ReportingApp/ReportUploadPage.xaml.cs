/*
 * Forwards this page's events to its view model's commands: the constructor creates the view model
 * and binds it, then appearing, media taps, media additions and confirmation requests each run the
 * matching command. The view model lives only in BindingContext.
 */
using ReportingApp.Core.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportUploadPage : ContentPage
    {
        public ReportUploadPage()
        {
            InitializeComponent();
            ViewModel = new ReportUploadViewModel(this, Acr.UserDialogs.UserDialogs.Instance);
            
            NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// Confirms the with user.
        /// </summary>
        public void ConfirmWithUser()
        {
            ViewModel.ConfirmWithUserCommand.Execute(null);
        }

        private ReportUploadViewModel ViewModel
        {
            // The "as" cast gives null if BindingContext is replaced with another type, and every
            // command call here would then throw.
            get { return BindingContext as ReportUploadViewModel; }
            set { BindingContext = value; }
        }

        private void OnMediaTapped(object sender, MediaItemTappedEventArgs e)
        {
            ViewModel.PushModalCommand.Execute(e);
        }

        private void OnMediaAdded(object sender, MediaItemTappedEventArgs e)
        {
            ViewModel.AddMediaCommand.Execute(e);
        }

        protected override void OnAppearing()
        {
            // Runs each time the page appears, not only on first display.
            ViewModel.LoadCommand.Execute(null);
            base.OnAppearing();
        }
    }
}
