/*
 * Shows the report category screen: it binds a new view model, hides the navigation bar, refreshes
 * on each appearance, and lets callers reach its scroll container and confirmation command.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ReportCategoryPage : ContentPage
	{
        public ReportCategoryPage()
        {
            InitializeComponent();
            ViewModel = new ReportCategoryViewModel(this, Acr.UserDialogs.UserDialogs.Instance);

            NavigationPage.SetHasNavigationBar(this, false);
        }

        public ScrollView GetScrollView()
        {
            return container;
        }

        public void ConfirmWithUser()
        {
            ViewModel.ConfirmWithUserCommand.Execute(null);
        }

        private ReportCategoryViewModel ViewModel
        {
            get
            {
                // Yields null when BindingContext holds any other type, and the command calls on
                // this page would then fail.
                return BindingContext as ReportCategoryViewModel;
            }
            set
            {
                BindingContext = value;
            }
        }

        protected override void OnAppearing()
        {
            // Runs on every appearance, so returning to the page reloads its data.
            ViewModel.RefreshCommand.Execute(null);
            
            base.OnAppearing();
        }
    }
}
