using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportDateAndLocationPage : ContentPage
    {
        public void ConfirmWithUser()
        {
            ViewModel.ConfirmWithUserCommand.Execute(null);
        }

        public ReportDateAndLocationPage()
        {
            InitializeComponent();
            ViewModel = new ReportDateAndLocationViewModel(this, Acr.UserDialogs.UserDialogs.Instance);
            // This must follow the assignment above, because ViewModel reads back from
            // BindingContext.
            ViewModel.LoadCommand.Execute(null);
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            //checks if the permission exists so that the gps can work;
            try
            {
                // Runs on every appearance; any exception is discarded so the page still shows.
                Core.Helpers.PermissionHelper.CheckPermissions(Plugin.Permissions.Abstractions.Permission.Location);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The view model lives only in BindingContext, so assigning it also rebinds the XAML; the
        /// getter returns null if BindingContext holds another type.
        /// </summary>
        ReportDateAndLocationViewModel ViewModel
        {
            get { return BindingContext as ReportDateAndLocationViewModel; }
            set { BindingContext = value; }
        }

        /// <summary>
        /// Focus on the date picker and open it so the user doesnt have to click on the small text,
        /// just the whole view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDatePickerTapped(object sender, System.EventArgs e)
        {
            // Focus is queued on the main thread, after this tap handler returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                datePicker.Focus();
            });
        }
    }
}
