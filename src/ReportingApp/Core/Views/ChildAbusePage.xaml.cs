/*
 * Page with no navigation bar that delegates to a ReportDescriptionViewModel held as its
 * BindingContext: it loads once on construction, reloads each time the page appears, and lets
 * callers trigger confirmation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp.Core.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChildAbusePage : ContentPage
	{
		public ChildAbusePage()
		{
		    InitializeComponent();
		    // The view model is stored as BindingContext, so XAML bindings and the ViewModel
		    // property share one instance.
		    ViewModel = new ReportDescriptionViewModel(this, Acr.UserDialogs.UserDialogs.Instance);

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

	    protected override void OnAppearing()
	    {
            // Reload runs on every appearance, including the first one after the constructor's
            // load.
            ViewModel.ReloadCommand.Execute(null);
	        base.OnAppearing();
	    }
	}
}
