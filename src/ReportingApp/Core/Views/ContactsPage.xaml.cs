/*
 * Code-behind for the contacts page. It binds a ContactsViewModel as its context, hides the
 * navigation bar, and fills the two XAML card slots from the view model's contacts list by
 * position.
 */
using Acr.UserDialogs;
using ReportingApp.Core.Views.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ReportingApp.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactsPage : ContentPage
    {
        public ContactsPage()
        {
            InitializeComponent();
            ViewModel = new ContactsViewModel(this, UserDialogs.Instance);
            NavigationPage.SetHasNavigationBar(this, false);

            // One card per hotline; a tap dials its number.
            childAbuseContact.Content = BuildCard(0);
            // Index 1 needs the list to hold at least two contacts; ContactsViewModel puts exactly
            // two in it.
            domesticViolenceContact.Content = BuildCard(1);
        }

        ContactsViewModel ViewModel
        {
            get { return BindingContext as ContactsViewModel; }
            set { BindingContext = value; }
        }

        ContactItemTemplate BuildCard(int index)
        {
            // The order of ViewModel.Contacts decides which slot shows which hotline.
            var card = new ContactItemTemplate(ViewModel.Contacts[index]);
            card.Tapped += (sender, e) =>
            {
                card.SetOpacity(1);
                // The contact carried by the tap event is what gets dialled.
                ViewModel.CallCommand.Execute(e.Contact);
            };
            return card;
        }
    }
}
