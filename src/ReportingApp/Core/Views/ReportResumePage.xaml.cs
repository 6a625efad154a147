using ReportingApp.Core.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportResumePage : ContentPage
    {
        public ReportResumePage()
        {
            InitializeComponent();
            // The view model is the BindingContext, so the XAML bindings and the handlers below
            // resolve through it.
            ViewModel = new ReportResumeViewModel(this, Acr.UserDialogs.UserDialogs.Instance);

            // The header's back chevron, bound to PopCommand, is the way back.
            NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// Asks whether to start a new report or continue the draft.
        /// </summary>
        public void ConfirmWithUser()
        {
            ViewModel.ConfirmWithUserCommand.Execute(null);
        }

        private ReportResumeViewModel ViewModel
        {
            get { return BindingContext as ReportResumeViewModel; }
            set { BindingContext = value; }
        }

        private void OnMediaTapped(object sender, MediaItemTappedEventArgs e)
        {
            ViewModel.PushModalCommand.Execute(e);
        }

        protected override void OnAppearing()
        {
            // Reloaded on every appearing, so a return from the viewer or the steps shows the
            // draft as it is now.
            ViewModel.LoadCommand.Execute(null);
            base.OnAppearing();
        }
    }
}
