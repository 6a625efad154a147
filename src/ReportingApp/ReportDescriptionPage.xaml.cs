/*
 * Page that binds its view model, which is built with the page and the shared dialog service,
 * hides the navigation bar, loads once on construction, reloads on each appearance and exposes
 * confirmation through the view model's commands.
 */
using Acr.UserDialogs;
using Refractored.XamForms.PullToRefresh;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportDescriptionPage : ContentPage
    {
		public ReportDescriptionPage()
		{
            InitializeComponent();
            ViewModel = new ReportDescriptionViewModel(this, UserDialogs.Instance);
            NavigationPage.SetHasNavigationBar(this, false);
            ViewModel.LoadCommand.Execute(null);
		}

        public void ConfirmWithUser() {
            ViewModel.ConfirmWithUserCommand.Execute(null);
        }

		/// <summary>
		/// Backed by BindingContext, so the getter yields null if another object type is bound.
		/// </summary>
		private ReportDescriptionViewModel ViewModel
		{
			get { return this.BindingContext as ReportDescriptionViewModel; }
			set { this.BindingContext = value; }
		}

        protected override void OnAppearing()
        {
            // On first display this runs right after the constructor's load.
            ViewModel.ReloadCommand.Execute(null);
            base.OnAppearing();
        }
	}
}
